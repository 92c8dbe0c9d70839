// Stand-in for DevExpress: SimpleButton is a Button whose Appearance may set its font.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public class SimpleButton : Button
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public override Font Font
		{
			get { return Appearance.Options.UseFont && Appearance.Font != null ? Appearance.Font : base.Font; }
			set { base.Font = value; }
		}
	}
}
