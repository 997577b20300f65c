/*
 * Turns a self-referencing DataTable, in which each row names its parent by id, into a
 * TreeNodeData model and then copies that model into a web TreeView. Init builds the model once.
 * Without a sort column it first records child row numbers per parent id in Dic and walks that
 * index. With a sort column it queries a filtered, sorted DataView per parent instead. Build calls
 * Init on first use, then copies the model level by level into TreeView nodes, so all properties
 * must be set before Init.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Microsoft.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// 节点数据模型
    /// </summary>
    [System.Serializable()]
    public class TreeNodeData
    {
        /// <summary>
        /// Text of the node's id column; the hidden top node of the model uses "null".
        /// </summary>
        public string ID;

        public string Text;

        public string Target;

        public string NodeData;

        public string NavigateUrl;

        public string Key;

        public string ImageKey;

        /// <summary>
        /// Child nodes in display order, each a TreeNodeData.
        /// </summary>
        public ArrayList Nodes = new ArrayList();
    }

    /// <summary> 树节点的数据列的值取自DataSet的构造器 </summary>
    /// <example> 举例:
    /// tvBuild = new TreeViewBuilderByDataSet();
    //基本调用：
    ///Public DataTable dt  //得到需要的数据集
    ////设置数据源
    //tvBuild.DT = dt;  
    ////设置每个节点要显示的名称
    /// //第一参数为最终的树的模型
    ///tvBuild.NodeText = new ShowManagerOneBlank(new string[] { "sID", "shortName"});
    ////设置该节点的ID列,在保存操作是要用到。
    ///tvBuild.NodeIdColumn = "sID";
    ////设置到父节点的Id列，以完成递归操作
    ///tvBuild.ParentNodeIdColumn = "fatherID";
    ////根ID 
    ///tvBuild.RootTag = "111";
    ////点击该节点的URL
    ///tvBuild.NodeUrl = "hellotree.aspx?pID=" + "%pID%" + "&sID=" + "%sID%" + "&sName=" + "%sName%";
    ////要显示的网页名称
    ///tvBuild.Target="main";
    ////数据模型初始化
    ///tvBuild.Init();

    ////构建到Treeview中
    ///tv.BuildTree(tvBuild);
    ///
    /// </example>
    [System.Serializable()]
    public class TreeViewBuilderByDataSet : TreeViewBuilder
    {
        /// <summary>
        /// Not serialized; Build takes the view again and gives it the Target kept here.
        /// </summary>
        [NonSerialized()]
        private TreeView tv;
        private string target;
        [NonSerialized()]
        private DataTable dt;
        private string nodeIdColumn;
        private string parentNodeIdColumn;
        private string nodeUrlColumn = null;
        private string nodeUrl;
        /// <summary>
        /// Parent id value whose children become the top-level nodes; when null, rows with a DBNull
        /// parent form the top level.
        /// </summary>
        private string rootTag;
        private string nodeTargetColumn;
        /// <summary>
        /// Id of one row that becomes the only top-level node with its whole subtree; when set,
        /// rootTag plays no part.
        /// </summary>
        private string rootId;
        /// <summary>
        /// Setting this switches InitDic and BuildTree to the DataView path; null means the Dic
        /// path, which keeps the table's row order.
        /// </summary>
        private string nodeSortColumn;
        private string nodeKeyColumn;
        private string nodeImageColumn;
        /// <summary>
        /// Set by Init; Build reuses the model while it is true, so later changes to DT or the
        /// column properties take effect only after calling Init again.
        /// </summary>
        private bool hasInit = false;
        //模型树
        public TreeNodeData nodeData;

        //存放由"父ID|孩子ID"组成的键-值对，便于对已有数据创建树。
        [NonSerialized()]
        private StringDictionary Dic;

        //显示的“名称”或“标题”
        private ShowManager nodeTextShowManager;
        private ShowManager nodeDataShowManager;

        private void InitDic()
        {
            // Only the unsorted path uses Dic; with a sort column it is left unset.
            if (this.nodeSortColumn == null)
            {
                Dic = new StringDictionary();

                // Rows whose parent is DBNull are collected under the key "null".
                Dic.Add("null", "");

                //根节点的判断，有孩子节点的节点存在Dic中
                for (int i = this.dt.Rows.Count - 1; i >= 0; i--)
                {
                    // This first pass registers every distinct non-null parent id as a key.
                    // StringDictionary keys are case-insensitive, so ids differing only in case
                    // share one entry.
                    string tmp = dt.Rows[i][this.parentNodeIdColumn].ToString();
                    if (!dt.Rows[i][this.parentNodeIdColumn].Equals(DBNull.Value) && !Dic.ContainsKey(tmp))
                        Dic.Add(dt.Rows[i][this.parentNodeIdColumn].ToString(), "");
                }
                //建立父子关系
                for (int i = this.dt.Rows.Count - 1; i >= 0; i--)
                {
                    string temp = dt.Rows[i][this.parentNodeIdColumn].ToString();
                    if (!dt.Rows[i][this.parentNodeIdColumn].Equals(DBNull.Value))
                    {
                        if (Dic.ContainsKey(temp))
                        {
                            // Rows are visited last to first, so each entry lists row indexes in
                            // descending order with a trailing bar: rows 1 and 2 with parent A
                            // give "2|1|".
                            Dic[temp] = Dic[temp] + i.ToString() + "|";
                        }
                    }
                    else
                    {
                        Dic["null"] = Dic["null"] + i.ToString() + "|";
                    }
                }
            }
        }

        /// <summary> 此处生成所需要的树的内部模型，根据输入参数 </summary>
        public void Init()
        {
            // Dic must exist before BuildTree walks it in the unsorted mode.
            InitDic();
            this.nodeData = new TreeNodeData();
            // A placeholder whose ID "null" tells BuildTree and getRows to select the top-level
            // rows; Build never shows it.
            this.nodeData.ID = "null";

            if (null != this.rootId)
            {
                DataRow drRoot;
                TreeNodeData tnRoot;
                // The primary key lets Rows.Find look up the root; it changes the caller's table
                // and throws if the id column holds duplicates.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[nodeIdColumn] };
                drRoot = dt.Rows.Find(rootId);
                // rootId must match a row, since CreateNodeData reads from the found row.
                tnRoot = CreateNodeData(drRoot);
                BuildTree(tnRoot);
                this.nodeData.Nodes.Add(tnRoot);
            }
            else
            {
                BuildTree(this.nodeData);
            }
            hasInit = true;
        }

        public override void Build(TreeView tv)
        {
            if (!hasInit)
                this.Init();
            // Clearing first makes repeated Build calls replace the nodes rather than append to
            // them.
            tv.Nodes.Clear();
            // Kept so that a later Target assignment also reaches this view.
            this.tv = tv;
            if (null != this.target)
                tv.Target = this.target;

            // Walks the placeholder's children, so the placeholder itself never becomes a visible
            // node.
            IEnumerator iter = this.nodeData.Nodes.GetEnumerator();
            while (iter.MoveNext())
            {
                TreeNodeData temp = (TreeNodeData)iter.Current;
                TreeNode node = new TreeNode();
                node.ID = temp.ID;
                node.Text = temp.Text;
                node.NodeData = temp.NodeData;
                node.Target = temp.Target;
                node.NavigateUrl = temp.NavigateUrl;
                if (this.nodeImageColumn != null)
                {
                    // Icons are looked up only when an image column is set; ImageKey and Key come
                    // from CreateNodeData.
                    node.ImageUrl = this.imageManager.GetImagePath(temp.ImageKey, temp.Key);
                }
                tv.Nodes.Add(node);
                RecursiveBuild(node, temp);
            }
        }

        private void RecursiveBuild(TreeNode fatherNode, TreeNodeData fatherNodeData)
        {
            // Depth-first copy of one model level, repeating the top-level loop of Build for every
            // descendant.
            IEnumerator iter = fatherNodeData.Nodes.GetEnumerator();
            while (iter.MoveNext())
            {
                TreeNodeData temp = (TreeNodeData)iter.Current;
                TreeNode node = new TreeNode();
                node.ID = temp.ID;
                node.Text = temp.Text;
                node.NodeData = temp.NodeData;
                node.Target = temp.Target;
                node.NavigateUrl = temp.NavigateUrl;
                if (this.nodeImageColumn != null)
                {
                    node.ImageUrl = this.imageManager.GetImagePath(temp.ImageKey, temp.Key);
                }
                fatherNode.Nodes.Add(node);
                RecursiveBuild(node, temp);
            }
        }

        private void BuildTree(TreeNodeData parentNode)
        {
            // With a sort column, children come from a filtered, sorted DataView instead of Dic.
            if (this.nodeSortColumn != null)
            {
                DataView drs = getRows(this.dt, parentNode);
                if (drs.Count != 0)
                {
                    InsertIntoTree(drs, parentNode);
                }
            }
            else
            {
                string[] childIdArray;
                if (parentNode.ID.Equals("null"))
                {
                    // For the placeholder, rootTag selects which parent id counts as top level;
                    // with no rootTag the DBNull-parent rows under "null" are used.
                    if (null == this.rootTag)
                    {
                        childIdArray = Dic["null"].Split('|');
                    }
                    else
                        if (Dic.ContainsKey(rootTag))
                    {
                        childIdArray = Dic[this.rootTag].Split('|');
                    }
                    else
                    {
                        // A lone empty string makes the loop below run zero times, so the node
                        // stays a leaf.
                        childIdArray = new string[] { "" };
                    }
                }
                else
                {
                    if (Dic.ContainsKey(parentNode.ID))
                    {
                        childIdArray = Dic[parentNode.ID].Split('|');
                    }
                    else
                    {
                        childIdArray = new string[] { "" };
                    }
                }
                // Split leaves an empty last element after the trailing bar, hence Length - 2.
                // Walking backward undoes the descending order, so "2|1|" yields row 1 and then
                // row 2, the table's own order.
                for (int i = childIdArray.Length - 2; i >= 0; i--)
                {
                    // Parent links must form no cycle, or this recursion does not end.
                    TreeNodeData childNode = CreateNodeData(dt.Rows[int.Parse(childIdArray[i])]);
                    parentNode.Nodes.Add(childNode);
                    BuildTree(childNode);
                }
            }
        }

        private DataView getRows(DataTable dt, TreeNodeData parentNode)
        {
            DataView dv = new DataView(dt);

            //根节点的过滤    
            if (null == parentNode || parentNode.ID.Equals("null"))
            {
                // The top-level filter selects DBNull parents unless rootTag is set; single quotes
                // are doubled so the value stays one literal in the RowFilter expression.
                if (null == this.rootTag)
                    dv.RowFilter = this.parentNodeIdColumn + " is null ";
                else
                    dv.RowFilter = this.parentNodeIdColumn + "='" + this.rootTag.Replace("'", "''") + "' ";
            }
            else
            {
                // Children match when the parent column equals the node's ID text; ID 7 with
                // parent column fatherID gives the filter fatherID='7'.
                dv.RowFilter = this.parentNodeIdColumn + "='" + parentNode.ID.Replace("'", "''") + "' ";
            }

            // The sort applies to the view only, and the table's own row order is untouched.
            if (this.nodeSortColumn != null)
                dv.Sort = this.nodeSortColumn;
            return dv;
        }

        private void InsertIntoTree(DataView dv, TreeNodeData parentNode)
        {
            TreeNodeData temp;
            // Each child is added in view order, so the sort column decides sibling order;
            // BuildTree then fetches that child's own children with a fresh getRows call.
            foreach (DataRowView row in dv)
            {
                temp = CreateNodeData(row.Row);
                if (null == parentNode)
                {
                    parentNode.Nodes.Add(temp);
                }
                else
                {
                    parentNode.Nodes.Add(temp);
                }
                BuildTree(temp);
            }
        }

        /// <summary> 对节点数据属性赋值 </summary>
        private TreeNodeData CreateNodeData(DataRow row)
        {
            TreeNodeData temp = new TreeNodeData();
            // Each display field is filled only when its manager or column is configured; unset
            // fields stay null.
            if (nodeTextShowManager != null)
            {
                temp.Text = nodeTextShowManager.Show(row);
            }
            // The ID is the id column as text, the same text that getRows and Dic compare against
            // parent values.
            temp.ID = row[this.nodeIdColumn].ToString();

            if (null != this.nodeTargetColumn)
            {
                temp.Target = row[nodeTargetColumn].ToString();
            }
            if (nodeDataShowManager != null)
            {
                temp.NodeData = nodeDataShowManager.Show(row);
            }
            // URL priority is the URL column first, then the % template, else no link.
            if (null != this.nodeUrlColumn)
            {
                temp.NavigateUrl = row[nodeUrlColumn].ToString();
            }
            else if (null != this.nodeUrl)
                temp.NavigateUrl = NodeUrlProcess(row, this.nodeUrl);
            else temp.NavigateUrl = null;

            if (this.nodeKeyColumn != null)
                temp.Key = row[nodeKeyColumn].ToString();
            if (this.nodeImageColumn != null)
                temp.ImageKey = row[nodeImageColumn].ToString();
            return temp;
        }

        /// <summary>
        /// 格式为：
        /// "treeNavi.aspx?SURFACEID=%sSURFACEID%	&SPECIALITYID=%SPECIALITYID"
        /// </summary>
        /// <param name="row"></param>
        /// <param name="nodeUrl"></param>
        /// <returns></returns>
        private string NodeUrlProcess(DataRow row, string nodeUrl)
        {
            // A template without % is returned as is. Otherwise, after Trim, the text is split on
            // %, even pieces are literal and odd pieces are column names replaced by the row's
            // value. "p.aspx?id=%sID%&n=%sName%" splits into p.aspx?id=, sID, &n=, sName and an
            // empty piece, so a row with sID 7 and sName x gives "p.aspx?id=7&n=x".
            int a = nodeUrl.IndexOf("%");
            string result = null;
            if (a != -1)
            {
                string tmp = nodeUrl.Trim();
                string[] words = tmp.Split('%');
                for (int i = 0; i < words.Length; i += 2)
                {
                    // An empty literal piece ends the loop, so a template starting with % stops at
                    // once and leaves the result null. Two placeholders back to back stop after
                    // the first of them.
                    if (words[i] != "")
                        result += words[i];
                    else
                        break;//结束循环遍历
                    if (i + 1 < words.Length)
                        result += row[words[i + 1]].ToString();
                }
            }
            else
                return nodeUrl;
            return result;
        }

        #region 属性
        /// <summary>
        /// The table is not serialized. A deserialized builder keeps its model and hasInit, so
        /// Build still works, but a new Init needs DT set again.
        /// </summary>
        public DataTable DT
        {
            get { return dt; }
            set { dt = value; }
        }

        public ShowManager NodeTextColumn
        {
            get { return this.nodeTextShowManager; }
            set { nodeTextShowManager = value; }
        }

        /// <summary> 节点ID列 </summary>
        public string NodeIdColumn
        {
            set { this.nodeIdColumn = value; }
            get { return nodeIdColumn; }
        }

        /// <summary> 父节点ID列 </summary>
        public string ParentNodeIdColumn
        {
            set { this.parentNodeIdColumn = value; }
            get { return parentNodeIdColumn; }
        }

        public ShowManager NodeDataColumn
        {
            get { return this.nodeDataShowManager; }
            set { nodeDataShowManager = value; }
        }

        public string RootTag
        {
            set { rootTag = value; }
            get { return this.rootTag; }

        }

        /// <summary>
        /// 举例：
        /// "treeNavi.aspx?SURFACEID=%sSURFACEID%	&SPECIALITYID=%SPECIALITYID"
        /// </summary>
        public string NodeUrl
        {
            set { nodeUrl = value; }
            get { return this.nodeUrl; }
        }
        public string NodeTargetColumn
        {
            set { nodeTargetColumn = value; }
            get { return this.nodeTargetColumn; }
        }

        public string NodeSortColumn
        {
            get { return this.nodeSortColumn; }
            set { nodeSortColumn = value; }
        }

        /// <summary> 需要在哪个页面中显示 </summary>
        public string Target
        {
            // Also pushes the value to the last view passed to Build, if there is one.
            set { target = value; if (null != tv) tv.Target = value; }
            get { return target; }
        }

        public string NodeUrlColumn
        {
            get { return this.nodeUrlColumn; }
            set { nodeUrlColumn = value; }
        }

        public string NodeKeyColumn
        {
            get { return this.nodeKeyColumn; }
            set { nodeKeyColumn = value; }
        }

        public string NodeImageColumn
        {
            get { return this.nodeImageColumn; }
            set { nodeImageColumn = value; }
        }

        /// <summary> 要求的树的根节点ID值，如不指定，生成完整的树 </summary>
        public string RootID
        {
            get { return this.rootId; }
            set { this.rootId = value; }
        }
        #endregion

    }//end class

}//end namespace
