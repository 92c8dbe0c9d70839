/*
 * Reuses the add dialog to edit a subject from a data row: it fills the fields, locks the parent,
 * hides save-and-new, and saves through the modify procedure keyed by the subject's code.
 */
using System;
using System.Data;
using AIMS.Public.Data;

namespace AIMS.Info
{
	/// <summary>
	/// 修改会计科目。上级科目不可改，因为内部编号由它生成。
	/// </summary>
	public class SubjectInfoMod : SubjectInfoAdd
	{
		private string sCode;

		public SubjectInfoMod(DataRow row) : base(row["sbiparent"].ToString(),row["parentname"].ToString())
		{
			sCode=row["sbicode"].ToString();
			edtUserCode.Text=row["sbiusercode"].ToString();
			edtName.Text=row["sbiname"].ToString();
			// An unknown stored direction makes IndexOf return -1, and Math.Max turns that into 0,
			// so 借方 is shown.
			cmbDirect.SelectedIndex=Math.Max(0,Array.IndexOf(sDirects,row["sbidirect"].ToString()));
			edtMemo.Text=row["sbimemo"].ToString();
			edtParent.Enabled=false;
			btnNext.Visible=false;
			sProcName="sp_subjectinfo_mod";
			Text="修改会计科目";
		}

		protected override ProcParam KeyParam()
		{
			return new ProcParam("@sbicode",SqlDbType.VarChar,sCode);
		}
	}
}
