// Stand-in for DevExpress: TextEdit is a TextBox.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class TextEdit : TextBox
	{
	}
}
