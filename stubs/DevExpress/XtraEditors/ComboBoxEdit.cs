// Stand-in for DevExpress: ComboBoxEdit is a drop-down list whose Properties.Items are its items.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class ComboBoxEdit : ComboBox
	{
		public ComboBoxEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			Properties = new RepositoryItemComboBox(Items);
		}

		public RepositoryItemComboBox Properties { get; }
	}
}
