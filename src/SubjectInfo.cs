/*
 * Shows the accounts as a tree on the left and, for the focused tree node, lists matching accounts
 * in the grid on the right. The constructor builds the tree from every subjectinfo row. Focusing a
 * node runs Query, which fills the inherited ds and binds its table to the grid. Add, Mod and Del
 * override hooks of the base form. A successful add, change or delete rebuilds the tree. When the
 * SQL helper fails, its message is shown in a warning box.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using AIMS.Public.Data;
using AIMS.Public.Common;
using AIMS.Public.Forms;

namespace AIMS.Info
{
	public class SubjectInfo : AIMS.Public.Forms.BaseInfo
	{
		private DevExpress.XtraTreeList.TreeList tl;
		private DevExpress.XtraTreeList.Columns.TreeListColumn sbiname1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn sbicode1;
		private DevExpress.XtraEditors.SplitterControl spc;
		public DevExpress.XtraGrid.GridControl gc;
		private DevExpress.XtraGrid.Views.Grid.GridView gv;
		private DevExpress.XtraGrid.Columns.GridColumn sbicode;
		private DevExpress.XtraGrid.Columns.GridColumn sbiusercode;
		private DevExpress.XtraGrid.Columns.GridColumn sbiname;
		private DevExpress.XtraGrid.Columns.GridColumn directname;
		private DevExpress.XtraGrid.Columns.GridColumn parentname;
		private DevExpress.XtraGrid.Columns.GridColumn sbimemo;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit gvCheckEdit;
		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public SubjectInfo()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// ShowTree replaces the two placeholder nodes the designer puts in the tree.
			ShowTree();
		}

		//显示所有类别
		private void ShowTree()
		{
			string sqlstr;

			sqlstr = "select * from subjectinfo";
			// Each row is hung under the node whose sbicode equals its sbiparent. This sort order
			// decides which parents are already appended when a child is reached.
			sqlstr += " order by sbiparent,sbicode";
			DataSet dsSrc = new DataSet();
			Result result = SQL.SQLQuery(sqlstr,ref dsSrc);
			
			if (result.Ret)
			{
				//删除所有节点
				tl.Nodes.Clear();

				for(int i=0;i<dsSrc.Tables[0].Rows.Count;i++)
				{
					// If no appended node has the parent code, FindNodeByFieldValue gives null,
					// and the row is appended as a root node.
					TreeListNode node = tl.FindNodeByFieldValue("sbicode",dsSrc.Tables[0].Rows[i]["sbiparent"].ToString());
					tl.AppendNode(new object[]{dsSrc.Tables[0].Rows[i]["sbiname"].ToString(),dsSrc.Tables[0].Rows[i]["sbicode"].ToString()},node);
				}
				tl.ExpandAll();
			} 
			else
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
			}
			
		}

		//结点焦点改变事件
		private void tl_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			// Query lists the focused node's accounts, so there is nothing to list when no node has
			// focus, for example while the nodes are being cleared.
			if (e.Node==null)
				return;
			
			Query();
		}

		//载入
		protected override void Query()
		{
			string sqlstr;

			// An empty table leaves no node to list.
			if (tl.FocusedNode == null)
				return;

			// The inner join keeps only rows whose parent exists. For a focused code X, it lists
			// the children of X, plus X itself if X's parent is in the table. Doubling quotes
			// keeps the code inside the SQL literal. The CASE shows D and C as their labels and
			// leaves any other value unchanged.
			sqlstr = "select a.*,b.sbiname as parentname, case a.sbidirect when 'D' then '借方' when 'C' then '贷方' else a.sbidirect end as directname" +
				" from subjectinfo a,subjectinfo b" + 
				" where a.sbiparent = b.sbicode" +
				" and ( b.sbicode = '" + tl.FocusedNode.GetValue("sbicode").ToString().Replace("'","''") + "'" + 
				" or a.sbicode = '" + tl.FocusedNode.GetValue("sbicode").ToString().Replace("'","''") + "')";
			sqlstr += " order by a.sbiparent,a.sbicode"; 

			// The query replaces the inherited ds rather than filling the old set.
			ds = new DataSet();	
			Result result = SQL.SQLQuery(sqlstr,ref ds);
			
			if (result.Ret)
			{
				gc.DataSource = ds.Tables[0];
			} 
			else
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
			}
		}

		//重载
		public override	 void Refresh()
		{
			// The tree is rebuilt before the base refresh runs.
			ShowTree();
			base.Refresh();
		}

		//新增
		protected override bool Add()
		{	
			// With an empty table no node is focused, and the first account is added with no parent.
			SubjectInfoAdd f = new SubjectInfoAdd(Convert.ToString(tl.FocusedNode?.GetValue("sbicode")),Convert.ToString(tl.FocusedNode?.GetValue("sbiname")));
			// A Retry result opens a fresh dialog preset to the parent last chosen, and disposes
			// the finished one. Any other result ends the loop. The tree is then rebuilt and true
			// is returned, even if the user cancelled.
			while (f.ShowDialog() == DialogResult.Retry)
			{
				Form fDone = f;
				f = new SubjectInfoAdd(f.edtParent.Code,f.edtParent.Text);
				fDone.Dispose();
			}
			f.Dispose();

			ShowTree();

			return true;
		}

		protected override bool Mod()
		{
			// A negative handle means no data row is focused.
			if (gv.FocusedRowHandle < 0)
				return false;

			DataRowView dr = (DataRowView)gv.GetRow(gv.FocusedRowHandle);
			
			// The dialog gets the DataRow behind the focused grid row. The tree is rebuilt only
			// when it returns OK.
			using (SubjectInfoMod f = new SubjectInfoMod(dr.Row))
			{
				if (f.ShowDialog() == DialogResult.OK)
				{
					ShowTree();
					return true;
				}
				else
					return false;
			}
		}

		//删除
		protected override bool Del(string sCode)
		{
			//存储过程名称
			string procname = "sp_subjectinfo_del";
			//参数定义
			ProcParam[] para = 
			{
				new ProcParam("@sbicode",SqlDbType.VarChar,sCode),
				new ProcParam("@opercode",SqlDbType.VarChar,Global.sOpiCode)
			};

			// The delete goes through a stored procedure, which is given the account code and the
			// current operator code.
			Result result = SQL.SQLProc(procname, para);

			if (!result.Ret)
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				return false;
			}
			else
				return true;
		}

		//删除窗口选定内容
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if (gv.FocusedRowHandle < 0)
				return;

			// The No button is the default.
			if (XtraMessageBox.Show(this,"确定要删除此" + tb.Text + "吗？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;

			// The button stays disabled while the delete and tree rebuild run, so another click
			// cannot start a second delete.
			btnDel.Enabled = false;
			bool result = false;
			DataRowView dr = (DataRowView)gv.GetRow(gv.FocusedRowHandle);
			result = Del(dr["sbicode"].ToString());
			if (result)
			{
				ShowTree();
			}
			btnDel.Enabled = true;
		}

		//双击
		private void gc_DoubleClick(object sender, System.EventArgs e)
		{
			// PerformClick does nothing unless the button and its parent can be selected. So the
			// parent is made visible at zero size, and the click runs the base form's modify path.
			btnMod.Parent.Size=new Size(0,0);
			btnMod.Parent.Visible = true;
			btnMod.Visible = true;
			btnMod.PerformClick();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tl = new DevExpress.XtraTreeList.TreeList();
			this.sbiname1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.sbicode1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.spc = new DevExpress.XtraEditors.SplitterControl();
			this.gc = new DevExpress.XtraGrid.GridControl();
			this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.sbicode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.sbiusercode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.sbiname = new DevExpress.XtraGrid.Columns.GridColumn();
			this.directname = new DevExpress.XtraGrid.Columns.GridColumn();
			this.parentname = new DevExpress.XtraGrid.Columns.GridColumn();
			this.sbimemo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.tb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCheckEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// tb
			// 
			this.tb.Controls.Add(this.gc);
			this.tb.Controls.Add(this.spc);
			this.tb.Controls.Add(this.tl);
			this.tb.Text = "会计科目";
			this.tb.Controls.SetChildIndex(this.pnlBottom, 0);
			this.tb.Controls.SetChildIndex(this.tl, 0);
			this.tb.Controls.SetChildIndex(this.spc, 0);
			this.tb.Controls.SetChildIndex(this.gc, 0);
			// 
			// btnDel
			// 
			this.btnDel.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnDel.Appearance.Options.UseFont = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnMod
			// 
			this.btnMod.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnMod.Appearance.Options.UseFont = true;
			// 
			// btnAdd
			// 
			this.btnAdd.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnAdd.Appearance.Options.UseFont = true;
			// 
			// btnOK
			// 
			this.btnOK.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnOK.Appearance.Options.UseFont = true;
			this.btnOK.Location = new System.Drawing.Point(615, 8);
			// 
			// btnClose
			// 
			this.btnClose.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnClose.Appearance.Options.UseFont = true;
			this.btnClose.Location = new System.Drawing.Point(695, 8);
			// 
			// btnPreview
			// 
			this.btnPreview.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnPreview.Appearance.Options.UseFont = true;
			// 
			// btnDesign
			// 
			this.btnDesign.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnDesign.Appearance.Options.UseFont = true;
			// 
			// btnPrint
			// 
			this.btnPrint.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnPrint.Appearance.Options.UseFont = true;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0x86)));
			this.btnRefresh.Appearance.Options.UseFont = true;
			// 
			// tl
			// 
			this.tl.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																							  this.sbiname1,
																							  this.sbicode1});
			this.tl.Dock = System.Windows.Forms.DockStyle.Left;
			this.tl.Location = new System.Drawing.Point(7, 7);
			this.tl.Name = "tl";
			this.tl.BeginUnboundLoad();
			this.tl.AppendNode(new object[] {
												"所有分类",
												null}, -1);
			this.tl.AppendNode(new object[] {
												"子类",
												null}, 0);
			this.tl.EndUnboundLoad();
			this.tl.OptionsBehavior.Editable = false;
			this.tl.OptionsSelection.InvertSelection = true;
			this.tl.OptionsView.ShowIndicator = false;
			this.tl.Size = new System.Drawing.Size(165, 518);
			this.tl.TabIndex = 15;
			this.tl.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tl_FocusedNodeChanged);
			// 
			// sbiname1
			// 
			this.sbiname1.Caption = "选择上级科目";
			this.sbiname1.FieldName = "sbiname";
			this.sbiname1.MinWidth = 38;
			this.sbiname1.Name = "sbiname1";
			this.sbiname1.Visible = true;
			this.sbiname1.VisibleIndex = 0;
			// 
			// sbicode1
			// 
			this.sbicode1.Caption = "科目编号";
			this.sbicode1.FieldName = "sbicode";
			this.sbicode1.Name = "sbicode1";
			// 
			// spc
			// 
			this.spc.Location = new System.Drawing.Point(172, 7);
			this.spc.Name = "spc";
			this.spc.Size = new System.Drawing.Size(6, 518);
			this.spc.TabIndex = 21;
			this.spc.TabStop = false;
			// 
			// gc
			// 
			this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gc.Location = new System.Drawing.Point(178, 7);
			this.gc.MainView = this.gv;
			this.gc.Name = "gc";
			this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																										this.gvCheckEdit});
			this.gc.Size = new System.Drawing.Size(608, 518);
			this.gc.TabIndex = 22;
			this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																							  this.gv});
			this.gc.DoubleClick += new System.EventHandler(this.gc_DoubleClick);
			// 
			// gv
			// 
			this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																					  this.sbicode,
																					  this.sbiusercode,
																					  this.sbiname,
																					  this.directname,
																					  this.parentname,
																					  this.sbimemo});
			this.gv.CustomizationFormBounds = new System.Drawing.Rectangle(464, 432, 208, 177);
			this.gv.GridControl = this.gc;
			this.gv.Name = "gv";
			this.gv.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
			this.gv.OptionsBehavior.Editable = false;
			this.gv.OptionsCustomization.AllowFilter = false;
			this.gv.OptionsCustomization.AllowSort = false;
			this.gv.OptionsSelection.MultiSelect = true;
			this.gv.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gv.OptionsView.ColumnAutoWidth = false;
			this.gv.OptionsView.EnableAppearanceEvenRow = true;
			this.gv.OptionsView.ShowGroupPanel = false;
			// 
			// sbicode
			// 
			this.sbicode.Caption = "内部编号";
			this.sbicode.FieldName = "sbicode";
			this.sbicode.Name = "sbicode";
			this.sbicode.Width = 60;
			// 
			// sbiusercode
			// 
			this.sbiusercode.Caption = "科目编号";
			this.sbiusercode.FieldName = "sbiusercode";
			this.sbiusercode.Name = "sbiusercode";
			this.sbiusercode.SummaryItem.DisplayFormat = "{ 0 }条记录";
			this.sbiusercode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.sbiusercode.Visible = true;
			this.sbiusercode.VisibleIndex = 0;
			// 
			// sbiname
			// 
			this.sbiname.Caption = "科目名称";
			this.sbiname.FieldName = "sbiname";
			this.sbiname.Name = "sbiname";
			this.sbiname.Visible = true;
			this.sbiname.VisibleIndex = 1;
			this.sbiname.Width = 150;
			// 
			// directname
			// 
			this.directname.Caption = "余额方向";
			this.directname.FieldName = "directname";
			this.directname.Name = "directname";
			this.directname.Visible = true;
			this.directname.VisibleIndex = 3;
			// 
			// parentname
			// 
			this.parentname.Caption = "上级科目";
			this.parentname.FieldName = "parentname";
			this.parentname.Name = "parentname";
			this.parentname.Visible = true;
			this.parentname.VisibleIndex = 2;
			this.parentname.Width = 150;
			// 
			// sbimemo
			// 
			this.sbimemo.Caption = "备注";
			this.sbimemo.FieldName = "sbimemo";
			this.sbimemo.Name = "sbimemo";
			this.sbimemo.Visible = true;
			this.sbimemo.VisibleIndex = 4;
			this.sbimemo.Width = 150;
			// 
			// gvCheckEdit
			// 
			this.gvCheckEdit.AutoHeight = false;
			this.gvCheckEdit.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.gvCheckEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gvCheckEdit.Name = "gvCheckEdit";
			this.gvCheckEdit.ValueChecked = "Y";
			this.gvCheckEdit.ValueUnchecked = "N";
			// 
			// SubjectInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Name = "SubjectInfo";
			this.tb.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCheckEdit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
	}
}
