/*
 * Lets the user browse goods by category: a tree of categories sits beside a grid of goods, with a
 * search box above the grid. ShowTree fills the tree from classinfo, and each change of focused
 * node, typed search text or search button press calls Query. Query lists goods in the focused
 * category and all its descendants, narrowed by the search text. The Add, Mod and Del overrides
 * open the add and modify dialogs or call a delete procedure. A successful delete reruns Query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using AIMS.Public;
using AIMS.Public.Common;  
using AIMS.Public.Data;  
  

namespace AIMS.Info
{
	/// <summary>
	/// 资料综合查询
	/// </summary>
	public class GoodsInfo : AIMS.Public.Forms.BaseInfo
	{
		/// <summary>
		/// Category tree whose hidden clicode column holds the code that Query, Add and ShowTree's
		/// parent lookup all read.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList tl;
		private TreeListColumn cliname1;
		private TreeListColumn clicode1;
		private DevExpress.XtraEditors.SplitterControl spc;
		private DevExpress.XtraEditors.PanelControl pnl;
		private GridColumn gdicode;
		private GridColumn gdiname;
		private GridColumn cliname;
		private GridColumn gdiunit;
		private GridColumn gdispec;
		private GridColumn gdimodel;
		private GridColumn gdisellprice1;
		private GridColumn gdisellprice2;
		private GridColumn gdisellprice3;
		private GridColumn gdiminprice;
		private GridColumn gdibuyprice1;
		private GridColumn gdibuyprice2;
		private GridColumn gdibuyprice3;
		private GridColumn gdimaxprice;
		private GridColumn gdiminnum;
		private GridColumn gdimaxnum;
		private GridColumn gdifactory;
		private GridColumn gdibarcode;
		private GridColumn gdispell;
		private GridColumn gdimemo;
		private GridColumn gdiclass;
		public DevExpress.XtraGrid.GridControl gc;
		private GridView gv;
		private DevExpress.XtraEditors.ButtonEdit edtQuery;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEdit;

		/// <summary>
		/// InitializeComponent must run first because it creates the tree that ShowTree fills.
		/// </summary>
		public GoodsInfo()
		{
			InitializeComponent();
			ShowTree();			
		}
        #region 显示类别树
        private void ShowTree()
		{
            // Rows come sorted by clicode so that a parent is usually appended before its
            // children.
            string sqlClass = "select * from classinfo order by clicode";

            DataSet ds = new DataSet();
            Result ret = SQL.SQLQuery(sqlClass, ref ds);
            if (!ret.Ret)
            {
                XtraMessageBox.Show(ret.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // Clearing also drops the two placeholder nodes added at design time.
            this.tl.Nodes.Clear();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i ++ )
            {
                // The lookup only sees nodes appended so far; if the parent is not found, the node
                // is added at root level.
                TreeListNode tln = this.tl.FindNodeByFieldValue("clicode", ds.Tables[0].Rows[i]["cliparent"].ToString());
                this.tl.AppendNode(new object[] { ds.Tables[0].Rows[i]["cliname"].ToString(), ds.Tables[0].Rows[i]["clicode"].ToString() }, tln);
            }
            this.tl.ExpandAll();   
		}

        /// <summary>
        /// A null node can occur while the tree is being cleared or rebuilt, when there is nothing
        /// to query.
        /// </summary>
        private void tl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
                return;

            this.Query();
        }
        #endregion

        protected override void Query() 
        {
            // An empty category table leaves no node to list.
            if (this.tl.FocusedNode == null)
            {
                return;
            }
            // Single quotes are doubled so the code stays inside the SQL string literal.
            string sClass = this.tl.FocusedNode.GetValue("clicode").ToString().Replace("'", "''");
            // The recursive CTE gathers every descendant of the focused category; the outer filter
            // also admits the category itself. For example, focusing 01 with child 0101 and
            // grandchild 010101 lists goods of all three.
            string sqlQuery = "with t as (select * from classinfo where cliparent = '" +
                              sClass +
                               "' union all select classinfo.* from t inner join classinfo on t.clicode = classinfo.cliparent) " +
                               " select * from goodsinfo,classinfo where gdiclass = clicode and (gdiclass in (select clicode from t) or gdiclass = '"+
                               sClass + "')";
            // Empty search text adds no filter, so the whole category subtree is listed.
            if(edtQuery.Text.Length > 0)
            {
                string sText = edtQuery.Text.Replace("'", "''");
                sqlQuery = sqlQuery + " and (gdicode like '%" +
                           sText + "%' or gdiname like '%" + 
                           sText + "%' or gdispell like '%" + 
                           sText.ToUpper() + "%' or gdibarcode like '%" + 
                           sText + "%' or gdiunit like '%" + 
                           sText + "%' or gdispec like '%" + 
                           sText + "%' or gdimodel like '%" +
                           sText + "%' or gdifactory like '%" + 
                           sText + "%' or gdimemo like '%" + 
                           sText + "%')";
            }
            sqlQuery = sqlQuery + " order by gdicode";
            Result ret = SQL.SQLQuery(sqlQuery,ref ds);
            if (!ret.Ret)
            {
                XtraMessageBox.Show(ret.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            gc.DataSource = ds.Tables[0];
            
        }
        /// <summary>
        /// The tree is rebuilt before the base refresh runs, so that categories added or renamed
        /// elsewhere show up.
        /// </summary>
        public override void Refresh()
        {
            ShowTree();
            base.Refresh();
        }

        protected override bool Add()
        {
            // With an empty category table there is no category to put goods in.
            if (this.tl.FocusedNode == null)
            {
                return false;
            }
            // The new goods default to the focused category; the false argument is passed to the
            // dialog's constructor.
            GoodsInfoAdd gia = new GoodsInfoAdd(this.tl.FocusedNode.GetValue("clicode").ToString(), this.tl.FocusedNode.GetValue("cliname").ToString(), false);
            
            // A Retry result opens a fresh dialog that keeps the previous dialog's chosen category
            // and TopMost setting, then disposes the old one. Any other result ends the loop. Add
            // returns true whichever way the dialog closes.
            while (gia.ShowDialog() == DialogResult.Retry)
            {
                Form giaDone = gia;
                gia = new GoodsInfoAdd(gia.edtClass.Code, gia.edtClass.Text, gia.TopMost);
                giaDone.Dispose();
            }
            gia.Dispose();
            return true ;
        }
        protected override bool Mod()
        {
            // A negative handle means no data row is focused, so there is nothing to modify.
            if (this.gv.FocusedRowHandle < 0)
            {
                return false;
            }

            DataRowView drvOrigin = (DataRowView)this.gv.GetRow(this.gv.FocusedRowHandle);
            // Only an OK result reports a change; the using block disposes the dialog on every
            // path.
            using (GoodsInfoMod gim = new GoodsInfoMod(drvOrigin.Row))
            {
                if (gim.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;

        }

        protected override bool Del(string sCode)
        {
 
            string sProcName = "sp_goodsinfo_del";
            // The goods code and the current operator code go to the procedure as varchar
            // parameters.
            ProcParam[] procparam = new ProcParam[]{
                                                        new ProcParam("@gdicode",SqlDbType.VarChar, sCode),
                                                        new ProcParam("@opercode",SqlDbType.VarChar, Global.sOpiCode)
                                                   };
            Result ret = SQL.SQLProc(sProcName, procparam);
            if (!ret.Ret)
            {
                XtraMessageBox.Show(ret.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

      
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            bool bRet;
            DataRowView drvOrigin;

            if (this.gv.FocusedRowHandle < 0)
            {
                return;
            }
                
            // The default button is No, so pressing Enter does not delete.
            if( XtraMessageBox.Show( this,"确定要删除此" + this.tb.Text + "吗？","提示",
                MessageBoxButtons.YesNo,MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No )
            {
                return;
            }

            // The button stays disabled while the delete runs, so a second click cannot start
            // another one.
            this.btnDel.Enabled = false;

            drvOrigin = (DataRowView)this.gv.GetRow(this.gv.FocusedRowHandle);
            bRet = Del(drvOrigin["gdicode"].ToString());

            if (bRet)
            {
                // After a delete the grid is reloaded by rerunning the same category and text
                // query.
                this.Query();
            }

            this.btnDel.Enabled = true;
        }

       
        private void gc_DoubleClick(object sender, EventArgs e)
        {
            // The button's parent is made visible but shrunk to zero size, so the click runs the
            // modify action while the panel takes no screen space.
            this.btnMod.Parent.Size = new Size(0, 0);
            this.btnMod.Parent.Visible = true;
            this.btnMod.Visible = true;
            this.btnMod.PerformClick();
        }

        private void edtQuery_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
            {
                // Clearing the text fires TextChanged, which runs Query, so this branch needs no
                // call of its own.
                edtQuery.Text = "";
            }
            else
            {
                Query();
            }
        }

        private void edtQuery_TextChanged(object sender, System.EventArgs e)
        {
            // Every edit of the text, each keystroke included, runs a full database query.
            Query();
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

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsInfo));
            this.tl = new DevExpress.XtraTreeList.TreeList();
            this.cliname1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.clicode1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.spc = new DevExpress.XtraEditors.SplitterControl();
            this.pnl = new DevExpress.XtraEditors.PanelControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gdicode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdiname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cliname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdiunit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdispec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdimodel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdisellprice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdisellprice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdisellprice3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdiminprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdibuyprice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdibuyprice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdibuyprice3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdimaxprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdiminnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdimaxnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdifactory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdibarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdispell = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdimemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdiclass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.edtQuery = new DevExpress.XtraEditors.ButtonEdit();
            this.tb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtQuery.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tb
            // 
            this.tb.Controls.Add(this.pnl);
            this.tb.Controls.Add(this.spc);
            this.tb.Controls.Add(this.tl);
            this.tb.Size = new System.Drawing.Size(793, 570);
            this.tb.Text = "商品信息";
            this.tb.Controls.SetChildIndex(this.pnlBottom, 0);
            this.tb.Controls.SetChildIndex(this.tl, 0);
            this.tb.Controls.SetChildIndex(this.spc, 0);
            this.tb.Controls.SetChildIndex(this.pnl, 0);
            // 
            // btnDel
            // 
            this.btnDel.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Appearance.Options.UseFont = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnMod
            // 
            this.btnMod.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMod.Appearance.Options.UseFont = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Appearance.Options.UseFont = true;
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(-43, 8);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(37, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Size = new System.Drawing.Size(779, 38);
            // 
            // btnPreview
            // 
            this.btnPreview.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreview.Appearance.Options.UseFont = true;
            // 
            // btnDesign
            // 
            this.btnDesign.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDesign.Appearance.Options.UseFont = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Appearance.Options.UseFont = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.Location = new System.Drawing.Point(-138, 8);
            // 
            // btnExpImage
            // 
            this.btnExpImage.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExpImage.Appearance.Options.UseFont = true;
            // 
            // btnExpHtml
            // 
            this.btnExpHtml.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExpHtml.Appearance.Options.UseFont = true;
            // 
            // btnExpExcel
            // 
            this.btnExpExcel.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExpExcel.Appearance.Options.UseFont = true;
            // 
            // btnExpWord
            // 
            this.btnExpWord.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.tl.TabIndex = 18;
            this.tl.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tl_FocusedNodeChanged);
            // 
            // cliname1
            // 
            this.cliname1.Caption = "选择商品类别";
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
            this.spc.TabIndex = 20;
            this.spc.TabStop = false;
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.gc);
            this.pnl.Controls.Add(this.edtQuery);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(178, 7);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(608, 518);
            this.pnl.TabIndex = 21;
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(2, 24);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CheckEdit});
            this.gc.Size = new System.Drawing.Size(604, 492);
            this.gc.TabIndex = 27;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            this.gc.DoubleClick += new System.EventHandler(this.gc_DoubleClick);
            // 
            // gv
            // 
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gdicode,
            this.gdiname,
            this.cliname,
            this.gdiunit,
            this.gdispec,
            this.gdimodel,
            this.gdisellprice1,
            this.gdisellprice2,
            this.gdisellprice3,
            this.gdiminprice,
            this.gdibuyprice1,
            this.gdibuyprice2,
            this.gdibuyprice3,
            this.gdimaxprice,
            this.gdiminnum,
            this.gdimaxnum,
            this.gdifactory,
            this.gdibarcode,
            this.gdispell,
            this.gdimemo,
            this.gdiclass});
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gv.OptionsBehavior.Editable = false;
            this.gv.OptionsPrint.AutoWidth = false;
            this.gv.OptionsSelection.MultiSelect = true;
            this.gv.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gv.OptionsView.ColumnAutoWidth = false;
            this.gv.OptionsView.EnableAppearanceEvenRow = true;
            this.gv.OptionsView.ShowGroupPanel = false;
            // 
            // gdicode
            // 
            this.gdicode.Caption = "商品编码";
            this.gdicode.FieldName = "gdicode";
            this.gdicode.Name = "gdicode";
            this.gdicode.Visible = true;
            this.gdicode.VisibleIndex = 0;
            // 
            // gdiname
            // 
            this.gdiname.Caption = "商品名称";
            this.gdiname.FieldName = "gdiname";
            this.gdiname.Name = "gdiname";
            this.gdiname.Visible = true;
            this.gdiname.VisibleIndex = 1;
            this.gdiname.Width = 150;
            // 
            // cliname
            // 
            this.cliname.Caption = "商品类别";
            this.cliname.FieldName = "cliname";
            this.cliname.Name = "cliname";
            this.cliname.Visible = true;
            this.cliname.VisibleIndex = 2;
            // 
            // gdiunit
            // 
            this.gdiunit.Caption = "单位";
            this.gdiunit.FieldName = "gdiunit";
            this.gdiunit.Name = "gdiunit";
            this.gdiunit.Visible = true;
            this.gdiunit.VisibleIndex = 3;
            this.gdiunit.Width = 60;
            // 
            // gdispec
            // 
            this.gdispec.Caption = "规格";
            this.gdispec.FieldName = "gdispec";
            this.gdispec.Name = "gdispec";
            this.gdispec.Visible = true;
            this.gdispec.VisibleIndex = 4;
            // 
            // gdimodel
            // 
            this.gdimodel.Caption = "型号";
            this.gdimodel.FieldName = "gdimodel";
            this.gdimodel.Name = "gdimodel";
            this.gdimodel.Visible = true;
            this.gdimodel.VisibleIndex = 5;
            // 
            // gdisellprice1
            // 
            this.gdisellprice1.Caption = "预设售价１";
            this.gdisellprice1.DisplayFormat.FormatString = "0.####";
            this.gdisellprice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdisellprice1.FieldName = "gdisellprice1";
            this.gdisellprice1.Name = "gdisellprice1";
            this.gdisellprice1.Visible = true;
            this.gdisellprice1.VisibleIndex = 6;
            this.gdisellprice1.Width = 90;
            // 
            // gdisellprice2
            // 
            this.gdisellprice2.Caption = "预设售价２";
            this.gdisellprice2.DisplayFormat.FormatString = "0.####";
            this.gdisellprice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdisellprice2.FieldName = "gdisellprice2";
            this.gdisellprice2.Name = "gdisellprice2";
            this.gdisellprice2.Visible = true;
            this.gdisellprice2.VisibleIndex = 7;
            this.gdisellprice2.Width = 90;
            // 
            // gdisellprice3
            // 
            this.gdisellprice3.Caption = "预设售价３";
            this.gdisellprice3.DisplayFormat.FormatString = "0.####";
            this.gdisellprice3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdisellprice3.FieldName = "gdisellprice3";
            this.gdisellprice3.Name = "gdisellprice3";
            this.gdisellprice3.Visible = true;
            this.gdisellprice3.VisibleIndex = 8;
            this.gdisellprice3.Width = 90;
            // 
            // gdiminprice
            // 
            this.gdiminprice.Caption = "最低售价";
            this.gdiminprice.DisplayFormat.FormatString = "0.####";
            this.gdiminprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdiminprice.FieldName = "gdiminprice";
            this.gdiminprice.Name = "gdiminprice";
            this.gdiminprice.Visible = true;
            this.gdiminprice.VisibleIndex = 9;
            this.gdiminprice.Width = 90;
            // 
            // gdibuyprice1
            // 
            this.gdibuyprice1.Caption = "预设进价１";
            this.gdibuyprice1.DisplayFormat.FormatString = "0.####";
            this.gdibuyprice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdibuyprice1.FieldName = "gdibuyprice1";
            this.gdibuyprice1.Name = "gdibuyprice1";
            this.gdibuyprice1.Visible = true;
            this.gdibuyprice1.VisibleIndex = 10;
            this.gdibuyprice1.Width = 90;
            // 
            // gdibuyprice2
            // 
            this.gdibuyprice2.Caption = "预设进价２";
            this.gdibuyprice2.DisplayFormat.FormatString = "0.####";
            this.gdibuyprice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdibuyprice2.FieldName = "gdibuyprice2";
            this.gdibuyprice2.Name = "gdibuyprice2";
            this.gdibuyprice2.Visible = true;
            this.gdibuyprice2.VisibleIndex = 11;
            this.gdibuyprice2.Width = 90;
            // 
            // gdibuyprice3
            // 
            this.gdibuyprice3.Caption = "预设进价３";
            this.gdibuyprice3.DisplayFormat.FormatString = "0.####";
            this.gdibuyprice3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdibuyprice3.FieldName = "gdibuyprice3";
            this.gdibuyprice3.Name = "gdibuyprice3";
            this.gdibuyprice3.Visible = true;
            this.gdibuyprice3.VisibleIndex = 12;
            this.gdibuyprice3.Width = 90;
            // 
            // gdimaxprice
            // 
            this.gdimaxprice.Caption = "最高进价";
            this.gdimaxprice.DisplayFormat.FormatString = "0.####";
            this.gdimaxprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdimaxprice.FieldName = "gdimaxprice";
            this.gdimaxprice.Name = "gdimaxprice";
            this.gdimaxprice.Visible = true;
            this.gdimaxprice.VisibleIndex = 13;
            this.gdimaxprice.Width = 90;
            // 
            // gdiminnum
            // 
            this.gdiminnum.Caption = "最低库存";
            this.gdiminnum.DisplayFormat.FormatString = "0.####";
            this.gdiminnum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdiminnum.FieldName = "gdiminnum";
            this.gdiminnum.Name = "gdiminnum";
            this.gdiminnum.Visible = true;
            this.gdiminnum.VisibleIndex = 14;
            // 
            // gdimaxnum
            // 
            this.gdimaxnum.Caption = "最高库存";
            this.gdimaxnum.DisplayFormat.FormatString = "0.####";
            this.gdimaxnum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gdimaxnum.FieldName = "gdimaxnum";
            this.gdimaxnum.Name = "gdimaxnum";
            this.gdimaxnum.Visible = true;
            this.gdimaxnum.VisibleIndex = 15;
            // 
            // gdifactory
            // 
            this.gdifactory.Caption = "生产厂家";
            this.gdifactory.FieldName = "gdifactory";
            this.gdifactory.Name = "gdifactory";
            this.gdifactory.Visible = true;
            this.gdifactory.VisibleIndex = 16;
            this.gdifactory.Width = 150;
            // 
            // gdibarcode
            // 
            this.gdibarcode.Caption = "条形码";
            this.gdibarcode.FieldName = "gdibarcode";
            this.gdibarcode.Name = "gdibarcode";
            this.gdibarcode.Visible = true;
            this.gdibarcode.VisibleIndex = 17;
            // 
            // gdispell
            // 
            this.gdispell.Caption = "拼音码";
            this.gdispell.FieldName = "gdispell";
            this.gdispell.Name = "gdispell";
            this.gdispell.Visible = true;
            this.gdispell.VisibleIndex = 18;
            // 
            // gdimemo
            // 
            this.gdimemo.Caption = "备注";
            this.gdimemo.FieldName = "gdimemo";
            this.gdimemo.Name = "gdimemo";
            this.gdimemo.Visible = true;
            this.gdimemo.VisibleIndex = 19;
            this.gdimemo.Width = 150;
            // 
            // gdiclass
            // 
            this.gdiclass.Caption = "类别编号";
            this.gdiclass.FieldName = "gdiclass";
            this.gdiclass.Name = "gdiclass";
            // 
            // CheckEdit
            // 
            this.CheckEdit.AutoHeight = false;
            this.CheckEdit.DisplayValueChecked = "Y";
            this.CheckEdit.DisplayValueGrayed = "A";
            this.CheckEdit.DisplayValueUnchecked = "N";
            this.CheckEdit.Name = "CheckEdit";
            this.CheckEdit.ValueChecked = "Y";
            this.CheckEdit.ValueUnchecked = "N";
            // 
            // edtQuery
            // 
            this.edtQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.edtQuery.Location = new System.Drawing.Point(2, 2);
            this.edtQuery.Name = "edtQuery";
            this.edtQuery.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edtQuery.Properties.Appearance.Options.UseFont = true;
            this.edtQuery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "清除", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "清除查询条件", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("edtQuery.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.edtQuery.Properties.NullValuePrompt = "请输入查询条件";
            this.edtQuery.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtQuery_Properties_ButtonClick);
            this.edtQuery.Size = new System.Drawing.Size(604, 22);
            this.edtQuery.TabIndex = 26;
            this.edtQuery.TextChanged += new System.EventHandler(this.edtQuery_TextChanged);
            // 
            // GoodsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "GoodsInfo";
            this.tb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl)).EndInit();
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtQuery.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion 
		
  
	}
}
