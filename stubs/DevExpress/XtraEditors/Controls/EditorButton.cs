// Stand-in for DevExpress: a button of a ButtonEdit.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public class EditorButton
	{
		public EditorButton()
			: this(ButtonPredefines.Ellipsis, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), null, "", null, null, true)
		{
		}

		/// <summary>
		/// Keeps only kind, caption and image; DevExpress also keeps width, visibility and the
		/// others.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
		{
			Kind = kind;
			Caption = caption;
			Image = image;
		}

		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public Image Image { get; set; }
	}
}
