/*
 * Builds a TreeView from a flat DataTable whose rows point to their parents through a parent-id
 * column. The host page sets the table, column names and options through the public properties
 * before this control loads. On the first request, Page_Load starts either from the row matching
 * RootID or from the top-level rows. BuildTree, getRows and InsertIntoTree then recurse depth
 * first, selecting each node's children with a DataView filter on its ID. CreateNode sets the
 * node's text, NodeData, target and URL. On PreRender, the ref, leaf and non-leaf tree types
 * register a double-click script that sets window.returnValue to "ID&NodeData" and closes the
 * window.
 */
using System.Web;
using System;
using System.Web.UI;
using Microsoft.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Web.modules.component
{
    /// <summary>
    /// WebTreeViewCtrl的摘要说明。
    /// </summary>
    public class WebTreeViewCtrl: common.ModuleBase
    {
        protected Microsoft.Web.UI.WebControls.TreeView TreeView1;
        /// <summary>
        /// These fields hold the settings from the public properties until Page_Load reads them;
        /// unset strings stay null.
        /// </summary>
        System.Data.DataTable dt; //对应的数据集合
        string nodeNameColumn; //节点名称列在DataTable中对应的列名
        string nodeIdColumn;  //节点ID列在DataTable中对应的列名
        string parentNodeIdColumn; //父节点ID在DataTable中对应的列名
        string nodeUrl = null;    //节点指定的URL地址
        string nodeUrlColumn = null; //节点URL在DataTable中对应的列名
        string rootTag;    //根节点标记
        string nodeTargetColumn;//节点的目标对象对应的列名
        string rootId = null;   //根节点Id
        /// <summary>
        /// Left unset, type is UrlTree and showType is ShowName, the first member of each enum;
        /// UrlTree registers no double-click script.
        /// </summary>
        TreeType type; //树控件类型：引用树、单页url对应的树
        TreeShowType showType;//显示方式：只显示名称，名称加代码，代码加名称
        string customValueColumn; //用户自定义值对应的列,如/Edit?ItemCode=%ItemCode%&ItemName=%ItemName%
        public enum TreeType
        {
            UrlTree,RefTree,LeafTree,UnLeafTree //树的显示方式
        }
        public enum TreeShowType
        {
            ShowName,ShowNameCodeBracket,ShowCodeName//树节点显示方式:树名、树名[代码]、代码 树名
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!IsPostBack)
            {
                // If the table or any of the three required column names is missing, the tree
                // stays empty and no error is raised.
                if (null == dt) return;
                if (null == nodeNameColumn) return;
                if (null == nodeIdColumn) return;
                if(null == parentNodeIdColumn) return;
                // The ID column becomes the primary key so Rows.Find can look up RootID; the root
                // row itself becomes the single top node, and its children are built under it.
                if (null != rootId)
                {
                    //设置主键
                    dt.PrimaryKey = new System.Data.DataColumn[1] { dt.Columns[nodeIdColumn] };
                    //如果指定了根节点的ID，就需要先从数据集合中筛选出根节点(有这个父节点)，然后在筛选出子节点
                    System.Data.DataRow row = dt.Rows.Find(rootId);
                    TreeNode aNode = CreateNode(row);
                    TreeView1.Nodes.Add(aNode);    
                    BuildTree(aNode);
                }
                else
                {//所有的根节点(对没有父节点的节点进行了抛组处理)
                    // With no RootID, the top-level rows are the ones that getRows picks for a
                    // null parent.
                    BuildTree(null);
                }
            }

        }
        //创建一个树的节点
        private TreeNode CreateNode(System.Data.DataRow row)
        {
            // For the name "Cash" and the ID "1001", the text is "Cash" for ShowName, "Cash[1001]"
            // for ShowNameCodeBracket and "1001 Cash" for ShowCodeName.
            TreeNode aNode = new TreeNode();
            switch(showType)
            {
                case TreeShowType.ShowName://只显示名称
                    aNode.Text = row[nodeNameColumn].ToString();
                    break;
                case TreeShowType.ShowNameCodeBracket: //树名、树名[代码]
                    aNode.Text = row[nodeNameColumn].ToString()+"["+row[nodeIdColumn].ToString()+"]";
                    break;
                case TreeShowType.ShowCodeName://代码 树名
                    aNode.Text = row[nodeIdColumn].ToString()+" "+row[nodeNameColumn].ToString();
                    break;
                default:
                    aNode.Text = row[nodeNameColumn].ToString();
                    break;
            }
            // getRows later matches this text against the parent column, so parent values must
            // equal the ID column's text form.
            aNode.ID = row[nodeIdColumn].ToString();
            if (null != nodeTargetColumn)
            {
                aNode.Target = row[nodeTargetColumn].ToString();
            }
            //如果这里需要处理组合(树名+自定义) 否则就正常处理
            if (null != customValueColumn )
            {
                // ToString calls, as used for Text: a DBNull in the name or custom column
                // becomes an empty string here.
                aNode.NodeData = row[nodeNameColumn].ToString() + "&" + row[customValueColumn].ToString();
            }
            else
            {
                aNode.NodeData = row[nodeNameColumn].ToString();
            }
            
            // A URL column takes precedence over the nodeUrl template; with neither, the node has
            // no link.
            if (null != nodeUrlColumn)//指定了URL的对应列有效
                aNode.NavigateUrl = row[nodeUrlColumn].ToString();
            else if (null != nodeUrl)
            {	//对URL地址进行处理，运用字节符替代要求的参数
                aNode.NavigateUrl = NodeUrlProcess(row, nodeUrl);
            }
            else aNode.NavigateUrl = null;
            return aNode;
        }
        //根据数据源创建树
        private void BuildTree(TreeNode parentNode)
        {
            // Each child is expanded again, so the parent links must form no cycle, or the
            // recursion never ends.
            System.Data.DataView dv = getRows(dt, parentNode);
            if (dv.Count != 0)
            {
                InsertIntoTree(dv, parentNode);
            }
        }
        private System.Data.DataView getRows(System.Data.DataTable dt, TreeNode parentNode)
        {
            System.Data.DataView dv = new System.Data.DataView(dt);
            // A null parent selects the top level: rows whose parent is null when no RootTag is
            // set, or rows whose parent equals RootTag.
            if (null == parentNode)
            {
                // Single quotes are doubled for the filter string literal; a tag of a'b becomes
                // parent='a''b'.
                if (null == rootTag) //获取根节点
                    dv.RowFilter = parentNodeIdColumn + " is null";
                else
                    dv.RowFilter = parentNodeIdColumn + "='" + rootTag.Replace("'", "''") + "'";
            }
            //获取指定节点
            else
            {
                // A null node ID is matched as an empty string. With parent column ParentCode and
                // ID 01, the filter is ParentCode='01'.
                string parentId = parentNode.ID == null ? "" : parentNode.ID.Replace("'", "''");
                dv.RowFilter = parentNodeIdColumn + "='" + parentId + "'";
            }
            return dv;
        }
        //插入节点
        private void InsertIntoTree(System.Data.DataView dv, TreeNode parentNode)
        {
            TreeNode newNode;
            // No sort is set on the view, so siblings keep the table's row order.
            foreach (System.Data.DataRowView row in dv)
            {
                newNode = CreateNode(row.Row);
                if (null == parentNode)
                {
                    TreeView1.Nodes.Add(newNode);
                }
                else
                {
                    parentNode.Nodes.Add(newNode);
                }
                // Each node's subtree is finished before its next sibling is created.
                BuildTree(newNode);
            }
        }
        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.PreRender += new EventHandler(this.WebTreeViewCtrl_PreRender);
        }
        #endregion
        #region 对外接口
        public TreeType Type
        {
            set{type=value;}
            get{return type;}
        }
        public TreeShowType ShowType
        {
            set{showType=value;}
            get{return showType;}
        }
        public System.Data.DataTable DT
        {
            set{dt=value;}
            get{return dt;}
        }

        //设置名称列对应的列名（树的名称）
        public string NodeNameColumn
        {
            set { nodeNameColumn = value;}
            get { return nodeNameColumn; }
        }
        //设置对应代码列的列名(代码)
        public string NodeIdColumn
        {
            set { nodeIdColumn = value;}
            get { return nodeIdColumn; }
        }
        //设置父节点代码对应的列名(用于形成树结构的字段)
        public string ParentNodeIdColumn
        {
            set { parentNodeIdColumn = value;}
            get { return parentNodeIdColumn; }
        }
        //设置边栏中要显示的树的“自定义”部分内容
        public string CustomValueColumn
        {
            set{customValueColumn = value;}
            get{return customValueColumn;}
        }
        //设置根节点标记
        public string RootTag
        {
            set { rootTag = value; }
            get { return rootTag; }
        }
        //设置树节点访问的URL
        public string NodeUrl
        {
            set { nodeUrl = value; }
            get { return nodeUrl; }
        }
        //设置树节点访问目标
        public string NodeTargetColumn
        {
            set {nodeTargetColumn = value;}
            get {return nodeTargetColumn;}
        }
        //设置节点目标
        public string Target
        {
            // Unlike the other properties, Target is stored directly on TreeView1 rather than in a
            // field.
            set {TreeView1.Target = value;}
            get {return TreeView1.Target;}
        }
        
        /// <summary>
        /// 获取或设置URL对应的列
        /// </summary>
        public string NodeUrlColumn
        {
            set { nodeUrlColumn = value; }
            get { return nodeUrlColumn; }
        }
        /// <summary>
        /// 根节点名，用于显示根节点
        /// </summary>
        public string RootID
        {
            // Despite its summary, this value is looked up with Rows.Find against the ID column's
            // primary key; it is not shown as a name.
            set { rootId = value; }
            get { return rootId;}
        }
        //为TreeView添加新的双击JavaScript事件方法
        protected void WebTreeViewCtrl_PreRender(object sender, EventArgs e)
        {
            // All three branches register under the key tv_ondbclick, and type can match only one
            // of them. RefTree returns any selected node, LeafTree only a node with no children,
            // and UnLeafTree only a node with children. In every case, an empty selection or a
            // rejected node closes the window without a return value.
            if (type == TreeType.RefTree)
            {
                TreeView1.Attributes.Add("ondblclick", "tv_ondbclick()");
                // The script finds the tree through its ClientID, so it still works when the
                // control sits inside a naming container.
                string script = "<script language='javascript'>"
                                + "function tv_ondbclick(){var tree = window.document.forms(0).all.item('"
                                + TreeView1.ClientID + "');"
                                + "if(tree.selectedNodeIndex==''){window.close();return;};"
                                + "if(tree.selectedNodeIndex!='-1'){"
                                + "window.returnValue = tree.getTreeNode(tree.selectedNodeIndex).getAttribute('ID')"
                                + "+'&'" + "+tree.getTreeNode(tree.selectedNodeIndex).getAttribute('NodeData');"
                                + "}window.close();}"
                                + "</script>";
                this.Page.RegisterClientScriptBlock("tv_ondbclick", script);
            }
            if (type == TreeType.LeafTree)
            {
                TreeView1.Attributes.Add("ondblclick", "tv_ondbclick()");
                string script = "<script language='javascript'>" + "function tv_ondbclick()"
                                + "{var tree = window.document.forms(0).all.item('" + TreeView1.ClientID + "');"
                                + "if(tree.selectedNodeIndex==''){window.close();return;};"
                                + "if(tree.selectedNodeIndex!='-1'){"
                                + "var node = tree.getTreeNode(tree.selectedNodeIndex);"
                                + "if(node.getChildren().length == 0)"
                                + "{window.returnValue = node.getAttribute('ID')"
                                + "+'&'" + "+tree.getTreeNode(tree.selectedNodeIndex).getAttribute('NodeData');"
                                + "}"
                                + "}"
                                + "window.close();"
                                + "}"
                                + "</script>";
                this.Page.RegisterClientScriptBlock("tv_ondbclick", script);
            }
            if (type == TreeType.UnLeafTree)
            {
                TreeView1.Attributes.Add("ondblclick", "tv_ondbclick()");
                string script = "<script language='javascript'>" + "function tv_ondbclick()"
                                + "{var tree = window.document.forms(0).all.item('" + TreeView1.ClientID + "');"
                                + "if(tree.selectedNodeIndex==''){window.close();return;};"
                                + "if(tree.selectedNodeIndex!='-1'){"
                                + "var node = tree.getTreeNode(tree.selectedNodeIndex);"
                                + "if(node.getChildren().length != 0)"
                                + "{window.returnValue = node.getAttribute('ID')"
                                + "+'&'" + "+tree.getTreeNode(tree.selectedNodeIndex).getAttribute('NodeData');"
                                + "}"
                                + "}"
                                + "window.close();"
                                + "}"
                                + "</script>";
                this.Page.RegisterClientScriptBlock("tv_ondbclick", script);
            }

        }
        #region 处理节点的URL
        /// <summary>
        /// Expands %column% placeholders from the row. For
        /// "Edit.aspx?Code=%ItemCode%&amp;Name=%ItemName%", the split on % gives literals at even
        /// indexes and column names at odd ones. With ItemCode A1 and ItemName Cash, the result is
        /// "Edit.aspx?Code=A1&amp;Name=Cash", with no URL encoding. An empty literal stops the
        /// expansion, so a template starting with % returns null. Each named column must exist in
        /// the row.
        /// </summary>
        private string NodeUrlProcess(System.Data.DataRow row, string nodeUrl)
        {
            // A template with no % is returned as given, without the Trim applied in the other
            // branch.
            int index = nodeUrl.IndexOf("%");
            string PostUrl = null;
            if (index != -1)
            {
                nodeUrl = nodeUrl.Trim();
                string[] tempString = nodeUrl.Split('%');
                for (int i = 0; i < tempString.Length; i = i + 2)
                {
                    if (tempString[i] != "")
                        PostUrl = PostUrl + tempString[i];
                    else break;
                    if (i + 1 < tempString.Length)
                        PostUrl = PostUrl + row[tempString[i + 1]].ToString();
                }
            }
            else
                return nodeUrl;
            return PostUrl;
        }
	
        #endregion

        #endregion

    }
}
