// Stand-in for DevExpress: the nodes of a TreeList; clearing them leaves no node focused.
namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNodes
	{
		private readonly TreeList treeList;

		internal TreeListNodes(TreeList treeList)
		{
			this.treeList = treeList;
		}

		public void Clear()
		{
			treeList.ClearNodes();
		}
	}
}
