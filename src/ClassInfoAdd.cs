/*
 * Dialog that creates a product category under a chosen parent through one stored-procedure call.
 * Save checks the name, sends KeyParam's argument first, then the name, memo and operator code.
 * KeyParam and sProcName are the two points a subclass changes to make this an editor. Both save
 * buttons close the dialog only when Save succeeds; otherwise it stays open after showing the
 * message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AIMS.Public.Common;
using AIMS.Public.Data;

namespace AIMS.Info
{
	/// <summary>
	/// 新增商品类别
	/// </summary>
	public class ClassInfoAdd : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.LabelControl lblParent;
		private DevExpress.XtraEditors.LabelControl lblName;
		private DevExpress.XtraEditors.LabelControl lblMemo;
		public AIMS.Public.Controls.InfoEdit edtParent;
		protected DevExpress.XtraEditors.TextEdit edtName;
		protected DevExpress.XtraEditors.TextEdit edtMemo;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		protected DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		protected string sProcName="sp_classinfo_add";

		public ClassInfoAdd(string sParentCode,string sParentName)
		{
			// Controls exist only after InitializeComponent, so the parent code and name are set
			// after it.
			InitializeComponent();
			edtParent.Code=sParentCode;
			edtParent.Text=sParentName;
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblParent = new DevExpress.XtraEditors.LabelControl();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.lblMemo = new DevExpress.XtraEditors.LabelControl();
			this.edtParent = new AIMS.Public.Controls.InfoEdit();
			this.edtName = new DevExpress.XtraEditors.TextEdit();
			this.edtMemo = new DevExpress.XtraEditors.TextEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblParent
			// 
			this.lblParent.Location = new System.Drawing.Point(20, 23);
			this.lblParent.Name = "lblParent";
			this.lblParent.Text = "上级类别";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(20, 53);
			this.lblName.Name = "lblName";
			this.lblName.Text = "类别名称";
			// 
			// lblMemo
			// 
			this.lblMemo.Location = new System.Drawing.Point(20, 83);
			this.lblMemo.Name = "lblMemo";
			this.lblMemo.Text = "备注";
			// 
			// edtParent
			// 
			this.edtParent.CodeField = "clicode";
			this.edtParent.InfoForm = typeof(AIMS.Info.ClassInfo);
			this.edtParent.Location = new System.Drawing.Point(100, 20);
			this.edtParent.Name = "edtParent";
			this.edtParent.NameField = "cliname";
			this.edtParent.Size = new System.Drawing.Size(260, 22);
			this.edtParent.TabIndex = 0;
			// 
			// edtName
			// 
			this.edtName.Location = new System.Drawing.Point(100, 50);
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(260, 21);
			this.edtName.TabIndex = 1;
			// 
			// edtMemo
			// 
			this.edtMemo.Location = new System.Drawing.Point(100, 80);
			this.edtMemo.Name = "edtMemo";
			this.edtMemo.Size = new System.Drawing.Size(260, 21);
			this.edtMemo.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(100, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(185, 120);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(90, 23);
			this.btnNext.TabIndex = 4;
			this.btnNext.Text = "保存并新增";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(285, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			// 
			// ClassInfoAdd
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(390, 165);
			this.Controls.Add(this.lblParent);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblMemo);
			this.Controls.Add(this.edtParent);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.edtMemo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClassInfoAdd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新增商品类别";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// 类别编号由存储过程按上级类别生成；修改时 ClassInfoMod 改为以 @clicode 指明类别。
		protected virtual ProcParam KeyParam()
		{
			return new ProcParam("@cliparent",SqlDbType.VarChar,edtParent.Code);
		}

		private bool Save()
		{
			// A name of only spaces counts as empty. The name is sent trimmed and the memo as
			// typed.
			if(edtName.Text.Trim().Length==0)
			{
				XtraMessageBox.Show("请输入类别名称！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return false;
			}
			Result result=SQL.SQLProc(sProcName,KeyParam(),
				new ProcParam("@cliname",SqlDbType.VarChar,edtName.Text.Trim()),
				new ProcParam("@climemo",SqlDbType.VarChar,edtMemo.Text),
				new ProcParam("@opercode",SqlDbType.VarChar,Global.sOpiCode));
			if(!result.Ret)
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(Save())
				DialogResult=DialogResult.OK;
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// This closes with Retry instead of OK, so the caller can tell this button from 确定.
			if(Save())
				DialogResult=DialogResult.Retry;
		}
	}
}
