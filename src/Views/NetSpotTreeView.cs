using System.Windows.Forms;

namespace NetSpot
{
	/// <summary>
	/// A TreeView that can check a node as the user would (AfterCheck reports ByMouse, so handlers
	/// that act on user checks only take it) and tells which scroll bars it shows.
	/// </summary>
	public class NetSpotTreeView : TreeView
	{
		/// <summary>
		/// Checks the node as a click on its check box would.
		/// </summary>
		public void PerformCheck(TreeNode node)
		{
			m_CheckedNode = node;
			try
			{
				node.Checked = true;
			}
			finally
			{
				m_CheckedNode = null;
			}
		}

		/// <summary>
		/// Vertical when the expanded nodes don't all fit in the view; horizontal bars are not
		/// reported.
		/// </summary>
		public ScrollBars VisibleScrollbars
		{
			get
			{
				return CountVisible(Nodes) > VisibleCount ? ScrollBars.Vertical : ScrollBars.None;
			}
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			if (e.Node == m_CheckedNode && e.Action == TreeViewAction.Unknown)
			{
				m_CheckedNode = null;
				e = new TreeViewEventArgs(e.Node, TreeViewAction.ByMouse);
			}
			base.OnAfterCheck(e);
		}

		private static int CountVisible(TreeNodeCollection nodes)
		{
			var count = 0;
			foreach (TreeNode node in nodes)
			{
				count += 1 + (node.IsExpanded ? CountVisible(node.Nodes) : 0);
			}
			return count;
		}

		private TreeNode m_CheckedNode;
	}
}
