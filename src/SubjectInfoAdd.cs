/*
 * A dialog that adds an accounting subject under the parent passed to the constructor. It collects
 * a user code, a name, a balance direction and a memo. Save checks that code and name are filled,
 * then calls the stored procedure named in sProcName with KeyParam's parameter, the entered values
 * and the operator code. Both buttons run Save: on success OK sets DialogResult.OK and "保存并新增"
 * sets Retry, so a caller can tell them apart; on any failure a message shows and the dialog stays
 * open with the input kept. SubjectInfoMod reuses this whole path by changing sProcName and
 * KeyParam.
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
	/// 新增会计科目
	/// </summary>
	public class SubjectInfoAdd : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.LabelControl lblParent;
		private DevExpress.XtraEditors.LabelControl lblUserCode;
		private DevExpress.XtraEditors.LabelControl lblName;
		private DevExpress.XtraEditors.LabelControl lblDirect;
		private DevExpress.XtraEditors.LabelControl lblMemo;
		public AIMS.Public.Controls.InfoEdit edtParent;
		protected DevExpress.XtraEditors.TextEdit edtUserCode;
		protected DevExpress.XtraEditors.TextEdit edtName;
		protected DevExpress.XtraEditors.ComboBoxEdit cmbDirect;
		protected DevExpress.XtraEditors.TextEdit edtMemo;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		protected DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		/// <summary>
		/// The procedure Save calls; SubjectInfoMod replaces it in its constructor, so Save runs
		/// unchanged for both adding and editing.
		/// </summary>
		protected string sProcName="sp_subjectinfo_add";
		// 余额方向的存储值，与 cmbDirect 的 借方、贷方 一一对应。
		protected static readonly string[] sDirects={"D","C"};

		public SubjectInfoAdd(string sParentCode,string sParentName)
		{
			InitializeComponent();
			edtParent.Code=sParentCode;
			edtParent.Text=sParentName;
			// Index 0 shows 借方, which is stored as D; with no selection, Save would index sDirects
			// with -1 and throw.
			cmbDirect.SelectedIndex=0;
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblParent = new DevExpress.XtraEditors.LabelControl();
			this.lblUserCode = new DevExpress.XtraEditors.LabelControl();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.lblDirect = new DevExpress.XtraEditors.LabelControl();
			this.lblMemo = new DevExpress.XtraEditors.LabelControl();
			this.edtParent = new AIMS.Public.Controls.InfoEdit();
			this.edtUserCode = new DevExpress.XtraEditors.TextEdit();
			this.edtName = new DevExpress.XtraEditors.TextEdit();
			this.cmbDirect = new DevExpress.XtraEditors.ComboBoxEdit();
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
			this.lblParent.Text = "上级科目";
			// 
			// lblUserCode
			// 
			this.lblUserCode.Location = new System.Drawing.Point(20, 53);
			this.lblUserCode.Name = "lblUserCode";
			this.lblUserCode.Text = "科目编号";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(20, 83);
			this.lblName.Name = "lblName";
			this.lblName.Text = "科目名称";
			// 
			// lblDirect
			// 
			this.lblDirect.Location = new System.Drawing.Point(20, 113);
			this.lblDirect.Name = "lblDirect";
			this.lblDirect.Text = "余额方向";
			// 
			// lblMemo
			// 
			this.lblMemo.Location = new System.Drawing.Point(20, 143);
			this.lblMemo.Name = "lblMemo";
			this.lblMemo.Text = "备注";
			// 
			// edtParent
			// 
			this.edtParent.CodeField = "sbicode";
			this.edtParent.InfoForm = typeof(AIMS.Info.SubjectInfo);
			this.edtParent.Location = new System.Drawing.Point(100, 20);
			this.edtParent.Name = "edtParent";
			this.edtParent.NameField = "sbiname";
			this.edtParent.Size = new System.Drawing.Size(260, 22);
			this.edtParent.TabIndex = 0;
			// 
			// edtUserCode
			// 
			this.edtUserCode.Location = new System.Drawing.Point(100, 50);
			this.edtUserCode.Name = "edtUserCode";
			this.edtUserCode.Size = new System.Drawing.Size(260, 21);
			this.edtUserCode.TabIndex = 1;
			// 
			// edtName
			// 
			this.edtName.Location = new System.Drawing.Point(100, 80);
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(260, 21);
			this.edtName.TabIndex = 2;
			// 
			// cmbDirect
			// 
			this.cmbDirect.Location = new System.Drawing.Point(100, 110);
			this.cmbDirect.Name = "cmbDirect";
			this.cmbDirect.Properties.Items.AddRange(new object[] {
																	  "借方",
																	  "贷方"});
			this.cmbDirect.Size = new System.Drawing.Size(260, 21);
			this.cmbDirect.TabIndex = 3;
			// 
			// edtMemo
			// 
			this.edtMemo.Location = new System.Drawing.Point(100, 140);
			this.edtMemo.Name = "edtMemo";
			this.edtMemo.Size = new System.Drawing.Size(260, 21);
			this.edtMemo.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(100, 180);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(185, 180);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(90, 23);
			this.btnNext.TabIndex = 6;
			this.btnNext.Text = "保存并新增";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(285, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "取消";
			// 
			// SubjectInfoAdd
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(390, 225);
			this.Controls.Add(this.lblParent);
			this.Controls.Add(this.lblUserCode);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblDirect);
			this.Controls.Add(this.lblMemo);
			this.Controls.Add(this.edtParent);
			this.Controls.Add(this.edtUserCode);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.cmbDirect);
			this.Controls.Add(this.edtMemo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SubjectInfoAdd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新增会计科目";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// 科目内部编号由存储过程按上级科目生成；修改时 SubjectInfoMod 改为以 @sbicode 指明科目。
		protected virtual ProcParam KeyParam()
		{
			return new ProcParam("@sbiparent",SqlDbType.VarChar,edtParent.Code);
		}

		private bool Save()
		{
			// Code is checked before name, so only the first missing field is reported, and text
			// of spaces only counts as empty; the memo may stay blank.
			string sMsg=edtUserCode.Text.Trim().Length==0?"请输入科目编号！":edtName.Text.Trim().Length==0?"请输入科目名称！":"";
			if(sMsg.Length>0)
			{
				XtraMessageBox.Show(sMsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return false;
			}
			// Code and name are sent trimmed but the memo is sent as typed; the direction goes
			// through sDirects, so 贷方 at index 1 sends C.
			Result result=SQL.SQLProc(sProcName,KeyParam(),
				new ProcParam("@sbiusercode",SqlDbType.VarChar,edtUserCode.Text.Trim()),
				new ProcParam("@sbiname",SqlDbType.VarChar,edtName.Text.Trim()),
				new ProcParam("@sbidirect",SqlDbType.Char,sDirects[cmbDirect.SelectedIndex]),
				new ProcParam("@sbimemo",SqlDbType.VarChar,edtMemo.Text),
				new ProcParam("@opercode",SqlDbType.VarChar,Global.sOpiCode));
			// The procedure's own message is shown and false is returned, so neither button sets
			// DialogResult and the typed values stay for another try.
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
			// Retry rather than OK marks save-and-add-another; the dialog closes either way and
			// the caller decides whether to open a fresh one.
			if(Save())
				DialogResult=DialogResult.Retry;
		}
	}
}
