// Stand-in for DevExpress: a display format (GridColumn.DisplayFormat).
namespace DevExpress.Utils
{
	public class FormatInfo
	{
		public string FormatString { get; set; } = "";
		public FormatType FormatType { get; set; }
	}
}
