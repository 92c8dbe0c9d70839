/*
 * Drives the goods screen, where a category tree filters the goods grid, a query box narrows it
 * further, and add, modify and delete go through a dialog. Before each test three categories and
 * two goods are seeded: one goods row in 001 and one in its child 00101. This lets filtering by a
 * parent be told apart from filtering by a leaf. Dialogs and message boxes are answered by
 * handlers registered before the press that opens them.
 */
using System.Windows.Forms;
using AIMS.Info;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using NUnit.Framework;

namespace AIMS.Tests
{
	public class GoodsInfoTest : ScreenTest
	{
		[SetUp]
		public void Goods()
		{
			Db("insert into classinfo values ('001', '食品', '0', ''); insert into classinfo values ('00101', '糖果', '001', '');" +
				"insert into classinfo values ('002', '饮料', '0', '');" +
				"insert into goodsinfo (gdicode, gdiname, gdiclass, gdispell, gdisellprice1) values ('G1', '饼干', '001', 'BG', 3);" +
				"insert into goodsinfo (gdicode, gdiname, gdiclass, gdispell, gdisellprice1) values ('G2', '水果糖', '00101', 'SGT', 12.5)");
		}

		[Test]
		public void CategoryListsTheGoodsOfItsSubCategoriesToo()
		{
			GoodsInfo frm = Open<GoodsInfo>();
			Focus(frm, "clicode", "001");
			// Focusing 001 lists G2 as well, since its category 00101 sits under 001; focusing the
			// leaf lists only G2.
			CollectionAssert.AreEqual(new[] { "G1", "G2" }, Column(frm, "gdicode"));
			Focus(frm, "clicode", "00101");
			CollectionAssert.AreEqual(new[] { "G2" }, Column(frm, "gdicode"));
		}

		[Test]
		public void QueryTextNarrowsTheListAndClearBringsItBack()
		{
			GoodsInfo frm = Open<GoodsInfo>();
			// The lower-case text still matches G2's spell code SGT and does not match G1's BG.
			Find<ButtonEdit>(frm, "edtQuery").Text = "sg";
			CollectionAssert.AreEqual(new[] { "G2" }, Column(frm, "gdicode"));
			Press(frm, "清除");
			CollectionAssert.AreEqual(new[] { "G1", "G2" }, Column(frm, "gdicode"));
		}

		[Test]
		public void AddListsTheNewGoodsUnderItsCategory()
		{
			GoodsInfo frm = Open<GoodsInfo>();
			// The new goods takes the focused category, which the cliname column shows after
			// saving.
			Focus(frm, "clicode", "002");
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtCode").Text = "G3";
				Find<TextEdit>(dlg, "edtName").Text = "可乐";
				Find<TextEdit>(dlg, "edtSellPrice1").Text = "2.5";
				Press(dlg, "确定");
			});
			Press(frm, "新增");
			CollectionAssert.AreEqual(new[] { "可乐" }, Column(frm, "gdiname"));
			CollectionAssert.AreEqual(new[] { "饮料" }, Column(frm, "cliname"));
			// The price text 2.5 is stored as a number and read back as a double.
			Assert.AreEqual(2.5, DbValue("select gdisellprice1 from goodsinfo where gdicode = 'G3'"));
		}

		[Test]
		public void AddAndQueryTextDoNothingWithoutCategories()
		{
			Db("delete from classinfo");
			GoodsInfo frm = Open<GoodsInfo>();
			// With no categories there is nothing to add under or filter; both actions are only
			// checked not to throw.
			Assert.DoesNotThrow(() =>
			{
				Press(frm, "新增");
				Find<ButtonEdit>(frm, "edtQuery").Text = "sg";
			});
		}

		[Test]
		public void ModifyChangesThePriceAndMovesTheGoods()
		{
			GoodsInfo frm = Open<GoodsInfo>();
			Select(frm, "gdicode", "G1");
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtSellPrice1").Text = "4";
				Answer(picker =>
				{
					// Inside the picker, parent 001 is focused first so that its child 糖果 appears
					// in the picker's grid.
					Focus(picker, "clicode", "001");
					Select(picker, "cliname", "糖果");
					Press(picker, "确定");
				});
				Press(dlg, "...");
				Press(dlg, "确定");
			});
			DoubleClick(Find<GridControl>(frm, "gc"));
			// Both rows now show 糖果, because G1 moved there and G2 was already in it.
			CollectionAssert.AreEqual(new[] { "糖果", "糖果" }, Column(frm, "cliname"));
			CollectionAssert.AreEqual(new[] { "4", "12.5" }, Column(frm, "gdisellprice1"));
		}

		[Test]
		public void DeleteRemovesTheGoodsFromTheList()
		{
			GoodsInfo frm = Open<GoodsInfo>();
			Select(frm, "gdicode", "G2");
			AnswerBox(DialogResult.Yes);
			Press(frm, "删除");
			CollectionAssert.AreEqual(new[] { "G1" }, Column(frm, "gdicode"));
		}

		[Test]
		public void UsedCodeEmptyNameAndANonNumberPriceAreRefused()
		{
			GoodsInfo frm = Open<GoodsInfo>();
			string text = "";
			Answer(dlg =>
			{
				// Each triple fills code, name and minimum price with one fault per attempt: a
				// code already in use, an empty name, then a price that is not a number.
				foreach (string[] boxes in new[] { new[] { "G1", "饼干", "" }, new[] { "G3", "", "" }, new[] { "G3", "可乐", "abc" } })
				{
					Find<TextEdit>(dlg, "edtCode").Text = boxes[0];
					Find<TextEdit>(dlg, "edtName").Text = boxes[1];
					Find<TextEdit>(dlg, "edtMinPrice").Text = boxes[2];
					// A new handler is registered for each attempt, because a handler disposes its
					// timer after answering one form.
					AnswerBox(DialogResult.OK, t => text += t);
					Press(dlg, "确定");
				}
				Press(dlg, "取消");
			});
			Press(frm, "新增");
			Assert.AreEqual("商品编码已存在！请输入商品名称！最低售价必须是数字！", text);
			// Only the two seeded goods remain, so none of the three attempts was saved.
			Assert.AreEqual(2L, DbValue("select count(*) from goodsinfo"));
		}
	}
}
