/*
 * Builds a tax-code tree from the shared TaxCodeList table and reports user actions through two
 * events. Selecting a node passes its SPBM code to SelectedNodeEvent, and clicking the search
 * label passes the trimmed search text to SearchNodeEvent. BindTree reads the table each time it
 * is called and clears the tree first, so it can be rerun.
 */
using GALDALIA.SmartCoding.Plugin.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin.UserControls
{
    /// <summary>
    /// 税收分类编码树
    /// </summary>
    public partial class TreeViewControl : UserControl
    {
        /// <summary>
        /// 选择编码事件
        /// </summary>
        public event SelectedNodeHandler SelectedNodeEvent;

        /// <summary>
        /// 查编码事件
        /// </summary>
        public event SearchNodeHandler SearchNodeEvent;

        public TreeViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按税编表构造编码树：节点文本为SPMC，编码SPBM，父节点为SPBM等于PID的节点
        /// </summary>
        public void BindTree()
        {
            // The first pass creates every node keyed by SPBM, so the second pass can attach a
            // child even when its parent's row comes later in the table.
            var nodes = new Dictionary<string, TreeNode>();
            var rows = TaxListInstance.Instance.TaxCodeList.Rows;
            foreach (DataRow row in rows)
            {
                nodes[row["SPBM"].ToString()] = new TreeNode(row["SPMC"].ToString()) { Tag = row["SPBM"].ToString() };
            }
            tvTaxCode.BeginUpdate();
            tvTaxCode.Nodes.Clear();
            foreach (DataRow row in rows)
            {
                var node = nodes[row["SPBM"].ToString()];
                // A row whose PID matches no SPBM, or points at its own SPBM, becomes a root node.
                if (nodes.TryGetValue(row["PID"].ToString(), out TreeNode parent) && parent != node)
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    tvTaxCode.Nodes.Add(node);
                }
            }
            tvTaxCode.EndUpdate();
        }

        private void tvTaxCode_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag holds the SPBM string set in BindTree.
            SelectedNodeEvent?.Invoke(e.Node.Tag.ToString());
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchNodeEvent?.Invoke(txtSearch.Text.Trim());
        }
    }
}
