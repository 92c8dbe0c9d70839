// Stand-in for DevExpress: the view options of a TreeList or GridView.
namespace DevExpress.Utils
{
	public class OptionsView
	{
		public bool ShowIndicator { get; set; } = true;
		public bool ColumnAutoWidth { get; set; } = true;
		public bool EnableAppearanceEvenRow { get; set; }
		public bool ShowGroupPanel { get; set; } = true;
	}
}
