/*
 * Reuses the add dialog to edit one category row. The base constructor builds the controls; this
 * class then fills them from the row and swaps the procedure and key.
 */
using System;
using System.Data;
using AIMS.Public.Data;

namespace AIMS.Info
{
	/// <summary>
	/// 修改商品类别。上级类别不可改，因为类别编号由它生成。
	/// </summary>
	public class ClassInfoMod : ClassInfoAdd
	{
		private string sCode;

		public ClassInfoMod(DataRow row) : base(row["cliparent"].ToString(),row["parentname"].ToString())
		{
			sCode=row["clicode"].ToString();
			edtName.Text=row["cliname"].ToString();
			edtMemo.Text=row["climemo"].ToString();
			edtParent.Enabled=false;
			btnNext.Visible=false;
			sProcName="sp_classinfo_mod";
			Text="修改商品类别";
		}

		protected override ProcParam KeyParam()
		{
			return new ProcParam("@clicode",SqlDbType.VarChar,sCode);
		}
	}
}
