namespace AIMS.Public.Data
{
	public class Result
	{
		/// <summary>
		/// 成功为 true。
		/// </summary>
		public bool Ret;
		/// <summary>
		/// 失败时数据库给出的消息。
		/// </summary>
		public string Message="";
	}
}
