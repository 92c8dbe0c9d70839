/*
 * Maintains a hierarchy of product categories. The left tree shows every category under its
 * parent, and the right grid lists the focused category together with its direct children.
 * ShowTree rebuilds the tree from the classinfo table, and focusing a node calls Query, which
 * fills the grid. Add, Mod and the delete button each rebuild the tree after a successful change,
 * and double-clicking the grid goes through the modify button. The fields tb, ds, btnMod and the
 * Add, Mod, Del, Query and Refresh hooks are inherited from BaseInfo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AIMS.Public.Common;
using AIMS.Public.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace AIMS.Info
{
	public class ClassInfo : AIMS.Public.Forms.BaseInfo
	{
		private DevExpress.XtraTreeList.TreeList tl;
		private DevExpress.XtraTreeList.Columns.TreeListColumn cliname1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn clicode1;
		private DevExpress.XtraEditors.SplitterControl spc;
		public DevExpress.XtraGrid.GridControl gc;
		private DevExpress.XtraGrid.Views.Grid.GridView gv;
		private DevExpress.XtraGrid.Columns.GridColumn clicode;
		private DevExpress.XtraGrid.Columns.GridColumn cliname;
		private DevExpress.XtraGrid.Columns.GridColumn parentname;
		private DevExpress.XtraGrid.Columns.GridColumn climemo;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit gvCheckEdit;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tl = new DevExpress.XtraTreeList.TreeList();
			this.cliname1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.clicode1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.spc = new DevExpress.XtraEditors.SplitterControl();
			this.gc = new DevExpress.XtraGrid.GridControl();
			this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.clicode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.cliname = new DevExpress.XtraGrid.Columns.GridColumn();
			this.parentname = new DevExpress.XtraGrid.Columns.GridColumn();
			this.climemo = new DevExpress.XtraGrid.Columns.GridColumn();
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
			this.tb.Text = "商品类别";
			this.tb.Controls.SetChildIndex(this.pnlBottom, 0);
			this.tb.Controls.SetChildIndex(this.tl, 0);
			this.tb.Controls.SetChildIndex(this.spc, 0);
			this.tb.Controls.SetChildIndex(this.gc, 0);
			// 
			// btnDel
			// 
			this.btnDel.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnDel.Appearance.Options.UseFont = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnMod
			// 
			this.btnMod.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnMod.Appearance.Options.UseFont = true;
			// 
			// btnAdd
			// 
			this.btnAdd.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnAdd.Appearance.Options.UseFont = true;
			// 
			// btnOK
			// 
			this.btnOK.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnOK.Appearance.Options.UseFont = true;
			// 
			// btnClose
			// 
			this.btnClose.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnClose.Appearance.Options.UseFont = true;
			// 
			// btnPreview
			// 
			this.btnPreview.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnPreview.Appearance.Options.UseFont = true;
			// 
			// btnDesign
			// 
			this.btnDesign.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnDesign.Appearance.Options.UseFont = true;
			// 
			// btnPrint
			// 
			this.btnPrint.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnPrint.Appearance.Options.UseFont = true;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnRefresh.Appearance.Options.UseFont = true;
			// 
			// btnExpImage
			// 
			this.btnExpImage.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnExpImage.Appearance.Options.UseFont = true;
			// 
			// btnExpHtml
			// 
			this.btnExpHtml.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnExpHtml.Appearance.Options.UseFont = true;
			// 
			// btnExpExcel
			// 
			this.btnExpExcel.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnExpExcel.Appearance.Options.UseFont = true;
			// 
			// btnExpWord
			// 
			this.btnExpWord.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnExpWord.Appearance.Options.UseFont = true;
			// 
			// tl
			// 
			this.tl.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																							   this.cliname1,
																							   this.clicode1});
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
			this.tl.TabIndex = 14;
			this.tl.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tl_FocusedNodeChanged);
			// 
			// cliname1
			// 
			this.cliname1.Caption = "选择上级类别";
			this.cliname1.FieldName = "cliname";
			this.cliname1.MinWidth = 38;
			this.cliname1.Name = "cliname1";
			this.cliname1.Visible = true;
			this.cliname1.VisibleIndex = 0;
			// 
			// clicode1
			// 
			this.clicode1.Caption = "类别编号";
			this.clicode1.FieldName = "clicode";
			this.clicode1.Name = "clicode1";
			// 
			// spc
			// 
			this.spc.Location = new System.Drawing.Point(172, 7);
			this.spc.Name = "spc";
			this.spc.Size = new System.Drawing.Size(6, 518);
			this.spc.TabIndex = 16;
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
			this.gc.Size = new System.Drawing.Size(832, 518);
			this.gc.TabIndex = 17;
			this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																							   this.gv});
			this.gc.DoubleClick += new System.EventHandler(this.gc_DoubleClick);
			// 
			// gv
			// 
			this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																					  this.clicode,
																					  this.cliname,
																					  this.parentname,
																					  this.climemo});
			this.gv.GridControl = this.gc;
			this.gv.Name = "gv";
			this.gv.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
			this.gv.OptionsBehavior.Editable = false;
			this.gv.OptionsCustomization.AllowSort = false;
			this.gv.OptionsSelection.MultiSelect = true;
			this.gv.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gv.OptionsView.ColumnAutoWidth = false;
			this.gv.OptionsView.EnableAppearanceEvenRow = true;
			this.gv.OptionsView.ShowGroupPanel = false;
			// 
			// clicode
			// 
			this.clicode.Caption = "编号";
			this.clicode.FieldName = "clicode";
			this.clicode.Name = "clicode";
			this.clicode.Width = 60;
			// 
			// cliname
			// 
			this.cliname.Caption = "类别名称";
			this.cliname.FieldName = "cliname";
			this.cliname.Name = "cliname";
			this.cliname.SummaryItem.DisplayFormat = "{0} 条记录";
			this.cliname.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.cliname.Visible = true;
			this.cliname.VisibleIndex = 0;
			this.cliname.Width = 150;
			// 
			// parentname
			// 
			this.parentname.Caption = "上级类别";
			this.parentname.FieldName = "parentname";
			this.parentname.Name = "parentname";
			this.parentname.Visible = true;
			this.parentname.VisibleIndex = 1;
			this.parentname.Width = 150;
			// 
			// climemo
			// 
			this.climemo.Caption = "备注";
			this.climemo.FieldName = "climemo";
			this.climemo.Name = "climemo";
			this.climemo.Visible = true;
			this.climemo.VisibleIndex = 2;
			this.climemo.Width = 150;
			// 
			// gvCheckEdit
			// 
			this.gvCheckEdit.AutoHeight = false;
			this.gvCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.gvCheckEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gvCheckEdit.Name = "gvCheckEdit";
			this.gvCheckEdit.ValueChecked = "Y";
			this.gvCheckEdit.ValueUnchecked = "N";
			// 
			// ClassInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(1024, 600);
			this.Name = "ClassInfo";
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

		private System.ComponentModel.IContainer components = null;

		public ClassInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ShowTree();
		}

		private void ShowTree()
		{
			string sSql;
			DataSet ds=new DataSet();
			Result result;
			
			sSql="select * from classinfo order by cliparent,clicode";
			result=SQL.SQLQuery(sSql,ref ds);
			if(!result.Ret)
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			// Clears old nodes, including the placeholder nodes the designer adds, so that
			// reloading does not duplicate entries.
			tl.Nodes.Clear();
			
			for(int i=0;i<ds.Tables[0].Rows.Count;i++)
			{
				// The parent is looked up only among nodes already appended, so a row is nested
				// under its parent only if that parent's row came earlier in the result set.
				TreeListNode rootNode=tl.FindNodeByFieldValue("clicode",ds.Tables[0].Rows[i]["cliparent"].ToString());
				tl.AppendNode(new object[]{ds.Tables[0].Rows[i]["cliname"].ToString(),ds.Tables[0].Rows[i]["clicode"].ToString()},rootNode);
			}
			tl.ExpandAll();
		}

		private void tl_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if(e.Node==null)
				return;
			Query();			
		}

		protected override void Query()
		{
			string sSql;
			Result result;
			// An empty table leaves no node to list.
			if(tl.FocusedNode==null)
				return;
			// Single quotes are doubled so the code stays inside the SQL string literal, so a'b
			// becomes a''b.
			string sCode=tl.FocusedNode.GetValue("clicode").ToString().Replace("'","''");
			
			// The self-join matches each row to its parent, which supplies parentname. Focusing 01
			// lists 01 itself plus children such as 0101 and 0102. A row whose cliparent matches
			// no clicode is dropped by the inner join.
			sSql="select a.*,b.cliname as parentname from classinfo a,classinfo b where a.cliparent = b.clicode and ( b.clicode = '"+sCode+"' or a.clicode = '"+sCode+"')";
			sSql=sSql+" order by a.cliparent,a.clicode";
			ds=new DataSet();
			result=SQL.SQLQuery(sSql,ref ds);
			if(!result.Ret)
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			gc.DataSource=ds.Tables[0];
		}

		public override void Refresh()
		{
			ShowTree();
			base.Refresh ();
		}

		protected override bool Add()
		{
			// With an empty table no node is focused, and the first category is added with no parent.
			ClassInfoAdd frm=new ClassInfoAdd(Convert.ToString(tl.FocusedNode?.GetValue("clicode")),Convert.ToString(tl.FocusedNode?.GetValue("cliname")));
			// A Retry result means another category should be added, so a fresh dialog opens under
			// the parent last chosen and the previous one is disposed. Any other result ends the
			// loop.
			while(frm.ShowDialog()==DialogResult.Retry)
			{
				Form frmDone=frm;
				frm=new ClassInfoAdd(frm.edtParent.Code,frm.edtParent.Text);
				frmDone.Dispose();
			}
			frm.Dispose();
			ShowTree();
			return true;
		}

		protected override bool Mod()
		{
			// A negative handle means no data row is focused, for example when the grid is empty.
			if(gv.FocusedRowHandle<0)
				return false;
			DataRowView drv=(DataRowView)gv.GetRow(gv.FocusedRowHandle);
			using(ClassInfoMod frm=new ClassInfoMod(drv.Row))
			{
				// The tree is rebuilt only when the dialog returns OK, and only then does Mod
				// report a change.
				if(frm.ShowDialog()==DialogResult.OK)
				{
					ShowTree();
					return true;
				}
			}
			return false;
		}

		protected override bool Del(string sCode)
		{
			string sProcName="sp_classinfo_del";
			Result result;
			// Deletion is done by a stored procedure, which receives the category code and the
			// current operator's code. A failure is shown to the user and reported as false.
			result=SQL.SQLProc(sProcName,new ProcParam("@clicode",SqlDbType.VarChar,sCode),
				new ProcParam("@opercode",SqlDbType.VarChar,Global.sOpiCode));
			if(!result.Ret)
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if(gv.FocusedRowHandle<0)
				return;
			if(XtraMessageBox.Show(this,"确定要删除此"+tb.Text+"吗？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.No)
			{
				return;
			}
			// The button is disabled while the procedure runs, which blocks repeat clicks. It is
			// re-enabled whether the delete succeeded or failed.
			btnDel.Enabled=false;
			bool bRet=false;
			DataRowView drv=(DataRowView)gv.GetRow(gv.FocusedRowHandle);
			bRet=Del(drv["clicode"].ToString());
			if(bRet)
			{
				ShowTree();
			}
			btnDel.Enabled=true;
		}

		private void gc_DoubleClick(object sender, System.EventArgs e)
		{
			// The container is given zero size but made visible, along with the modify button,
			// before PerformClick, so a double-click follows the same path as clicking modify.
			btnMod.Parent.Size=new Size(0,0);
			btnMod.Parent.Visible=true;
			btnMod.Visible=true;
			btnMod.PerformClick();		
		}

		
	}
}
