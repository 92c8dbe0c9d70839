// Stand-in for DevExpress: the kind of a column's summary.
namespace DevExpress.Data
{
	public enum SummaryItemType { None, Count }
}
