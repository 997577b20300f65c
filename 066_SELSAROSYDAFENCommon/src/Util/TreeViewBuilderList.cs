/*
 * Fills a TreeView with a flat list: one top-level node per row of the given table, in row order,
 * with the node ID from the code column and the text from the name column.
 */
using System.Data;
using Microsoft.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Common.Util
{
    public class TreeViewBuilderList : TreeViewBuilder
    {

        private DataTable dt;
        private string codeColumn;
        private string nameColumn;

        public TreeViewBuilderList(DataTable dt, string codeColumn, string nameColumn)
        {
            this.dt = dt;
            this.codeColumn = codeColumn;
            this.nameColumn = nameColumn;
        }

        public override void Build(Microsoft.Web.UI.WebControls.TreeView tv)
        {
            tv.Nodes.Clear();
            DataRow row;
            int size = dt.Rows.Count;
            for (int i = 0; i < size; i++)
            {
                row = dt.Rows[i];
                TreeNode node = new TreeNode();
                node.ID = SYDAFENString.ToString(row[codeColumn]);
                node.Text = SYDAFENString.ToString(row[nameColumn]);
                // The base class creates imageManager, so it is null only if a caller cleared it;
                // icons are looked up with the fixed key "E" and the row's code.
                if (imageManager != null)
                {
                    node.ImageUrl = imageManager.GetImagePath("E", node.ID);
                }
                tv.Nodes.Add(node);
            }
        }

    }
}
