/*
 * Starts the program with one AIMS.Info window picked by the first argument. An unknown name
 * throws before any window opens.
 */
using System;
using System.Windows.Forms;

namespace AIMS
{
	public class Program
	{
		/// <summary>
		/// 打开第一个参数所指的窗口（ClassInfo、GoodsInfo 或 SubjectInfo），缺省为 GoodsInfo。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string sName=args.Length>0?args[0]:"GoodsInfo";
			Application.Run((Form)Activator.CreateInstance(Type.GetType("AIMS.Info."+sName,true)));
		}
	}
}
