// Stand-in for DevExpress: PanelControl is a Panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
