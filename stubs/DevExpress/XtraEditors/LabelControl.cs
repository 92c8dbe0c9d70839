// Stand-in for DevExpress: LabelControl is a Label that fits its text.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class LabelControl : Label
	{
		public LabelControl()
		{
			AutoSize = true;
		}
	}
}
