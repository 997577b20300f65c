/*
 * Turns the rows of an IndexData set into web TreeNode hierarchies for display.
 * BuildBasicIndexNodes makes a "基础指标" root with one node per sheet and, under each, one leaf per
 * basic index; BuildComplexIndexNodes makes a "复合指标" root with every complex index as a direct
 * child. Each leaf's NodeData holds the index alias with "&B" or "&C" appended, so whoever handles
 * a selected node can tell the two kinds apart. Both builders read tables and columns by fixed
 * names, which must exist in the IndexData passed in.
 */
using System;
using Microsoft.Web.UI.WebControls;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
	/// <summary>
	/// IndexTree 的摘要说明。
    /// 创建的主要目的是将生成树相关操作并入部件中。
	/// </summary>
	public class IndexTree
	{
        /// <summary>
        /// 导出基础指标树节点
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static TreeNode BuildBasicIndexNodes(IndexData data)
        {
            TreeNode basicFatherNode = CreateBasicIndexFatherNode(); //建立一个父节点
            return CreateBasicIndexNodes(basicFatherNode, data);
        }

        /// <summary>
        /// 导出复合指标树节点
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static TreeNode  BuildComplexIndexNodes(IndexData data)
        {
            TreeNode complexFatherNode = CreateComplexIndexFatherNode();
            return CreateComplexIndexNodes(complexFatherNode, data);
        }

        /// <summary>
        /// 建立基础指标父节点
        /// </summary>
        /// <returns></returns>
        private static TreeNode CreateBasicIndexFatherNode()
        {
            TreeNode basicFatherNode = new TreeNode();
            basicFatherNode.ID = "1";
            basicFatherNode.Text = "基础指标";
            basicFatherNode.NodeData = "";

            return basicFatherNode;
        }

        private static TreeNode CreateBasicIndexNodes(TreeNode basicFatherNode, IndexData data)
        {
            // An empty table yields a root with no children; a missing "BasicIndex" table makes
            // the indexer return null and the Rows access throw.
            DataTable tbl = data.Tables["BasicIndex"];
            DataRow dataRow;
            int rowCnt = tbl.Rows.Count;

            string firstAliasName ;
            // Starts empty, so the first row with a non-empty sheet prefix always opens a sheet
            // node.
            string lastAliasName = "";
            string firstAliasName0;

            TreeNode fatherNode = new TreeNode();

            for (int i=0; i < rowCnt; i++)
            {                
                TreeNode childNode = new TreeNode();

                dataRow = tbl.Rows[i];

                // The coordinate is read as "Sheet!Cell"; the part before the first '!' names the
                // sheet, and a value without '!' is used whole.
                firstAliasName0 = SYDAFENString.ToString(dataRow["BasicIndexCellCoor"]);
                
                firstAliasName = firstAliasName0.Split('!')[0];

                // A new sheet node opens only when the prefix differs from the previous row's, so
                // grouping relies on rows arriving sorted by sheet: "S1!A1", "S1!B2", "S2!C3" give
                // two sheet nodes with two and one leaves, while prefixes S1, S2, S1 give three
                // sheet nodes.
                if ( lastAliasName != firstAliasName ) 
                {
                    //建立第一层子节点Sheet节点
                    fatherNode = new TreeNode();
                    fatherNode.Text = firstAliasName;
                    fatherNode.NodeData = "";
                    fatherNode.Type = "S";
                    basicFatherNode.Nodes.Add(fatherNode);//添加第一层节点
                }
    
                // 添加第二层子节点
                childNode.ID = "Y";
                childNode.Text = SYDAFENString.ToString(dataRow["BasicIndexName"]);
                childNode.NodeData = SYDAFENString.ToString(dataRow["BasicIndexAlias"])+"&B";
                childNode.Type = SYDAFENString.ToString(dataRow["BasicIndexName"]);
                fatherNode.Nodes.Add(childNode);

                lastAliasName = firstAliasName;
             }
            
             return basicFatherNode;
        }

        /// <summary>
        /// 建立复合指标的父节点
        /// </summary>
        /// <returns></returns>
        private static TreeNode  CreateComplexIndexFatherNode()
        {
            TreeNode complexFatherNode = new TreeNode();
            complexFatherNode.ID = "2";
            complexFatherNode.Text = "复合指标";
            complexFatherNode.NodeData = "";
            return complexFatherNode;
        }

        /// <summary>
        /// 建立复合指标节点
        /// </summary>
        /// <param name="complexFatherNode">复合指标的父节点</param>
        /// <param name="data">指标Data</param>
        /// <returns></returns>
        private static TreeNode CreateComplexIndexNodes(TreeNode complexFatherNode, IndexData data)
        {
            DataTable tbl = data.Tables["ComplexIndex"]; //复合指标表格 
            DataRow dataRow;
            int rowCnt = tbl.Rows.Count;
            for (int j=0; j<rowCnt; j++)
            {
                TreeNode complexNode = new TreeNode();
                dataRow = tbl.Rows[j];
                //建立根级节点
                complexNode.ID = SYDAFENString.ToString(dataRow["IsTotal"]);
                complexNode.Text = SYDAFENString.ToString(dataRow["ComplexIndexName"]);
                complexNode.NodeData = SYDAFENString.ToString(dataRow["ComplexIndexAlias"]) + "&C";
                complexNode.Type = SYDAFENString.ToString(dataRow["ComplexIndexName"]);
                complexFatherNode.Nodes.Add(complexNode);
             }
            
            return complexFatherNode;
        }
    }
}
