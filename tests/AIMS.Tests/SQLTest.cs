/*
 * Checks the SQL helper's result object against the fresh database, covering a failing query, a
 * refused procedure and a reused data set.
 */
using System.Data;
using AIMS.Public.Data;
using NUnit.Framework;

namespace AIMS.Tests
{
	public class SQLTest : ScreenTest
	{
		[Test]
		public void FailedQueryGivesTheDatabaseMessageAndKeepsTheDataSet()
		{
			DataSet ds = new DataSet();
			Result result = SQL.SQLQuery("select * from missing", ref ds);
			Assert.IsFalse(result.Ret);
			Assert.AreEqual("no such table: missing", result.Message);
			// The failed query leaves the passed data set with no tables.
			Assert.AreEqual(0, ds.Tables.Count);
		}

		[Test]
		public void RefusedProcedureGivesOnlyItsMessage()
		{
			Db("insert into classinfo values ('001', '食品', '0', '')");
			// Code "0" has the seeded row as a child, so the delete is refused and only the
			// procedure's message comes back.
			Result result = SQL.SQLProc("sp_classinfo_del", new ProcParam("@clicode", SqlDbType.VarChar, "0"), new ProcParam("@opercode", SqlDbType.VarChar, ""));
			Assert.IsFalse(result.Ret);
			Assert.AreEqual("该类别有下级类别，不能删除！", result.Message);
		}

		[Test]
		public void QueryTwiceOnOneDataSetLeavesOnlyTheSecondResult()
		{
			DataSet ds = new DataSet();
			SQL.SQLQuery("select * from classinfo", ref ds);
			Assert.IsTrue(SQL.SQLQuery("select sbiname from subjectinfo", ref ds).Ret);
			// The second query replaces the first one's table instead of adding beside it.
			Assert.AreEqual(1, ds.Tables.Count);
			Assert.AreEqual("所有科目", ds.Tables[0].Rows[0]["sbiname"]);
		}
	}
}
