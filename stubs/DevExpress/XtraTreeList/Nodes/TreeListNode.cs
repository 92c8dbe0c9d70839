// Stand-in for DevExpress: a node of a TreeList, holding one value for each of its columns.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode : TreeNode
	{
		private readonly TreeList treeList;
		private readonly object[] values;

		internal TreeListNode(TreeList treeList, object[] values)
		{
			this.treeList = treeList;
			this.values = values;
		}

		public object GetValue(string fieldName)
		{
			int index = treeList.Columns.FindIndex(c => c.FieldName == fieldName);
			return index < 0 ? null : values[index];
		}
	}
}
