// Stand-in for DevExpress: what a GridView selects.
namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GridMultiSelectMode { RowSelect, CellSelect }
}
