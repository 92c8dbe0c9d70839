// Stand-in for DevExpress: a column of a TreeList; a node's text is its value in the first visible column.
namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public int MinWidth { get; set; }
		public string Name { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
	}
}
