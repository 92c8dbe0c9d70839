/*
 * Dialog that adds a product, and through GoodsInfoMod edits one. Save validates the code and name
 * and parses the ten numeric editors by walking edtNums, lblNums and sNumFields together. It
 * collects every value as a named parameter and hands the list to SQL.SQLProc under sProcName.
 * Either save button closes the dialog only after a successful call: Retry marks the save-and-new
 * button and OK the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AIMS.Public.Common;
using AIMS.Public.Data;

namespace AIMS.Info
{
	/// <summary>
	/// 新增商品信息
	/// </summary>
	public class GoodsInfoAdd : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.LabelControl lblClass;
		private DevExpress.XtraEditors.LabelControl lblCode;
		private DevExpress.XtraEditors.LabelControl lblName;
		private DevExpress.XtraEditors.LabelControl lblUnit;
		private DevExpress.XtraEditors.LabelControl lblSpec;
		private DevExpress.XtraEditors.LabelControl lblModel;
		private DevExpress.XtraEditors.LabelControl lblFactory;
		private DevExpress.XtraEditors.LabelControl lblBarcode;
		private DevExpress.XtraEditors.LabelControl lblSpell;
		private DevExpress.XtraEditors.LabelControl lblMemo;
		private DevExpress.XtraEditors.LabelControl lblSellPrice1;
		private DevExpress.XtraEditors.LabelControl lblSellPrice2;
		private DevExpress.XtraEditors.LabelControl lblSellPrice3;
		private DevExpress.XtraEditors.LabelControl lblMinPrice;
		private DevExpress.XtraEditors.LabelControl lblBuyPrice1;
		private DevExpress.XtraEditors.LabelControl lblBuyPrice2;
		private DevExpress.XtraEditors.LabelControl lblBuyPrice3;
		private DevExpress.XtraEditors.LabelControl lblMaxPrice;
		private DevExpress.XtraEditors.LabelControl lblMinNum;
		private DevExpress.XtraEditors.LabelControl lblMaxNum;
		public AIMS.Public.Controls.InfoEdit edtClass;
		protected DevExpress.XtraEditors.TextEdit edtCode;
		protected DevExpress.XtraEditors.TextEdit edtName;
		protected DevExpress.XtraEditors.TextEdit edtUnit;
		protected DevExpress.XtraEditors.TextEdit edtSpec;
		protected DevExpress.XtraEditors.TextEdit edtModel;
		protected DevExpress.XtraEditors.TextEdit edtFactory;
		protected DevExpress.XtraEditors.TextEdit edtBarcode;
		protected DevExpress.XtraEditors.TextEdit edtSpell;
		protected DevExpress.XtraEditors.TextEdit edtMemo;
		protected DevExpress.XtraEditors.TextEdit edtSellPrice1;
		protected DevExpress.XtraEditors.TextEdit edtSellPrice2;
		protected DevExpress.XtraEditors.TextEdit edtSellPrice3;
		protected DevExpress.XtraEditors.TextEdit edtMinPrice;
		protected DevExpress.XtraEditors.TextEdit edtBuyPrice1;
		protected DevExpress.XtraEditors.TextEdit edtBuyPrice2;
		protected DevExpress.XtraEditors.TextEdit edtBuyPrice3;
		protected DevExpress.XtraEditors.TextEdit edtMaxPrice;
		protected DevExpress.XtraEditors.TextEdit edtMinNum;
		protected DevExpress.XtraEditors.TextEdit edtMaxNum;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		protected DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		protected string sProcName="sp_goodsinfo_add";
		// 数值字段及其输入框：空为 0，其余须是数字。
		protected static readonly string[] sNumFields={"gdisellprice1","gdisellprice2","gdisellprice3","gdiminprice","gdibuyprice1","gdibuyprice2","gdibuyprice3","gdimaxprice","gdiminnum","gdimaxnum"};
		/// <summary>
		/// edtNums, lblNums and sNumFields are parallel: index i in each refers to the same value.
		/// Adding a numeric field means adding it to all three at the same position.
		/// </summary>
		protected TextEdit[] edtNums;
		private LabelControl[] lblNums;

		public GoodsInfoAdd(string sClassCode,string sClassName,bool bTopMost)
		{
			InitializeComponent();
			// The arrays are filled after InitializeComponent because the controls they hold are
			// created there.
			edtNums=new TextEdit[]{edtSellPrice1,edtSellPrice2,edtSellPrice3,edtMinPrice,edtBuyPrice1,edtBuyPrice2,edtBuyPrice3,edtMaxPrice,edtMinNum,edtMaxNum};
			lblNums=new LabelControl[]{lblSellPrice1,lblSellPrice2,lblSellPrice3,lblMinPrice,lblBuyPrice1,lblBuyPrice2,lblBuyPrice3,lblMaxPrice,lblMinNum,lblMaxNum};
			edtClass.Code=sClassCode;
			edtClass.Text=sClassName;
			// GoodsInfoMod always passes false here.
			TopMost=bTopMost;
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblClass = new DevExpress.XtraEditors.LabelControl();
			this.lblCode = new DevExpress.XtraEditors.LabelControl();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.lblUnit = new DevExpress.XtraEditors.LabelControl();
			this.lblSpec = new DevExpress.XtraEditors.LabelControl();
			this.lblModel = new DevExpress.XtraEditors.LabelControl();
			this.lblFactory = new DevExpress.XtraEditors.LabelControl();
			this.lblBarcode = new DevExpress.XtraEditors.LabelControl();
			this.lblSpell = new DevExpress.XtraEditors.LabelControl();
			this.lblMemo = new DevExpress.XtraEditors.LabelControl();
			this.lblSellPrice1 = new DevExpress.XtraEditors.LabelControl();
			this.lblSellPrice2 = new DevExpress.XtraEditors.LabelControl();
			this.lblSellPrice3 = new DevExpress.XtraEditors.LabelControl();
			this.lblMinPrice = new DevExpress.XtraEditors.LabelControl();
			this.lblBuyPrice1 = new DevExpress.XtraEditors.LabelControl();
			this.lblBuyPrice2 = new DevExpress.XtraEditors.LabelControl();
			this.lblBuyPrice3 = new DevExpress.XtraEditors.LabelControl();
			this.lblMaxPrice = new DevExpress.XtraEditors.LabelControl();
			this.lblMinNum = new DevExpress.XtraEditors.LabelControl();
			this.lblMaxNum = new DevExpress.XtraEditors.LabelControl();
			this.edtClass = new AIMS.Public.Controls.InfoEdit();
			this.edtCode = new DevExpress.XtraEditors.TextEdit();
			this.edtName = new DevExpress.XtraEditors.TextEdit();
			this.edtUnit = new DevExpress.XtraEditors.TextEdit();
			this.edtSpec = new DevExpress.XtraEditors.TextEdit();
			this.edtModel = new DevExpress.XtraEditors.TextEdit();
			this.edtFactory = new DevExpress.XtraEditors.TextEdit();
			this.edtBarcode = new DevExpress.XtraEditors.TextEdit();
			this.edtSpell = new DevExpress.XtraEditors.TextEdit();
			this.edtMemo = new DevExpress.XtraEditors.TextEdit();
			this.edtSellPrice1 = new DevExpress.XtraEditors.TextEdit();
			this.edtSellPrice2 = new DevExpress.XtraEditors.TextEdit();
			this.edtSellPrice3 = new DevExpress.XtraEditors.TextEdit();
			this.edtMinPrice = new DevExpress.XtraEditors.TextEdit();
			this.edtBuyPrice1 = new DevExpress.XtraEditors.TextEdit();
			this.edtBuyPrice2 = new DevExpress.XtraEditors.TextEdit();
			this.edtBuyPrice3 = new DevExpress.XtraEditors.TextEdit();
			this.edtMaxPrice = new DevExpress.XtraEditors.TextEdit();
			this.edtMinNum = new DevExpress.XtraEditors.TextEdit();
			this.edtMaxNum = new DevExpress.XtraEditors.TextEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnNext = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblClass
			// 
			this.lblClass.Location = new System.Drawing.Point(20, 23);
			this.lblClass.Name = "lblClass";
			this.lblClass.Text = "商品类别";
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(20, 53);
			this.lblCode.Name = "lblCode";
			this.lblCode.Text = "商品编码";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(20, 83);
			this.lblName.Name = "lblName";
			this.lblName.Text = "商品名称";
			// 
			// lblUnit
			// 
			this.lblUnit.Location = new System.Drawing.Point(20, 113);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Text = "单位";
			// 
			// lblSpec
			// 
			this.lblSpec.Location = new System.Drawing.Point(20, 143);
			this.lblSpec.Name = "lblSpec";
			this.lblSpec.Text = "规格";
			// 
			// lblModel
			// 
			this.lblModel.Location = new System.Drawing.Point(20, 173);
			this.lblModel.Name = "lblModel";
			this.lblModel.Text = "型号";
			// 
			// lblFactory
			// 
			this.lblFactory.Location = new System.Drawing.Point(20, 203);
			this.lblFactory.Name = "lblFactory";
			this.lblFactory.Text = "生产厂家";
			// 
			// lblBarcode
			// 
			this.lblBarcode.Location = new System.Drawing.Point(20, 233);
			this.lblBarcode.Name = "lblBarcode";
			this.lblBarcode.Text = "条形码";
			// 
			// lblSpell
			// 
			this.lblSpell.Location = new System.Drawing.Point(20, 263);
			this.lblSpell.Name = "lblSpell";
			this.lblSpell.Text = "拼音码";
			// 
			// lblMemo
			// 
			this.lblMemo.Location = new System.Drawing.Point(20, 293);
			this.lblMemo.Name = "lblMemo";
			this.lblMemo.Text = "备注";
			// 
			// lblSellPrice1
			// 
			this.lblSellPrice1.Location = new System.Drawing.Point(300, 23);
			this.lblSellPrice1.Name = "lblSellPrice1";
			this.lblSellPrice1.Text = "预设售价１";
			// 
			// lblSellPrice2
			// 
			this.lblSellPrice2.Location = new System.Drawing.Point(300, 53);
			this.lblSellPrice2.Name = "lblSellPrice2";
			this.lblSellPrice2.Text = "预设售价２";
			// 
			// lblSellPrice3
			// 
			this.lblSellPrice3.Location = new System.Drawing.Point(300, 83);
			this.lblSellPrice3.Name = "lblSellPrice3";
			this.lblSellPrice3.Text = "预设售价３";
			// 
			// lblMinPrice
			// 
			this.lblMinPrice.Location = new System.Drawing.Point(300, 113);
			this.lblMinPrice.Name = "lblMinPrice";
			this.lblMinPrice.Text = "最低售价";
			// 
			// lblBuyPrice1
			// 
			this.lblBuyPrice1.Location = new System.Drawing.Point(300, 143);
			this.lblBuyPrice1.Name = "lblBuyPrice1";
			this.lblBuyPrice1.Text = "预设进价１";
			// 
			// lblBuyPrice2
			// 
			this.lblBuyPrice2.Location = new System.Drawing.Point(300, 173);
			this.lblBuyPrice2.Name = "lblBuyPrice2";
			this.lblBuyPrice2.Text = "预设进价２";
			// 
			// lblBuyPrice3
			// 
			this.lblBuyPrice3.Location = new System.Drawing.Point(300, 203);
			this.lblBuyPrice3.Name = "lblBuyPrice3";
			this.lblBuyPrice3.Text = "预设进价３";
			// 
			// lblMaxPrice
			// 
			this.lblMaxPrice.Location = new System.Drawing.Point(300, 233);
			this.lblMaxPrice.Name = "lblMaxPrice";
			this.lblMaxPrice.Text = "最高进价";
			// 
			// lblMinNum
			// 
			this.lblMinNum.Location = new System.Drawing.Point(300, 263);
			this.lblMinNum.Name = "lblMinNum";
			this.lblMinNum.Text = "最低库存";
			// 
			// lblMaxNum
			// 
			this.lblMaxNum.Location = new System.Drawing.Point(300, 293);
			this.lblMaxNum.Name = "lblMaxNum";
			this.lblMaxNum.Text = "最高库存";
			// 
			// edtClass
			// 
			this.edtClass.CodeField = "clicode";
			this.edtClass.InfoForm = typeof(AIMS.Info.ClassInfo);
			this.edtClass.Location = new System.Drawing.Point(100, 20);
			this.edtClass.Name = "edtClass";
			this.edtClass.NameField = "cliname";
			this.edtClass.Size = new System.Drawing.Size(180, 22);
			this.edtClass.TabIndex = 0;
			// 
			// edtCode
			// 
			this.edtCode.Location = new System.Drawing.Point(100, 50);
			this.edtCode.Name = "edtCode";
			this.edtCode.Size = new System.Drawing.Size(180, 21);
			this.edtCode.TabIndex = 1;
			// 
			// edtName
			// 
			this.edtName.Location = new System.Drawing.Point(100, 80);
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(180, 21);
			this.edtName.TabIndex = 2;
			// 
			// edtUnit
			// 
			this.edtUnit.Location = new System.Drawing.Point(100, 110);
			this.edtUnit.Name = "edtUnit";
			this.edtUnit.Size = new System.Drawing.Size(180, 21);
			this.edtUnit.TabIndex = 3;
			// 
			// edtSpec
			// 
			this.edtSpec.Location = new System.Drawing.Point(100, 140);
			this.edtSpec.Name = "edtSpec";
			this.edtSpec.Size = new System.Drawing.Size(180, 21);
			this.edtSpec.TabIndex = 4;
			// 
			// edtModel
			// 
			this.edtModel.Location = new System.Drawing.Point(100, 170);
			this.edtModel.Name = "edtModel";
			this.edtModel.Size = new System.Drawing.Size(180, 21);
			this.edtModel.TabIndex = 5;
			// 
			// edtFactory
			// 
			this.edtFactory.Location = new System.Drawing.Point(100, 200);
			this.edtFactory.Name = "edtFactory";
			this.edtFactory.Size = new System.Drawing.Size(180, 21);
			this.edtFactory.TabIndex = 6;
			// 
			// edtBarcode
			// 
			this.edtBarcode.Location = new System.Drawing.Point(100, 230);
			this.edtBarcode.Name = "edtBarcode";
			this.edtBarcode.Size = new System.Drawing.Size(180, 21);
			this.edtBarcode.TabIndex = 7;
			// 
			// edtSpell
			// 
			this.edtSpell.Location = new System.Drawing.Point(100, 260);
			this.edtSpell.Name = "edtSpell";
			this.edtSpell.Size = new System.Drawing.Size(180, 21);
			this.edtSpell.TabIndex = 8;
			// 
			// edtMemo
			// 
			this.edtMemo.Location = new System.Drawing.Point(100, 290);
			this.edtMemo.Name = "edtMemo";
			this.edtMemo.Size = new System.Drawing.Size(180, 21);
			this.edtMemo.TabIndex = 9;
			// 
			// edtSellPrice1
			// 
			this.edtSellPrice1.Location = new System.Drawing.Point(380, 20);
			this.edtSellPrice1.Name = "edtSellPrice1";
			this.edtSellPrice1.Size = new System.Drawing.Size(150, 21);
			this.edtSellPrice1.TabIndex = 10;
			// 
			// edtSellPrice2
			// 
			this.edtSellPrice2.Location = new System.Drawing.Point(380, 50);
			this.edtSellPrice2.Name = "edtSellPrice2";
			this.edtSellPrice2.Size = new System.Drawing.Size(150, 21);
			this.edtSellPrice2.TabIndex = 11;
			// 
			// edtSellPrice3
			// 
			this.edtSellPrice3.Location = new System.Drawing.Point(380, 80);
			this.edtSellPrice3.Name = "edtSellPrice3";
			this.edtSellPrice3.Size = new System.Drawing.Size(150, 21);
			this.edtSellPrice3.TabIndex = 12;
			// 
			// edtMinPrice
			// 
			this.edtMinPrice.Location = new System.Drawing.Point(380, 110);
			this.edtMinPrice.Name = "edtMinPrice";
			this.edtMinPrice.Size = new System.Drawing.Size(150, 21);
			this.edtMinPrice.TabIndex = 13;
			// 
			// edtBuyPrice1
			// 
			this.edtBuyPrice1.Location = new System.Drawing.Point(380, 140);
			this.edtBuyPrice1.Name = "edtBuyPrice1";
			this.edtBuyPrice1.Size = new System.Drawing.Size(150, 21);
			this.edtBuyPrice1.TabIndex = 14;
			// 
			// edtBuyPrice2
			// 
			this.edtBuyPrice2.Location = new System.Drawing.Point(380, 170);
			this.edtBuyPrice2.Name = "edtBuyPrice2";
			this.edtBuyPrice2.Size = new System.Drawing.Size(150, 21);
			this.edtBuyPrice2.TabIndex = 15;
			// 
			// edtBuyPrice3
			// 
			this.edtBuyPrice3.Location = new System.Drawing.Point(380, 200);
			this.edtBuyPrice3.Name = "edtBuyPrice3";
			this.edtBuyPrice3.Size = new System.Drawing.Size(150, 21);
			this.edtBuyPrice3.TabIndex = 16;
			// 
			// edtMaxPrice
			// 
			this.edtMaxPrice.Location = new System.Drawing.Point(380, 230);
			this.edtMaxPrice.Name = "edtMaxPrice";
			this.edtMaxPrice.Size = new System.Drawing.Size(150, 21);
			this.edtMaxPrice.TabIndex = 17;
			// 
			// edtMinNum
			// 
			this.edtMinNum.Location = new System.Drawing.Point(380, 260);
			this.edtMinNum.Name = "edtMinNum";
			this.edtMinNum.Size = new System.Drawing.Size(150, 21);
			this.edtMinNum.TabIndex = 18;
			// 
			// edtMaxNum
			// 
			this.edtMaxNum.Location = new System.Drawing.Point(380, 290);
			this.edtMaxNum.Name = "edtMaxNum";
			this.edtMaxNum.Size = new System.Drawing.Size(150, 21);
			this.edtMaxNum.TabIndex = 19;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(285, 325);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 20;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(370, 325);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(90, 23);
			this.btnNext.TabIndex = 21;
			this.btnNext.Text = "保存并新增";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(470, 325);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "取消";
			// 
			// GoodsInfoAdd
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(560, 365);
			this.Controls.Add(this.lblClass);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.lblSpec);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblFactory);
			this.Controls.Add(this.lblBarcode);
			this.Controls.Add(this.lblSpell);
			this.Controls.Add(this.lblMemo);
			this.Controls.Add(this.lblSellPrice1);
			this.Controls.Add(this.lblSellPrice2);
			this.Controls.Add(this.lblSellPrice3);
			this.Controls.Add(this.lblMinPrice);
			this.Controls.Add(this.lblBuyPrice1);
			this.Controls.Add(this.lblBuyPrice2);
			this.Controls.Add(this.lblBuyPrice3);
			this.Controls.Add(this.lblMaxPrice);
			this.Controls.Add(this.lblMinNum);
			this.Controls.Add(this.lblMaxNum);
			this.Controls.Add(this.edtClass);
			this.Controls.Add(this.edtCode);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.edtUnit);
			this.Controls.Add(this.edtSpec);
			this.Controls.Add(this.edtModel);
			this.Controls.Add(this.edtFactory);
			this.Controls.Add(this.edtBarcode);
			this.Controls.Add(this.edtSpell);
			this.Controls.Add(this.edtMemo);
			this.Controls.Add(this.edtSellPrice1);
			this.Controls.Add(this.edtSellPrice2);
			this.Controls.Add(this.edtSellPrice3);
			this.Controls.Add(this.edtMinPrice);
			this.Controls.Add(this.edtBuyPrice1);
			this.Controls.Add(this.edtBuyPrice2);
			this.Controls.Add(this.edtBuyPrice3);
			this.Controls.Add(this.edtMaxPrice);
			this.Controls.Add(this.edtMinNum);
			this.Controls.Add(this.edtMaxNum);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GoodsInfoAdd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新增商品信息";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private bool Save()
		{
			// The code is checked before the name, so when both are empty only the code message
			// shows. An empty sMsg means no error has been found so far.
			string sMsg=edtCode.Text.Trim().Length==0?"请输入商品编码！":edtName.Text.Trim().Length==0?"请输入商品名称！":"";
			List<ProcParam> paras=new List<ProcParam>();
			paras.Add(new ProcParam("@gdicode",SqlDbType.VarChar,edtCode.Text.Trim()));
			paras.Add(new ProcParam("@gdiname",SqlDbType.VarChar,edtName.Text.Trim()));
			paras.Add(new ProcParam("@gdiclass",SqlDbType.VarChar,edtClass.Code));
			paras.Add(new ProcParam("@gdiunit",SqlDbType.VarChar,edtUnit.Text));
			paras.Add(new ProcParam("@gdispec",SqlDbType.VarChar,edtSpec.Text));
			paras.Add(new ProcParam("@gdimodel",SqlDbType.VarChar,edtModel.Text));
			// The loop stops at the first bad number, and it does not run at all when the code or
			// name is missing.
			for(int i=0;i<edtNums.Length&&sMsg.Length==0;i++)
			{
				// dNum stays 0 for an empty box, and a failed TryParse also sets it to 0. For
				// example, " 12.5 " gives 12.5, while "abc" in the minimum price box yields a
				// message that starts with that box's label text.
				decimal dNum=0;
				if(edtNums[i].Text.Trim().Length>0&&!decimal.TryParse(edtNums[i].Text.Trim(),out dNum))
					sMsg=lblNums[i].Text+"必须是数字！";
				// The parameter is added even after a parse failure; the list is then dropped
				// because Save returns before the call.
				paras.Add(new ProcParam("@"+sNumFields[i],SqlDbType.Decimal,dNum));
			}
			if(sMsg.Length>0)
			{
				XtraMessageBox.Show(sMsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return false;
			}
			paras.Add(new ProcParam("@gdifactory",SqlDbType.VarChar,edtFactory.Text));
			paras.Add(new ProcParam("@gdibarcode",SqlDbType.VarChar,edtBarcode.Text));
			// The spell code is stored in upper case, so "abc" is sent as "ABC".
			paras.Add(new ProcParam("@gdispell",SqlDbType.VarChar,edtSpell.Text.ToUpper()));
			paras.Add(new ProcParam("@gdimemo",SqlDbType.VarChar,edtMemo.Text));
			paras.Add(new ProcParam("@opercode",SqlDbType.VarChar,Global.sOpiCode));
			// SQLProc binds each value by its name, so the order of the list only sets the column
			// order in the generated insert.
			Result result=SQL.SQLProc(sProcName,paras.ToArray());
			if(!result.Ret)
			{
				XtraMessageBox.Show(result.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On failure DialogResult stays unset and the dialog remains open for correction.
			if(Save())
				DialogResult=DialogResult.OK;
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(Save())
				DialogResult=DialogResult.Retry;
		}
	}
}
