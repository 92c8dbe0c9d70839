/*
 * Holds one stored-procedure argument: its name with the leading @, its SQL type and its value.
 */
using System.Data;

namespace AIMS.Public.Data
{
	public class ProcParam
	{
		/// <summary>
		/// 参数名，带 @。
		/// </summary>
		public string Name;
		public SqlDbType Type;
		public object Value;

		public ProcParam(string sName,SqlDbType type,object value)
		{
			Name=sName;
			Type=type;
			Value=value;
		}
	}
}
