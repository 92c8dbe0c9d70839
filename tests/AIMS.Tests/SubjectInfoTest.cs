/*
 * Drives the subject screen against the fresh database. Each test seeds two top-level subjects,
 * one debit and one credit, and a debit child under the first. Tests add, modify and delete
 * through dialogs answered by handlers registered before each press. They check the tree, the
 * grid's columns and the stored code and direction.
 */
using System.Windows.Forms;
using AIMS.Info;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using NUnit.Framework;

namespace AIMS.Tests
{
	public class SubjectInfoTest : ScreenTest
	{
		[SetUp]
		public void Subjects()
		{
			// D and C are the stored directions, which the grid shows as words.
			Db("insert into subjectinfo values ('001', '1001', '现金', '0', 'D', ''); insert into subjectinfo values ('002', '2001', '短期借款', '0', 'C', '');" +
				"insert into subjectinfo values ('00101', '100101', '人民币', '001', 'D', '')");
		}

		[Test]
		public void TreeNestsTheSubjectsUnderTheRoot()
		{
			Assert.AreEqual("所有科目(现金(人民币),短期借款)", Tree(Open<SubjectInfo>()));
		}

		[Test]
		public void GridShowsTheDirectionInWords()
		{
			SubjectInfo frm = Open<SubjectInfo>();
			CollectionAssert.AreEqual(new[] { "1001", "2001" }, Column(frm, "sbiusercode"));
			// D shows as 借方 and C as 贷方.
			CollectionAssert.AreEqual(new[] { "借方", "贷方" }, Column(frm, "directname"));
			Focus(frm, "sbicode", "001");
			CollectionAssert.AreEqual(new[] { "所有科目", "现金" }, Column(frm, "parentname"));
		}

		[Test]
		public void AddSavesUnderTheFocusedSubjectWithItsDirection()
		{
			SubjectInfo frm = Open<SubjectInfo>();
			Focus(frm, "sbicode", "002");
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtUserCode").Text = "200101";
				Find<TextEdit>(dlg, "edtName").Text = "银行借款";
				// Index 1 of the direction combo is stored as C.
				Find<ComboBoxEdit>(dlg, "cmbDirect").SelectedIndex = 1;
				Press(dlg, "确定");
			});
			Press(frm, "新增");
			Assert.AreEqual("所有科目(现金(人民币),短期借款(银行借款))", Tree(frm));
			// The first child of 002 gets code 00201.
			Assert.AreEqual("C", DbValue("select sbidirect from subjectinfo where sbicode = '00201'"));
		}

		[Test]
		public void FirstSubjectOfAnEmptyTableIsAddedAfterACancel()
		{
			Db("delete from subjectinfo");
			SubjectInfo frm = Open<SubjectInfo>();
			// Cancelling the first dialog must not stop a later add from working; in an empty
			// table codes start at 01.
			Answer(dlg => Press(dlg, "取消"));
			Press(frm, "新增");
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtUserCode").Text = "1001";
				Find<TextEdit>(dlg, "edtName").Text = "现金";
				Press(dlg, "确定");
			});
			Press(frm, "新增");
			Assert.AreEqual("现金", Tree(frm));
			Assert.AreEqual("01", DbValue("select sbicode from subjectinfo"));
		}

		[Test]
		public void ModifyChangesTheDirection()
		{
			SubjectInfo frm = Open<SubjectInfo>();
			Select(frm, "sbiname", "现金");
			Answer(dlg =>
			{
				Find<ComboBoxEdit>(dlg, "cmbDirect").SelectedIndex = 1;
				Press(dlg, "确定");
			});
			Press(frm, "修改");
			// After 现金 is changed to credit, both top-level rows show credit, since 短期借款 was
			// already C.
			CollectionAssert.AreEqual(new[] { "贷方", "贷方" }, Column(frm, "directname"));
		}

		[Test]
		public void DeleteRemovesALeafFromGridAndTree()
		{
			SubjectInfo frm = Open<SubjectInfo>();
			Select(frm, "sbiname", "短期借款");
			AnswerBox(DialogResult.Yes);
			Press(frm, "删除");
			CollectionAssert.AreEqual(new[] { "1001" }, Column(frm, "sbiusercode"));
			Assert.AreEqual("所有科目(现金(人民币))", Tree(frm));
		}

		[Test]
		public void EmptyCodeAndDeleteOfAParentAreRefused()
		{
			SubjectInfo frm = Open<SubjectInfo>();
			string text = null;
			Answer(dlg =>
			{
				Find<TextEdit>(dlg, "edtName").Text = "银行存款";
				// The missing user code is refused while the dialog stays open, and cancel then
				// closes it.
				AnswerBox(DialogResult.OK, t => text = t);
				Press(dlg, "确定");
				Press(dlg, "取消");
			});
			Press(frm, "新增");
			Select(frm, "sbiname", "现金");
			// The handler for the refusal is registered before the confirm box gets Yes, since 现金
			// has a child and its delete is refused.
			Answer(box =>
			{
				AnswerBox(DialogResult.OK, t => text += t);
				box.DialogResult = DialogResult.Yes;
			});
			Press(frm, "删除");
			Assert.AreEqual("请输入科目编号！该科目有下级科目，不能删除！", text);
			// Three seeded rows plus one from the fresh database remain, so neither the add nor
			// the delete changed the table.
			Assert.AreEqual(4L, DbValue("select count(*) from subjectinfo"));
		}
	}
}
