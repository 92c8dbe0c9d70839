// Stand-in for DevExpress: a column of a GridView, bound to the field FieldName.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn
	{
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public int Width { get; set; } = 75;
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
	}
}
