/*
 * Base form for the info windows: a tab page above a bottom button bar, with virtual Query, Add,
 * Mod and Refresh hooks for subclasses. Add and Mod return true when data changed, and only then
 * does the form call Query. The same window works on its own or as a picker opened modally, where
 * btnOK's fixed DialogResult ends the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AIMS.Public.Forms
{
	/// <summary>
	/// 资料维护窗口的基类：一个标签页，底部是按钮。
	/// </summary>
	public class BaseInfo : System.Windows.Forms.Form
	{
		private DevExpress.XtraTab.XtraTabControl tab;
		protected DevExpress.XtraTab.XtraTabPage tb;
		protected DevExpress.XtraEditors.PanelControl pnlBottom;
		protected DevExpress.XtraEditors.SimpleButton btnAdd;
		protected DevExpress.XtraEditors.SimpleButton btnMod;
		protected DevExpress.XtraEditors.SimpleButton btnDel;
		protected DevExpress.XtraEditors.SimpleButton btnRefresh;
		protected DevExpress.XtraEditors.SimpleButton btnOK;
		protected DevExpress.XtraEditors.SimpleButton btnClose;
		// 打印、设计与导出：这些窗口不用，不显示。
		protected DevExpress.XtraEditors.SimpleButton btnPreview;
		protected DevExpress.XtraEditors.SimpleButton btnDesign;
		protected DevExpress.XtraEditors.SimpleButton btnPrint;
		protected DevExpress.XtraEditors.SimpleButton btnExpImage;
		protected DevExpress.XtraEditors.SimpleButton btnExpHtml;
		protected DevExpress.XtraEditors.SimpleButton btnExpExcel;
		protected DevExpress.XtraEditors.SimpleButton btnExpWord;
		protected DataSet ds=new DataSet();

		public BaseInfo()
		{
			InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tab = new DevExpress.XtraTab.XtraTabControl();
			this.tb = new DevExpress.XtraTab.XtraTabPage();
			this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnMod = new DevExpress.XtraEditors.SimpleButton();
			this.btnDel = new DevExpress.XtraEditors.SimpleButton();
			this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
			this.btnDesign = new DevExpress.XtraEditors.SimpleButton();
			this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btnExpImage = new DevExpress.XtraEditors.SimpleButton();
			this.btnExpHtml = new DevExpress.XtraEditors.SimpleButton();
			this.btnExpExcel = new DevExpress.XtraEditors.SimpleButton();
			this.btnExpWord = new DevExpress.XtraEditors.SimpleButton();
			this.tab.SuspendLayout();
			this.tb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// tab
			// 
			this.tab.Controls.Add(this.tb);
			this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab.Name = "tab";
			this.tab.TabIndex = 0;
			// 
			// tb
			// 
			this.tb.Controls.Add(this.pnlBottom);
			this.tb.Name = "tb";
			this.tb.Padding = new System.Windows.Forms.Padding(7);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnRefresh);
			this.pnlBottom.Controls.Add(this.btnDel);
			this.pnlBottom.Controls.Add(this.btnMod);
			this.pnlBottom.Controls.Add(this.btnAdd);
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Controls.Add(this.btnClose);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.MinimumSize = new System.Drawing.Size(0, 38);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Padding = new System.Windows.Forms.Padding(5, 7, 5, 7);
			this.pnlBottom.Size = new System.Drawing.Size(1010, 38);
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "新增";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnMod
			// 
			this.btnMod.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnMod.Name = "btnMod";
			this.btnMod.Text = "修改";
			this.btnMod.Click += new System.EventHandler(this.btnMod_Click);
			// 
			// btnDel
			// 
			this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDel.Name = "btnDel";
			this.btnDel.Text = "删除";
			// 
			// btnRefresh
			// 
			this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "刷新";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "确定";
			// 
			// btnClose
			// 
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// BaseInfo
			// 
			this.ClientSize = new System.Drawing.Size(1024, 600);
			this.Controls.Add(this.tab);
			this.Name = "BaseInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.tab.ResumeLayout(false);
			this.tb.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			// The window title is copied from the tab page's text when the form loads.
			Text=tb.Text;
			// 作为对话框打开时（选择编码），用“确定”返回选中行。
			btnOK.Visible=Modal;
			base.OnLoad(e);
		}

		/// <summary>
		/// “刷新”：各资料窗口重写它以重建树和列表。它与重绘窗口的 Control.Refresh 分开，
		/// 因为 Mono 在窗口启用、禁用（每个模式对话框都会）和隐藏时调用 Control.Refresh。
		/// </summary>
		public new virtual void Refresh()
		{
			// Without an override, this only repaints the form.
			base.Refresh();
		}

		/// <summary>
		/// Empty by default; it runs after a successful Add or Mod.
		/// </summary>
		protected virtual void Query()
		{
		}

		protected virtual bool Add()
		{
			// Returning false, as here, skips the follow-up Query.
			return false;
		}

		protected virtual bool Mod()
		{
			return false;
		}

		protected virtual bool Del(string sCode)
		{
			return false;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if(Add())
				Query();
		}

		private void btnMod_Click(object sender, System.EventArgs e)
		{
			if(Mod())
				Query();
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// This calls the hiding Refresh, so subclass overrides run rather than only
			// Control.Refresh.
			Refresh();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
