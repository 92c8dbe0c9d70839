// Stand-in for DevExpress: the customization options of a GridView.
namespace DevExpress.Utils
{
	public class OptionsCustomization
	{
		public bool AllowSort { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
	}
}
