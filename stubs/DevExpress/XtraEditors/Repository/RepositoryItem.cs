// Stand-in for DevExpress: the settings of an editor.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : ISupportInitialize
	{
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
