// Stand-in for DevExpress: the selection options of a TreeList or GridView.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Utils
{
	public class OptionsSelection
	{
		public bool InvertSelection { get; set; }
		public bool MultiSelect { get; set; }
		public GridMultiSelectMode MultiSelectMode { get; set; }
	}
}
