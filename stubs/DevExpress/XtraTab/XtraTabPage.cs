// Stand-in for DevExpress: XtraTabPage is a TabPage.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage
	{
	}
}
