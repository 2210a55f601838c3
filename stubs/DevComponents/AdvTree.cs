// Stand-in for the DevComponents AdvTree (tree of nodes with check boxes), built on the Windows Forms TreeView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eSelectionStyle { FullRowSelect }

    public class AdvTreeNodeCancelEventArgs : CancelEventArgs
    {
    }

    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);

    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    public class ElementStyleCollection : List<ElementStyle>
    {
    }

    /// <summary>
    /// A tree node with a three-state check box. Only nodes with CheckBoxVisible can be ticked by the user;
    /// a disabled node is greyed and cannot be ticked; a hidden node is taken out of the tree until shown again.
    /// </summary>
    public class Node : TreeNode
    {
        private CheckState m_CheckState;
        private bool m_Enabled = true;
        private bool m_Visible = true;
        private TreeNodeCollection m_HiddenFrom;
        private int m_HiddenIndex;

        public event EventHandler NodeClick;

        public bool CheckBoxVisible { get; set; }
        public bool HasChildNodes { get { return Nodes.Count > 0; } }

        public new bool Checked
        {
            get { return base.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return m_CheckState; }
            set
            {
                m_CheckState = value;
                base.Checked = value == CheckState.Checked;
            }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                ForeColor = value ? Color.Empty : SystemColors.GrayText;
            }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set
            {
                if (value)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                if (value == m_Visible)
                {
                    return;
                }
                m_Visible = value;
                if (!value && (Parent != null || TreeView != null))
                {
                    m_HiddenFrom = Parent != null ? Parent.Nodes : TreeView.Nodes;
                    m_HiddenIndex = Index;
                    // Hiding takes the node out of its parent's Nodes in this stub, so counts and
                    // indexes there change while it is hidden; in DevComponents a hidden node
                    // stays in its collection.
                    Remove();
                }
                else if (value && m_HiddenFrom != null)
                {
                    m_HiddenFrom.Insert(Math.Min(m_HiddenIndex, m_HiddenFrom.Count), this);
                    m_HiddenFrom = null;
                }
            }
        }

        internal bool CanUserCheck { get { return CheckBoxVisible && m_Enabled; } }

        /// <summary>The user ticked or cleared the box.</summary>
        internal void OnUserChecked()
        {
            m_CheckState = base.Checked ? CheckState.Checked : CheckState.Unchecked;
            if (NodeClick != null)
            {
                NodeClick(this, EventArgs.Empty);
            }
        }
    }

    public class AdvTree : TreeView, ISupportInitialize
    {
        public AdvTree()
        {
            CheckBoxes = true;
            BackgroundStyle = new ElementStyle();
            Styles = new ElementStyleCollection();
        }

        public new event AdvTreeNodeCancelEventHandler BeforeCollapse;

        public ElementStyle BackgroundStyle { get; private set; }
        public ElementStyleCollection Styles { get; private set; }
        public bool DoubleClickTogglesNode { get; set; }
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public bool TouchEnabled { get; set; }
        public string LicenseKey { get; set; }
        public ElementStyle NodeStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public eSelectionStyle SelectionBoxStyle { get; set; }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            Node node = e.Node as Node;
            if (e.Action != TreeViewAction.Unknown && node != null && !node.CanUserCheck)
            {
                e.Cancel = true;
            }
            base.OnBeforeCheck(e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            Node node = e.Node as Node;
            if (e.Action != TreeViewAction.Unknown && node != null)
            {
                node.OnUserChecked();
            }
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            if (BeforeCollapse != null)
            {
                AdvTreeNodeCancelEventArgs args = new AdvTreeNodeCancelEventArgs();
                // The handler gets arguments that carry no node in this stub, unlike
                // DevComponents, whose AdvTreeNodeCancelEventArgs names the node and action, so a
                // handler can only cancel without knowing which node collapses.
                BeforeCollapse(this, args);
                e.Cancel = args.Cancel;
            }
            base.OnBeforeCollapse(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
