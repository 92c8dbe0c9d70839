using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using NUnit.Framework;

namespace AIMS.Tests
{
	// A fresh database from db/aims.sql for every test, and the ways a user works the forms.
	[Apartment(System.Threading.ApartmentState.STA)]
	public abstract class ScreenTest
	{
		[SetUp]
		public void MakeDatabase()
		{
			Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
			Db(File.ReadAllText("aims.sql"));
		}

		[TearDown]
		public void CloseForms()
		{
			foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
				frm.Dispose();
		}

		protected static void Db(string sql)
		{
			using (SqliteConnection conn = new SqliteConnection("Data Source=test.db"))
			{
				conn.Open();
				new SqliteCommand(sql, conn).ExecuteNonQuery();
			}
		}

		protected static object DbValue(string sql)
		{
			using (SqliteConnection conn = new SqliteConnection("Data Source=test.db"))
			{
				conn.Open();
				return new SqliteCommand(sql, conn).ExecuteScalar();
			}
		}

		protected static T Open<T>() where T : Form, new()
		{
			T frm = new T();
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		protected static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		// Clicks the visible button with this text.
		protected static void Press(Control parent, string text)
		{
			Buttons(parent).Single(b => b.Text == text && b.Visible).PerformClick();
		}

		private static Button[] Buttons(Control parent)
		{
			return parent.Controls.OfType<Button>().Concat(parent.Controls.Cast<Control>().SelectMany(Buttons)).ToArray();
		}

		protected static void DoubleClick(Control control)
		{
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		// Answers the next form that opens (a dialog or a message box) from a timer, since it opens modally.
		protected static void Answer(Action<Form> act)
		{
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && f.Visible);
				if (frm == null)
					return;
				timer.Dispose();
				act(frm);
			};
			timer.Start();
		}

		// Answers the next message box with this button, handing on its text (Mono's MessageBox keeps it in msgbox_text).
		protected static void AnswerBox(DialogResult result, Action<string> text = null)
		{
			Answer(box =>
			{
				if (text != null)
					text((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
				box.DialogResult = result;
			});
		}

		// The tree's node texts, children in brackets: "所有分类(食品(糖果),饮料)".
		protected static string Tree(Form frm)
		{
			return Tree(((TreeView)Find<TreeList>(frm, "tl")).Nodes);
		}

		private static string Tree(TreeNodeCollection nodes)
		{
			return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Tree(n.Nodes) + ")" : "")));
		}

		// Clicks the tree node whose field has this value.
		protected static void Focus(Form frm, string field, string value)
		{
			TreeList tl = Find<TreeList>(frm, "tl");
			tl.SelectedNode = tl.FindNodeByFieldValue(field, value);
		}

		// The grid's rows, as this field's values.
		protected static string[] Column(Form frm, string field)
		{
			return Rows(frm).Select(r => ((DataRowView)r.DataBoundItem)[field].ToString()).ToArray();
		}

		// Clicks the grid row whose field has this value.
		protected static void Select(Form frm, string field, string value)
		{
			Find<GridControl>(frm, "gc").CurrentCell = Rows(frm).Single(r => ((DataRowView)r.DataBoundItem)[field].ToString() == value).Cells[0];
		}

		private static DataGridViewRow[] Rows(Form frm)
		{
			return Find<GridControl>(frm, "gc").Rows.Cast<DataGridViewRow>().ToArray();
		}
	}
}
