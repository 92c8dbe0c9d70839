// Stand-in for DevExpress: the buttons of a ButtonEdit; the edit shows each one as it is added.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
	public class EditorButtonCollection : Collection<EditorButton>
	{
		internal event Action<EditorButton> Added;

		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton button in buttons)
				Add(button);
		}

		protected override void InsertItem(int index, EditorButton item)
		{
			base.InsertItem(index, item);
			if (Added != null)
				Added(item);
		}
	}
}
