// Stand-in for DevExpress: the settings of a ButtonEdit: its buttons and their click.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemButtonEdit : RepositoryItem
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public string NullValuePrompt { get; set; }

		public event ButtonPressedEventHandler ButtonClick;

		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (ButtonClick != null)
				ButtonClick(sender, e);
		}
	}
}
