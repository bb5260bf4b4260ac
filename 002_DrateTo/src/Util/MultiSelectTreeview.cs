using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Tree view whose nodes can be multi-selected: Ctrl+click adds or removes a node, Shift+click
    /// selects the siblings from the last clicked node to this one, a plain click or keyboard
    /// move selects one node. SelectedNode stays the node last clicked.
    /// </summary>
    public class MultiSelectTreeview : TreeView
    {
        private List<TreeNode> selectedNodes = new List<TreeNode>();
        private TreeNode anchorNode = null;

        /// <summary>
        /// The selected nodes in selection order; setting null clears the selection.
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get { return selectedNodes; }
            set
            {
                ClearSelection();
                if (value == null) return;
                foreach (TreeNode node in value)
                {
                    SelectNode(node);
                }
            }
        }

        private void SelectNode(TreeNode node)
        {
            if (selectedNodes.Contains(node)) return;
            selectedNodes.Add(node);
            node.BackColor = SystemColors.Highlight;
            node.ForeColor = SystemColors.HighlightText;
        }

        private void UnselectNode(TreeNode node)
        {
            selectedNodes.Remove(node);
            node.BackColor = BackColor;
            node.ForeColor = ForeColor;
        }

        private void ClearSelection()
        {
            while (selectedNodes.Count > 0)
            {
                UnselectNode(selectedNodes[0]);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeNode node = GetNodeAt(e.Location);
            // Only a left click on the node text selects; the +/- box and the empty area do not.
            if (e.Button == MouseButtons.Left && node != null && node.Bounds.Contains(e.Location))
            {
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    if (selectedNodes.Contains(node)) UnselectNode(node); else SelectNode(node);
                    anchorNode = node;
                }
                else if ((ModifierKeys & Keys.Shift) != 0 && anchorNode != null && anchorNode.Parent == node.Parent && anchorNode.TreeView == this)
                {
                    ClearSelection();
                    int nStart = System.Math.Min(anchorNode.Index, node.Index);
                    int nEnd = System.Math.Max(anchorNode.Index, node.Index);
                    TreeNodeCollection nodes = (node.Parent == null) ? Nodes : node.Parent.Nodes;
                    for (int i = nStart; i <= nEnd; i++)
                    {
                        SelectNode(nodes[i]);
                    }
                }
                else
                {
                    ClearSelection();
                    SelectNode(node);
                    anchorNode = node;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByKeyboard && e.Node != null)
            {
                ClearSelection();
                SelectNode(e.Node);
                anchorNode = e.Node;
            }
            base.OnAfterSelect(e);
        }
    }
}
