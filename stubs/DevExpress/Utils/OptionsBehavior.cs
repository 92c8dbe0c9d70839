// Stand-in for DevExpress: the behaviour options of a TreeList or GridView.
namespace DevExpress.Utils
{
	public class OptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
	}
}
