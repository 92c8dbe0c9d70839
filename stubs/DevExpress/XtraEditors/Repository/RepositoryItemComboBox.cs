// Stand-in for DevExpress: the settings of a ComboBoxEdit: its items.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemComboBox : RepositoryItem
	{
		public RepositoryItemComboBox(ComboBox.ObjectCollection items)
		{
			Items = items;
		}

		public ComboBox.ObjectCollection Items { get; }
	}
}
