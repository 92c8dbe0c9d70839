// Stand-in for DevExpress: the kinds of EditorButton.
namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Ellipsis, Close, Glyph }
}
