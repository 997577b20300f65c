/*
 * Serves firm-sort trees. Most methods open a FirmSortAccess on the connection string kept by
 * SystemBase, make one call, and dispose it through using, so no connection outlives a call.
 * Insert sends one particular root node to a separate tree-creation path. The three duplicate
 * checks share a single IsRepeated query and differ only in the mode passed last (0, 2 or 1). Two
 * methods use the FirmSort rules class instead of the access class. Two static factories configure
 * TreeViewBuilders that link FirmSort rows through NodeID and FatherID.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.GenerateEliminationItem;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 企业分类体系Facade
    /// </summary>
    public class FirmSortSystem : SystemBase
    {
        /// <summary>
        /// Unlike EliminationRelateSystem, this facade keeps no firm ID; its only state is the
        /// connection string held by SystemBase.
        /// </summary>
        public FirmSortSystem(string AccConnStr)
            : base(AccConnStr)
        {
        }

        /// <summary>
        /// 按SortID创建新版本
        /// </summary>
        /// <param name="intSortID">分类ID</param>
        /// <returns>创建成功返回true 失败返回false</returns>
        public bool CreateNewVersionBySortID(int intSortID)
        {
            // Each method opens a fresh access object inside using, so it is disposed even when
            // the call throws.
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Returns the access layer's success flag for creating a new version of the given
                // sort.
                return access.CreateNewVersionBySortID(intSortID);
            }
        }  
        
        /// <summary>
        /// 增加节点
        /// </summary>
        /// <param name="fsData">FirmSortData 待增加的数据</param>
        /// <returns>创建成功返回true 失败返回false</returns>
        public bool Insert(FirmSortData fsData)
        {
            // The access object is opened before the branch so both insert paths share it and it
            // is disposed once.
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Only row 0 decides the path: a node with the special root name and NodeProperty
                // "R" goes to InsertDHBTree, anything else to a plain insert. An empty FirmSort
                // table makes Rows[0] throw IndexOutOfRangeException.
                if (SYDAFENString.ToString(fsData.Tables["FirmSort"].Rows[0]["NodeName"]) == "大合并" && SYDAFENString.ToString(fsData.Tables["FirmSort"].Rows[0]["NodeProperty"]) == "R")
                {
                    // Handles the special root through a separate tree insert.
                    return access.InsertDHBTree(fsData);
                }
                else
                {
                    // All other nodes, including R nodes with other names, use the ordinary
                    // insert.
                    return access.Insert(fsData);
                }
            }
        }

        /// <summary>
        /// 修改节点
        /// </summary>
        /// <param name="fsData">FirmSortData 待增加的数据</param>
        /// <returns>创建成功返回true 失败返回false</returns>
        public bool Update(FirmSortData fsData)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Hands the whole data set to the access layer and returns its flag.
                return access.Update(fsData);
            }
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="NodeID">要删除的节点</param>
        /// <param name="NodeProperty">节点的属性</param>
        /// <returns>创建成功返回true 失败返回false</returns>
        public bool Delete(int NodeID, string NodeProperty)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // The node property is passed with the ID, so the access layer can treat node
                // types differently on delete.
                return access.Delete(NodeID, NodeProperty);
            }
        }

        /// <summary>
        /// 根据sortid获取分类的状态
        /// </summary>
        /// <param name="intSortID">分类id</param>
        /// <returns></returns>
        public int GetSortStatusByID(Int32 intSortID)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Returns the status value as the access layer reads it; no mapping is done here.
                return access.GetSortStatusByID(intSortID);
            }
        }

        /// <summary>
        /// 申请/取消申请企业分类状态
        /// </summary>
        /// <param name="intSortID">分类编号</param>
        /// <param name="intStatus">分类状态</param>
        /// <returns>成功True 失败 False</returns>
        public bool UpdateFirmSortSatus(int intSortID, int intStatus)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // The new status is passed without a range check.
                return access.UpdateFirmSortSatus(intSortID, intStatus);
            }
        }

        /// <summary>
        /// 根据名称查重
        /// </summary>
        /// <param name="NodeId">节点ID</param> 
        /// <param name="SortId">分类ID</param>
        /// <param name="VersionId">版本ID</param>
        /// <param name="NodeCode">编码存在检查</param>     
        /// <param name="NodeName">名称存在检查</param>
        /// <param name="OperationType">操作类型</param>
        /// <returns>是否时已经存在</returns>   
        public bool IsSortNameRepeated(int NodeId, int SortId, int VersionId, string NodeCode, string NodeName, string OperationType)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // IsRepeated takes SortId, VersionId, NodeId in that order, not in this method's
                // parameter order. Both code and name are passed, and mode 0 selects which check
                // runs.
                return access.IsRepeated(SortId, VersionId, NodeId, NodeCode, NodeName, OperationType, 0);
            }
        }

        /// <summary>
        /// 根据编码查重
        /// </summary>
        /// <param name="NodeId">节点ID</param> 
        /// <param name="SortId">分类ID</param>
        /// <param name="VersionId">版本ID</param>
        /// <param name="NodeCode">编码存在检查</param>     
        /// <param name="NodeName">名称存在检查</param>
        /// <param name="OperationType">操作类型</param>
        /// <returns>是否时已经存在</returns>   
        public bool IsNodeCodeRepeated(int NodeId, int SortId, int VersionId, string NodeCode, string NodeName, string OperationType)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Same query as IsSortNameRepeated with mode 2 instead of 0.
                return access.IsRepeated(SortId, VersionId, NodeId, NodeCode, NodeName, OperationType, 2);
            }
        }

        /// <summary>
        /// 该记录在数据库中的最新stamp和stamp值是否相同
        /// </summary> 
        /// <param name="SortId">分类ID</param> 
        /// <param name="strStamp">要判断的值</param>
        /// <returns>存在返回false 不存在返回true</returns>
        public bool IsFirmSortChanged(int SortId, string strStamp)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Passes the stamp straight through; the meaning of the result is decided by the
                // access layer.
                return access.IsFirmSortChanged(SortId, strStamp);
            }
        }

        /// <summary>
        /// 根据名称查重
        /// </summary>
        /// <param name="NodeId">节点ID</param> 
        /// <param name="SortId">分类ID</param>
        /// <param name="VersionId">版本ID</param>
        /// <param name="NodeCode">编码存在检查</param>     
        /// <param name="NodeName">名称存在检查</param>
        /// <param name="OperationType">操作类型</param>
        /// <returns></returns>   
        public bool IsNodeNameRepeated(int NodeId, int SortId, int VersionId, string NodeCode, string NodeName, string OperationType)
        {
            // An empty name returns false without opening a connection; a null NodeName throws
            // NullReferenceException here.
            if (NodeName.Length > 0)
            {
                using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
                {
                    // Mode 1 is the third variant of the shared duplicate query.
                    return access.IsRepeated(SortId, VersionId, NodeId, NodeCode, NodeName, OperationType, 1);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取一级节点
        /// </summary>  
        /// <returns>FirmSortData</returns>
        public FirmSortData GetAllRoot()
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Reads the top-level nodes regardless of status.
                return access.GetAllRoot();
            }
        }

        /// <summary>
        /// 获取一级节点 已应用的
        /// </summary>  
        /// <returns>FirmSortData</returns>
        public FirmSortData GetAllApplyedRoot()
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Same as GetAllRoot but limited by the access layer to applied roots.
                return access.GetAllApplyedRoot();
            }
        }

        /// <summary>
        /// 获取一级节点
        /// </summary>  
        /// <returns>FirmSortData</returns>
        public FirmSortData GetFirmSortByID(int intFirmSortID)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Returns the sort's data for the given ID as the access layer builds it.
                return access.GetFirmSortByID(intFirmSortID);
            }
        }

        /// <summary>
        /// 获取包含指定企业的一级节点
        /// </summary>
        /// <returns>FirmSortData</returns>
        public FirmSortData GetRootsExistFirm(string strFirmCode)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Looks up roots by firm code rather than by node ID.
                return access.GetRootsExistFirm(strFirmCode);
            }
        }

        /// <summary>
        /// 获取包含指定企业的一级节点，指定企业与一级节点一一对应，针对已应用的一级节点
        /// </summary>
        /// <returns>FirmSortData</returns>
        public FirmSortData GetApplyedRootsExistFirm(string strFirmCode)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Applied-roots variant of GetRootsExistFirm.
                return access.GetApplyedRootsExistFirm(strFirmCode);
            }
        }

        /// <summary>
        /// 获取包含指定企业的一级节点，指定企业与一级节点一一对应,该企业在这个树上有非R节点的子节点,针对已应用的一级节点
        /// </summary>
        /// <returns>FirmSortData</returns>
        public FirmSortData GetApplyedRootsFirmExistAndHasChild(string strFirmCode)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Further narrows GetApplyedRootsExistFirm as described in the summary; the
                // filtering happens in the access layer.
                return access.GetApplyedRootsFirmExistAndHasChild(strFirmCode);
            }
        }  

        /// <summary>
        /// 获取所有的节点信息
        /// </summary>       
        /// <returns>FirmSortData 所有节点数据</returns>
        public FirmSortData GetAllNode()
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Loads every node, so the result can be large.
                return access.GetAllNode();
            }
        }

        /// <summary>
        /// 取得已应用的合并体系中的叶子节点
        /// </summary>
        /// <returns>FirmSortData 所有叶子节点数据</returns>
        public FirmSortData GetAllApplyedNode()
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Applied-tree variant of GetAllNode.
                return access.GetAllApplyedNode();
            }
        }
        /// <summary>
        /// 获得所有的节点
        /// </summary>
        /// <param name="strFirmCode"></param>
        /// <returns></returns>
        public FirmData GetAllNodeByFirmCode(string strFirmCode, bool blIsIncludeSelf)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Returns FirmData, not FirmSortData; blIsIncludeSelf is passed through to decide
                // whether the given firm appears in its own result.
                return access.GetAllNodeByFirmCode(strFirmCode, blIsIncludeSelf);
            }
        }
        /// <summary>
        /// 判断是不是已应用的根节点
        /// </summary>
        /// <param name="strFirmCode"></param>
        /// <returns></returns>
        public bool IsApplyedRootNodeByFirmCode(string strFirmCode)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // True or false comes straight from the access layer.
                return access.IsApplyedRootNodeByFirmCode(strFirmCode);
            }
        }

        /// <summary>
        /// 获取特定企业的合并范围
        /// </summary>
        /// <param name="intFirmSortID">合并范围</param>
        /// <param name="intFirmSortVersionID">合并范围版本</param>
        /// <param name="strFatherFirmCode">企业编码</param>
        /// <returns>FirmSortData 特定企业的合并范围</returns>
        public FirmSortData GetBranchNodes(int intFirmSortID, int intVersionID, string strFatherFirmCode)
        {
            // The sort ID and version together pick one tree version, and the firm code picks the
            // branch within it.
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                return access.GetBranchNodes(intFirmSortID, intVersionID, strFatherFirmCode);
            }
        }

        /// <summary>
        /// 查找重点企业列表中的所有节点
        /// </summary>
        /// <returns>FirmSortData 树的所有节点</returns>
        public FirmSortData GetAllNodeIncludeOtherFirmList()
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Takes no filter; the selection is fixed in the access layer.
                return access.GetAllNodeIncludeOtherFirmList();
            }
        }

        /// <summary>
        /// 查找树的所有节点(包括综合本位币节点)
        /// </summary> 
        /// <param name="intSortID">树的ID</param> 
        /// <param name="intVersionID">树的Version</param> 
        /// <returns>FirmSortData 树的所有节点</returns>
        public FirmSortData GetNodeInOneRoot(int intSortID, int intVersionID)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Returns every node of one tree version.
                return access.GetNodeInOneRoot(intSortID, intVersionID);
            }
        }

        /// <summary>
        /// 特定企业的最底层节点
        /// </summary> 
        /// <param name="intSortID">树的ID</param> 
        /// <param name="intVersionID">树的Version</param> 
        /// <param name="strFirmCode">企业编码</param> 
        /// <returns>FirmSortData 特定企业的最底层节点</returns>
        public FirmSortData GetChildNodesByFirm(int intFirmSortID, int intFirmSortVersionID, string strFirmCode)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Same sort, version and firm arguments as GetBranchNodes, but the access layer
                // returns the lowest nodes instead of the branch.
                return access.GetChildNodesByFirm(intFirmSortID, intFirmSortVersionID, strFirmCode);
            }
        }

        /// <summary>
        /// 获得父节点
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="LevelCount"></param>
        /// <returns></returns>
        public FirmSortData GetFatherNode(Int32 NodeID, int LevelCount)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // LevelCount is passed through unchanged to decide which ancestor is returned.
                return access.GetFatherNode(NodeID, LevelCount);
            }
        }

        /// <summary>
        /// 获得指定节点的所有直接子节点
        /// </summary>
        /// <param name="NodeID"></param>
        /// <returns></returns>
        public FirmSortData GetChildEntity(int NodeID)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Returns only direct children, not the whole subtree.
                return access.GetChildEntity(NodeID);
            }
        }

        /// <summary>
        /// 获取末下层节点 
        /// </summary>
        /// <param name="intSortID">treeID</param>
        /// <param name="intVersionID">version</param>
        /// <param name="strFatherFirmCode">首层企业</param>
        /// <returns></returns>
        public FirmSortData GetSonChildNodes(int intFirmSortID, int intVersionID, string strFatherFirmCode)
        {
            using (FirmSortAccess access = new FirmSortAccess(GetAccConnStr()))
            {
                // Same arguments as GetBranchNodes, routed to a separate access query.
                return access.GetSonChildNodes(intFirmSortID, intVersionID, strFatherFirmCode);
            }
        }

        /// <summary>
        /// 根据节点编码字符串和企业号获取所有已应用的直接子节点
        /// </summary>
        /// <param name="NodeIDString">节点编码字符串</param>
        /// <param name="firmCodeList">企业编码列表字符串</param>
        /// <returns>
        /// 树的子节点数据，列分别是:ROOT([树名称+树类型]), NODEIDSTRING(子节点编码), NODENAME(子节点名称), PROPERTY([子节点类型+"N"])
        /// </returns>
        public string[,] GetAllApplyedChildEntityByIDList(string NodeIDString, string firmCodeList)
        {
            // This call goes through the FirmSort rules class rather than FirmSortAccess, and its
            // string grid is returned unchanged.
            FirmSort firmsort = new FirmSort(GetAccConnStr());
            return firmsort.GetAllApplyedChildEntityByIDList(NodeIDString, firmCodeList);
}

        /// <summary>
        /// 获取具有企业的节点
        /// </summary>
        /// <param name="fsData">FirmSortData 所有合并分类树</param>
        /// <param name="firmData">DataSet 企业</param>
        /// <param name="strFirmCodeColumn">企业编码列名</param>
        /// <returns>FirmSortData 具有企业的合并分类树</returns>
        public FirmSortData GetNodeInList(FirmSortData fsData, DataSet firmData,  string strFirmCodeColumn)
        {
            // strFirmCodeColumn names the column in firmData holding firm codes; the filtering
            // itself is done by FirmSort.
            FirmSort firmsort = new FirmSort(GetAccConnStr());
            return firmsort.GetNodeInList(fsData, firmData, strFirmCodeColumn);
        }

        /// <summary>
        /// 生成树视图构建器（从FirmSortAccess.GetAllRoot()收到的数据集生成一个TreeView树）的视图生成器
        /// </summary>
        /// <param name="fsData">FirmSortAccess.GetAllRoot()收到的数据集</param>
        /// <returns>生成的显示构建器</returns>
        public static TreeViewBuilder GetFirmSortTreeViewBuilder(FirmSortData fsData)
        {
            // Static, so it needs no connection; it only configures a builder over an already
            // loaded data set.
            TreeViewBuilderByDataSet builder = new TreeViewBuilderByDataSet();
            // NodeName, NodeCode and CompanyName feed the visible node text through
            // ShowManagerOneBlank below.
            string[] strNodeTextColumn = { "NodeName", "NodeCode", "CompanyName" }; 
            // Eight data columns are handed to the data formatter, in this order.
            string[] strNodeDataColumn = { "NodeCode", "NodeName", "NodeProperty", "Stamp" , "SortID", "VersionID", "Status", "CompanyName" };
            // Only the FirmSort table is used; the tree nodes are built from
            // its NodeID/FatherID links.
            builder.DT = fsData.Tables["FirmSort"];
            // Each row's NodeID is matched against other rows' FatherID to place it in the tree.
            builder.NodeIdColumn = "NodeID";
            // A FatherID with no matching NodeID makes that row a top-level node.
            builder.ParentNodeIdColumn = "FatherID";
            builder.RootTag = null;//无根
            // Only this builder sets a key column; the edit builder below leaves NodeKeyColumn
            // unset.
            builder.NodeKeyColumn = "NodeKey";
            // NodeProperty, the same column Insert checks for "R", chooses each node's image.
            builder.NodeImageColumn = "NodeProperty";
            // ShowManagerOneBlank combines the three text columns into the node label.
            builder.NodeTextColumn = new ShowManagerOneBlank(strNodeTextColumn);
            // ShowManagerAnd combines the eight data columns into the node data.
            builder.NodeDataColumn = new ShowManagerAnd(strNodeDataColumn);
            // Returned as the base TreeViewBuilder type; the data set is not read until the caller
            // builds the tree.
            return builder;
        }

        /// <summary>
        /// 生成树视图构建器（从FirmSortAccess.GetAllRoot()收到的数据集生成一个TreeView树，但是编码有两列）的视图生成器，这里是针对“编辑”，因为“编辑修改”比较特别
        /// </summary>
        /// <param name="fsData">FirmSortAccess.GetAllRoot()收到的数据集</param>
        /// <returns>生成的显示构建器</returns>
        public static TreeViewBuilder GetFirmSortEditTreeViewBuilder(FirmSortData fsData)
        {
            TreeViewBuilderByDataSet builder = new TreeViewBuilderByDataSet();
            string[] strNodeTextColumn = { "NodeName", "NodeCode", "CompanyName" };
            string[] strNodeDataColumn = { "NodeCode", "NodeName", "NodeProperty", "Stamp", "SortID", "VersionID", "Status", "CompanyName" };   
            //构建(建立) 不同id方式的（平面）DataTable 
            builder.DT = fsData.Tables["FirmSort"];
            // Uses the same NodeID to FatherID linking as the non-edit builder.
            builder.NodeIdColumn = "NodeID";
            builder.ParentNodeIdColumn = "FatherID";
            // Images are again taken from NodeProperty.
            builder.NodeImageColumn = "NodeProperty";        
            builder.RootTag = null;//无根
            // Node text is built exactly as in GetFirmSortTreeViewBuilder.
            builder.NodeTextColumn = new ShowManagerOneBlank(strNodeTextColumn);
            builder.NodeDataColumn = new ShowManagerAndForEdit(strNodeDataColumn);//区别在这里 
            // Apart from the data formatter, this builder differs only in leaving NodeKeyColumn
            // unset.
            return builder;
        }        
    }
}
