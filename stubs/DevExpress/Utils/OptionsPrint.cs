// Stand-in for DevExpress: the print options of a GridView (nothing here prints).
namespace DevExpress.Utils
{
	public class OptionsPrint
	{
		public bool AutoWidth { get; set; } = true;
	}
}
