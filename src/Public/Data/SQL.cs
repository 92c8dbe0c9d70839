/*
 * Runs every database call on SQLite, opening a new connection from the ConnectionString app
 * setting for each call. Both public methods turn any exception into a Result whose Ret stays
 * false and whose Message comes from DbMessage. Callers therefore check Ret instead of catching
 * exceptions.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;

namespace AIMS.Public.Data
{
	/// <summary>
	/// 数据库访问。数据库是 SQLite（db/aims.sql），连接串取自设置 ConnectionString。
	/// </summary>
	public class SQL
	{
		/// <summary>
		/// 执行查询，结果放入新的 ds。
		/// </summary>
		public static Result SQLQuery(string sSql,ref DataSet ds)
		{
			Result result=new Result();
			try
			{
				using(SqliteConnection conn=new SqliteConnection(ConfigurationManager.AppSettings["ConnectionString"]))
				{
					DataSet dsNew=new DataSet();
					new SqliteDataAdapter(sSql,conn).Fill(dsNew);
					// ds is replaced only after Fill succeeds; on error the caller keeps its old
					// DataSet.
					ds=dsNew;
				}
				result.Ret=true;
			}
			catch(Exception ex)
			{
				result.Message=DbMessage(ex);
			}
			return result;
		}

		/// <summary>
		/// 执行存储过程：过程是同名视图，其 INSTEAD OF INSERT 触发器是过程体，每个参数是视图的一列。
		/// </summary>
		public static Result SQLProc(string sProcName,params ProcParam[] paras)
		{
			Result result=new Result();
			// For example, @cliname and @climemo with sp_classinfo_add give: insert into
			// sp_classinfo_add(cliname,climemo) values(@cliname,@climemo).
			string sSql="insert into "+sProcName+"("+string.Join(",",paras.Select(p=>p.Name.Substring(1)))+") values("+string.Join(",",paras.Select(p=>p.Name))+")";
			try
			{
				using(SqliteConnection conn=new SqliteConnection(ConfigurationManager.AppSettings["ConnectionString"]))
				{
					conn.Open();
					SqliteCommand cmd=new SqliteCommand(sSql,conn);
					foreach(ProcParam para in paras)
						cmd.Parameters.AddWithValue(para.Name,para.Value);
					cmd.ExecuteNonQuery();
				}
				result.Ret=true;
			}
			catch(Exception ex)
			{
				result.Message=DbMessage(ex);
			}
			return result;
		}

		// Mono.Data.Sqlite puts the database's own message, such as the text of raise(), on the last line.
		private static string DbMessage(Exception ex)
		{
			string[] lines=ex.Message.Split(new char[]{'\r','\n'},StringSplitOptions.RemoveEmptyEntries);
			// An empty message, or one made only of line breaks, falls back to the exception's
			// type name.
			return lines.Length==0?ex.GetType().Name:lines[lines.Length-1];
		}
	}
}
