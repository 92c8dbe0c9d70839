// Stand-in for DevExpress: TreeList is a TreeView whose nodes hold a value for each column.
// As in DevExpress, a node appended while none is focused becomes the focused node, and
// FocusedNodeChanged is raised whenever the focused node changes, also before the window shows.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class TreeList : TreeView, ISupportInitialize
	{
		// Every node in the order appended: a node's id is its index here.
		private readonly List<TreeListNode> appended = new List<TreeListNode>();
		private TreeListNode focusedNode;

		public TreeList()
		{
			Nodes = new TreeListNodes(this);
			HideSelection = false;
		}

		public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
		public new TreeListNodes Nodes { get; }
		public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
		public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
		public OptionsView OptionsView { get; } = new OptionsView();

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		public TreeListNode FocusedNode
		{
			get { return focusedNode; }
			private set
			{
				if (focusedNode == value)
					return;
				focusedNode = value;
				SelectedNode = value;
				if (FocusedNodeChanged != null)
					FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(value));
			}
		}

		public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode)
		{
			TreeListNode node = new TreeListNode(this, nodeData);
			TreeListColumn first = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
			node.Text = System.Convert.ToString(nodeData[first == null ? 0 : Columns.IndexOf(first)]);
			(parentNode == null ? base.Nodes : parentNode.Nodes).Add(node);
			appended.Add(node);
			if (focusedNode == null)
				FocusedNode = node;
			return node;
		}

		public TreeListNode AppendNode(object[] nodeData, int parentNodeId)
		{
			return AppendNode(nodeData, parentNodeId < 0 ? null : appended[parentNodeId]);
		}

		public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
		{
			return appended.FirstOrDefault(n => Equals(n.GetValue(fieldName), cellValue));
		}

		public void BeginUnboundLoad()
		{
			BeginUpdate();
		}

		public void EndUnboundLoad()
		{
			EndUpdate();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void ClearNodes()
		{
			base.Nodes.Clear();
			appended.Clear();
			FocusedNode = null;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			FocusedNode = (TreeListNode)e.Node;
		}
	}
}
