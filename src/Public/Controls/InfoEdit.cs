/*
 * Picker field that stores a code apart from the name it shows. The user cannot type into it, so
 * Code and Text change only through the picker or by assignment.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace AIMS.Public.Controls
{
	/// <summary>
	/// 编码选择框：按钮打开资料窗口 InfoForm，按“确定”后取其表格 gc 选中行的 CodeField 为 Code、NameField 为 Text。
	/// </summary>
	public class InfoEdit : DevExpress.XtraEditors.ButtonEdit
	{
		public string Code="";
		public Type InfoForm;
		public string CodeField;
		public string NameField;

		public InfoEdit()
		{
			ReadOnly=true;
			Properties.Buttons.Add(new EditorButton());
			Properties.ButtonClick+=new ButtonPressedEventHandler(InfoEdit_ButtonClick);
		}

		private void InfoEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			using(Form frm=(Form)Activator.CreateInstance(InfoForm))
			{
				if(frm.ShowDialog()!=DialogResult.OK)
					return;
				// GetField with only a name finds public fields, so each InfoForm type must expose
				// a public GridControl field named gc.
				GridView gv=((GridControl)InfoForm.GetField("gc").GetValue(frm)).MainView;
				// With no focused row (a negative handle), Code and Text keep their previous
				// values.
				if(gv.FocusedRowHandle<0)
					return;
				DataRowView drv=(DataRowView)gv.GetRow(gv.FocusedRowHandle);
				Code=drv[CodeField].ToString();
				Text=drv[NameField].ToString();
			}
		}
	}
}
