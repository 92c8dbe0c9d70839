// Stand-in for DevExpress: SplitterControl is a Splitter.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class SplitterControl : Splitter
	{
	}
}
