// Stand-in for DevExpress: a column's summary (kept, not shown: these grids show no footer).
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
	public class GridSummaryItem
	{
		public string DisplayFormat { get; set; }
		public SummaryItemType SummaryType { get; set; }
	}
}
