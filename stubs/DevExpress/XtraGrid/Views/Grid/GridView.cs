// Stand-in for DevExpress: the columns and options of a GridControl, and its focused row.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView : BaseView
	{
		public List<GridColumn> Columns { get; } = new List<GridColumn>();
		public Rectangle CustomizationFormBounds { get; set; }
		public GridControl GridControl { get; set; }
		public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
		public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
		public OptionsPrint OptionsPrint { get; } = new OptionsPrint();
		public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
		public OptionsView OptionsView { get; } = new OptionsView();

		// The index of the current row, negative when there is none.
		public int FocusedRowHandle
		{
			get { return GridControl.CurrentRow == null ? -1 : GridControl.CurrentRow.Index; }
		}

		// The DataRowView of the row, with the columns the grid does not show.
		public object GetRow(int rowHandle)
		{
			return GridControl.Rows[rowHandle].DataBoundItem;
		}
	}
}
