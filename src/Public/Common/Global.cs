namespace AIMS.Public.Common
{
	public class Global
	{
		/// <summary>
		/// 操作员编码，传给每个存储过程。
		/// </summary>
		public static string sOpiCode="";
	}
}
