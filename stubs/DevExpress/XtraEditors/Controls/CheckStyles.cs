// Stand-in for DevExpress: the look of a check box.
namespace DevExpress.XtraEditors.Controls
{
	public enum CheckStyles { Standard }
}
