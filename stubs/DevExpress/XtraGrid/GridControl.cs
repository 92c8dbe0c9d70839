// Stand-in for DevExpress: GridControl is a read-only DataGridView that shows its DataSource through MainView's columns.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class GridControl : DataGridView
	{
		public GridControl()
		{
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
		}

		public GridView MainView { get; set; }
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();

		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				if (ColumnCount == 0)
					ShowView();
				base.DataSource = value;
			}
		}

		// Makes the grid's columns from the view's visible ones, in VisibleIndex order, and applies its options.
		private void ShowView()
		{
			// Copies only field, caption, width and format string; DevExpress also applies
			// ShowIndicator, ShowGroupPanel, ColumnAutoWidth and the sort and filter options,
			// which this stub ignores.
			foreach (GridColumn column in MainView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
			{
				DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
				gridColumn.DataPropertyName = column.FieldName;
				gridColumn.HeaderText = column.Caption;
				gridColumn.Width = column.Width;
				gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
				Columns.Add(gridColumn);
			}
			ReadOnly = !MainView.OptionsBehavior.Editable;
			MultiSelect = MainView.OptionsSelection.MultiSelect;
			SelectionMode = MultiSelect && MainView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
			if (MainView.OptionsView.EnableAppearanceEvenRow)
				AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
		}
	}
}
