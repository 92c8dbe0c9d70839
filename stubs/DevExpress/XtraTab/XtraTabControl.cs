// Stand-in for DevExpress: XtraTabControl is a TabControl.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl
	{
	}
}
