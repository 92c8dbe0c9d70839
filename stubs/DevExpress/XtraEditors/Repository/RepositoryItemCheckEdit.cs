// Stand-in for DevExpress: the settings of a check box in a grid (kept, not shown: no grid column uses it).
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public CheckStyles CheckStyle { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public object ValueChecked { get; set; }
		public object ValueUnchecked { get; set; }
		public string DisplayValueChecked { get; set; }
		public string DisplayValueGrayed { get; set; }
		public string DisplayValueUnchecked { get; set; }
	}
}
