/*
 * Turns the add form into an editor for one product row. It fills every editor from the row's
 * columns, locks the code, hides save-and-new and switches to the modify procedure, while Save in
 * the base class stays unchanged.
 */
using System;
using System.Data;

namespace AIMS.Info
{
	/// <summary>
	/// 修改商品信息。商品编码不可改，商品类别可改。
	/// </summary>
	public class GoodsInfoMod : GoodsInfoAdd
	{
		public GoodsInfoMod(DataRow row) : base(row["gdiclass"].ToString(),row["cliname"].ToString(),false)
		{
			edtCode.Text=row["gdicode"].ToString();
			edtCode.Enabled=false;
			edtName.Text=row["gdiname"].ToString();
			edtUnit.Text=row["gdiunit"].ToString();
			edtSpec.Text=row["gdispec"].ToString();
			edtModel.Text=row["gdimodel"].ToString();
			for(int i=0;i<edtNums.Length;i++)
				edtNums[i].Text=row[sNumFields[i]].ToString();
			edtFactory.Text=row["gdifactory"].ToString();
			edtBarcode.Text=row["gdibarcode"].ToString();
			edtSpell.Text=row["gdispell"].ToString();
			edtMemo.Text=row["gdimemo"].ToString();
			btnNext.Visible=false;
			sProcName="sp_goodsinfo_mod";
			Text="修改商品信息";
		}
	}
}
