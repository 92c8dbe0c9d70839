// Stand-in for DevExpress: a key that presses an EditorButton.
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public class KeyShortcut
	{
		public KeyShortcut(Keys key)
		{
			Key = key;
		}

		public Keys Key { get; }
	}
}
