// Stand-in for DevExpress: the node a TreeList focuses, null when none.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class FocusedNodeChangedEventArgs : EventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode node)
		{
			Node = node;
		}

		public TreeListNode Node { get; }
	}
}
