// Stand-in for DevExpress: where an EditorButton's image stands.
namespace DevExpress.XtraEditors
{
	public enum ImageLocation { MiddleCenter }
}
