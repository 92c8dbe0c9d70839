// Stand-in for DevExpress: a view of a GridControl.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
