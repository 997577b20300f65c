/*
 * Builds a two-branch index tree from an IndexData set. After clearing the view it adds one top
 * node built by IndexTree for the BasicIndex table and one for ComplexIndex, basic first. Each
 * node is added only when its table has rows, and both tables must exist in the set since their
 * row counts are read directly.
 */
using Microsoft.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary> 指标树构造器 </summary>
    [System.Serializable()]
    public class TreeViewBuilderIndex : TreeViewBuilder
    {
        private IndexData data;

        public TreeViewBuilderIndex(IndexData data)
        {
            this.data = data;
        }

        public override void Build(Microsoft.Web.UI.WebControls.TreeView tv)
        {
            tv.Nodes.Clear();
            if (data.Tables["BasicIndex"].Rows.Count > 0)
            {
                TreeNode basicIndexnode = IndexTree.BuildBasicIndexNodes(data);
                tv.Nodes.Add(basicIndexnode);
            }
            if (data.Tables["ComplexIndex"].Rows.Count > 0)
            {
                TreeNode complexIndexnode = IndexTree.BuildComplexIndexNodes(data);
                tv.Nodes.Add(complexIndexnode);
            }
            
        }
    }
}
