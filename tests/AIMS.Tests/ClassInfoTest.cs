/*
 * Drives the category screen through its tree, grid and dialogs against the fresh database. Before
 * every test three categories are seeded: two at the top level and one child under the first. Each
 * test opens the form and registers handlers for the modal dialogs and message boxes it expects
 * before pressing the button that opens them. It then checks the tree text, the grid columns or
 * the stored rows.
 */
using System.Windows.Forms;
using AIMS.Info;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using NUnit.Framework;

namespace AIMS.Tests
{
	public class ClassInfoTest : ScreenTest
	{
		[SetUp]
		public void Categories()
		{
			// Parent '0' puts a row at the top level, and '00101' nests under '001', which gives
			// the tree its one child node.
			Db("insert into classinfo values ('001', '食品', '0', ''); insert into classinfo values ('002', '饮料', '0', '');" +
				"insert into classinfo values ('00101', '糖果', '001', '')");
		}

		[Test]
		public void TreeNestsTheCategoriesUnderTheRoot()
		{
			Assert.AreEqual("所有分类(食品(糖果),饮料)", Tree(Open<ClassInfo>()));
		}

		[Test]
		public void FocusedCategoryListsItselfAndItsChildren()
		{
			ClassInfo frm = Open<ClassInfo>();
			// With no tree node focused, the grid holds the top-level rows; focusing 001 switches
			// it to that category and its child.
			CollectionAssert.AreEqual(new[] { "食品", "饮料" }, Column(frm, "cliname"));
			Focus(frm, "clicode", "001");
			CollectionAssert.AreEqual(new[] { "食品", "糖果" }, Column(frm, "cliname"));
			CollectionAssert.AreEqual(new[] { "所有分类", "食品" }, Column(frm, "parentname"));
		}

		[Test]
		public void SaveAndAddAgainAddsUnderTheParentPickedInTheDialog()
		{
			ClassInfo frm = Open<ClassInfo>();
			// The handler must be registered before the button is pressed, because the dialog
			// opens modally and Press does not return until it closes. Each inner Answer is
			// likewise registered before the press that opens its form.
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtName").Text = "日用品";
				Answer(next =>
				{
					Answer(picker =>
					{
						Select(picker, "cliname", "日用品");
						Press(picker, "确定");
					});
					Press(next, "...");
					Find<TextEdit>(next, "edtName").Text = "牙刷";
					Press(next, "确定");
				});
				// Saving here opens a second dialog, and that dialog's picker button chooses the
				// category just saved as the parent.
				Press(dlg, "保存并新增");
			});
			Press(frm, "新增");
			Assert.AreEqual("所有分类(食品(糖果),饮料,日用品(牙刷))", Tree(frm));
			// Top-level codes 001 and 002 already exist, so the new top-level category gets 003
			// and its first child gets 00301.
			Assert.AreEqual("00301", DbValue("select clicode from classinfo where cliname = '牙刷'"));
		}

		[Test]
		public void FirstCategoryOfAnEmptyTableIsAddedAfterACancel()
		{
			Db("delete from classinfo");
			ClassInfo frm = Open<ClassInfo>();
			// The first dialog is cancelled, and a second add must still work afterwards.
			Answer(dlg => Press(dlg, "取消"));
			Press(frm, "新增");
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtName").Text = "食品";
				Press(dlg, "确定");
			});
			Press(frm, "新增");
			Assert.AreEqual("食品", Tree(frm));
			// In an empty table codes start at two digits, so the first row is 01.
			Assert.AreEqual("01", DbValue("select clicode from classinfo"));
		}

		[Test]
		public void DoubleClickModifiesTheRowAndLeavesTheButtons()
		{
			ClassInfo frm = Open<ClassInfo>();
			Select(frm, "cliname", "饮料");
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtName").Text = "酒水";
				Press(dlg, "确定");
			});
			DoubleClick(Find<GridControl>(frm, "gc"));
			CollectionAssert.AreEqual(new[] { "食品", "酒水" }, Column(frm, "cliname"));
			// The bottom panel is expected to keep its height of 38 after a modify made through a
			// double click.
			Assert.AreEqual(38, Find<PanelControl>(frm, "pnlBottom").Height);
		}

		[Test]
		public void DeleteRemovesALeafFromTreeAndGrid()
		{
			ClassInfo frm = Open<ClassInfo>();
			Select(frm, "cliname", "饮料");
			AnswerBox(DialogResult.Yes);
			Press(frm, "删除");
			Assert.AreEqual("所有分类(食品(糖果))", Tree(frm));
			CollectionAssert.AreEqual(new[] { "食品" }, Column(frm, "cliname"));
		}

		[Test]
		public void EmptyNameIsRefusedAndTheDialogStaysOpen()
		{
			ClassInfo frm = Open<ClassInfo>();
			string text = null;
			bool open = false;
			Answer(dlg =>
			{
				AnswerBox(DialogResult.OK, t => text = t);
				Press(dlg, "确定");
				// This is read before cancel is pressed, to show that the refusal left the dialog
				// open.
				open = dlg.Visible;
				Press(dlg, "取消");
			});
			Press(frm, "新增");
			Assert.AreEqual("请输入类别名称！", text);
			Assert.IsTrue(open);
			// SQLite returns the count as Int64. The fresh database adds one row to the three
			// seeded, so 4 means nothing was saved.
			Assert.AreEqual(4L, DbValue("select count(*) from classinfo"));
		}

		[Test]
		public void DeleteIsRefusedWhileTheCategoryHasSubCategoriesOrGoods()
		{
			// This gives 饮料 a goods row while 食品 already has a child, so each delete meets a
			// different refusal.
			Db("insert into goodsinfo (gdicode, gdiname, gdiclass) values ('G1', '可乐', '002')");
			ClassInfo frm = Open<ClassInfo>();
			string text = null;
			foreach (string name in new[] { "食品", "饮料" })
			{
				Select(frm, "cliname", name);
				// The handler first registers another one for the refusal message that follows,
				// then answers the confirm box with Yes. The refusal texts are appended in loop
				// order.
				Answer(box =>
				{
					AnswerBox(DialogResult.OK, t => text += t);
					box.DialogResult = DialogResult.Yes;
				});
				Press(frm, "删除");
			}
			Assert.AreEqual("该类别有下级类别，不能删除！该类别下有商品，不能删除！", text);
			Assert.AreEqual("所有分类(食品(糖果),饮料)", Tree(frm));
		}
	}
}
