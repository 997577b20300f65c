/*
 * Facade for the consolidation item tree of one firm. The firm code given at construction scopes
 * every ConsolidateItem rules object and ConsolidateItemAccess data object this class creates.
 * Writes build a one-row ConsolidateItemData in memory and hand it to the rules layer. Reads open
 * an access object in a using block and return its dataset after disposal. Most public methods
 * first check that the code or type string is non-empty through ApplicationAssert, using messages
 * from the shared resource manager. A new item starts with Status "0" and later moves through the
 * states listed on SetState.
 */
using System.Data;
using System.Resources;

using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;

using SELSARO.SYDAFEN.SystemFramework;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 业务门面ConsolidateItemSystem类
    /// </summary>
    public class ConsolidateItemSystem : SystemBase
    {
        /// <summary>
        /// Rows per page, read once from the system parameters when the facade is built.
        /// </summary>
        private int nLineNumPerPage;
        /// <summary>
        /// The firm whose item tree every read and write of this instance targets; it is set once
        /// in the constructor.
        /// </summary>
        private string firmCode;

        public ConsolidateItemSystem(string firmCode,string AccConnStr) : base(AccConnStr)
        {
            this.firmCode = firmCode;
			// A SYDAFENSysParaSystem is created on every construction just to read LineNumPerPage.
			this.nLineNumPerPage=new SYDAFENSysParaSystem(AccConnStr).LineNumPerPage;
        }
        /// <summary>
        /// Field initializers run before the constructor body, so resMgr is ready for the
        /// assertions in every method.
        /// </summary>
        private ResourceManager   resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
        #region  增加 添加合并项目数据记录
        /// <summary>
        /// 添加合并项目数据记录  fatherCode为null时说明是创建顶层节点
        /// </summary>
        /// <param name="consolidateItemCode">合并项目编码</param>
        /// <param name="fatherCode">父节点编码</param>
        /// <param name="consolidateItemName">合并项目名称</param>
        /// <param name="consolidateItemType">合并项目类型</param>
        /// <param name="typeName">数据类型</param>
        /// <param name="isInclude">计入抵消差额</param>
        /// <param name="rateName">折算方式</param>
        /// <returns>操作是否成功</returns>
        public bool CreateConsolidateItem(string consolidateItemCode, string fatherCode, string consolidateItemName, string consolidateItemType,string typeName, string isInclude ,string rateName)
        {
			
            // consolidateItemCode.Length is evaluated before the check, so a null code throws
            // NullReferenceException instead of reaching the assertion.
            ApplicationAssert.CheckCondition(consolidateItemCode.Length>0,resMgr.GetString("ConsItem.CodeError"),ApplicationAssert.LineNumber);
            ConsolidateItemData cid = new ConsolidateItemData();
            DataTable dt = cid.Tables["ConsolidateItem"];
            DataRow newRow = dt.NewRow();
            newRow["ConsolidateItemCode"] = consolidateItemCode;
            newRow["FatherCode"] = fatherCode;
            newRow["ConsolidateItemName"] = consolidateItemName;
            newRow["ConsolidateItemType"] = consolidateItemType;
            newRow["TypeName"] = typeName;
            newRow["IsInclude"] = isInclude ;
            newRow["RateName"] = rateName ;
            newRow["Status"] = "0";//临时记录
            // The row is left in the Added state, so the rules layer receives it as a new record.
            dt.Rows.Add(newRow);

            ConsolidateItem ci = new ConsolidateItem(this.firmCode,GetAccConnStr());
            // A new rules object scoped to this firm performs the insert; its bool is the method's
            // result.
            return ci.Insert(cid);
        }
        #endregion
        #region 更新合并项目数据记录
        /// <summary>
        /// 更新合并项目数据记录
        /// </summary>
        /// <param name="consolidateItemCode">合并项目编码</param>
        /// <param name="consolidateItemName">合并项目名称</param>
        /// <param name="consolidateItemType">合并项目类型</param>
        /// <param name="typeName">数据类型</param>
        /// <param name="isInclude">计入抵消差额</param>
        /// <param name="rateName">折算方式</param>
        /// <param name="stamp">时间戳</param>
        /// <returns>true 成功 false 失败</returns>
        public bool UpdateConsolidateItem(string consolidateItemCode, string consolidateItemName, string consolidateItemType, string typeName, string isInclude, string rateName, string stamp)
        {
			
            ApplicationAssert.CheckCondition(consolidateItemCode.Length>0,resMgr.GetString("ConsItem.CodeError"),ApplicationAssert.LineNumber);
            // Unlike create, this row leaves FatherCode and Status unset, so the update cannot
            // move an item in the tree or change its state.
            ConsolidateItemData cid = new ConsolidateItemData();
            DataTable dt = cid.Tables["ConsolidateItem"];
            DataRow newRow = dt.NewRow();
            newRow["ConsolidateItemCode"] = consolidateItemCode;
            newRow["ConsolidateItemName"] = consolidateItemName;
            newRow["ConsolidateItemType"] = consolidateItemType;
            newRow["TypeName"] = typeName;
            newRow["IsInclude"] = isInclude;
            newRow["RateName"] = rateName;
            // The caller's stamp is copied into the row as given, so the rules layer receives it
            // together with the new values.
            newRow["Stamp"] = stamp;
            dt.Rows.Add(newRow);
            // AcceptChanges turns the new row from Added into Unchanged, so it is handled as an
            // existing item rather than an insert.
            dt.AcceptChanges();
            // Re-assigning the same code flips the row to Modified; without this line it would
            // stay Unchanged after AcceptChanges.
            newRow["ConsolidateItemCode"] = consolidateItemCode;

            ConsolidateItem ci = new ConsolidateItem(this.firmCode,GetAccConnStr());
            return ci.Update(cid);
        }
        #endregion
        #region 删除合并项目数据记录
        /// <summary>
        /// 删除合并项目数据记录
        /// </summary>
        /// <param name="consolidateItemID">合并项目编码</param>
        /// <returns>true 成功 false 失败</returns>
        public bool DeleteConsolidateItem(string consolidateItemID)
        {
			
            ApplicationAssert.CheckCondition(consolidateItemID.Length>0,resMgr.GetString("ConsItem.CodeError"),ApplicationAssert.LineNumber);
            //使用业务规则对象删除   
            ConsolidateItem ci = new ConsolidateItem(this.firmCode,GetAccConnStr());
            // Deletion needs only the code; unlike update and SetState, no stamp is passed.
            return ci.Delete(consolidateItemID);
        }
        #endregion
        #region 设置合并项目数据记录的状态属性
        /// <summary>
        /// 设置合并项目数据记录的状态属性
        /// </summary>
        /// <param name="consolidateItemID">项目编码</param>
        /// <param name="stamp">时间戳</param>
        /// <param name="state">
        ///                       0 临制状态，切换为1 
        ///                       1 正常状态已设为正常在使用的合并项目
        ///                       2 已废弃
        ///                       3 切换为停用
        ///                       4 停用状态已停用的合并项目
        ///                       5 启用 切换为正在使用
        /// 注：正在使用 通过系统内部刷新操作设置
        /// </param>
        /// <returns>成功 true 失败 false</returns>
        public bool SetState(string consolidateItemID, string stamp, int state) 
        {
            ApplicationAssert.CheckCondition(consolidateItemID.Length>0,resMgr.GetString("ConsItem.CodeError"),ApplicationAssert.LineNumber);

            //使用业务规则对象更新项目的状态属性
            ConsolidateItem ci = new ConsolidateItem(this.firmCode,GetAccConnStr());
            // state is passed without a range check, so values outside the 0 to 5 listed above
            // reach the rules layer as they are.
            return ci.SetState(consolidateItemID, stamp, state);
        }
        #endregion
        #region 根据项目编码编码读取合并项目数据记录
        /// <summary>
        /// 根据项目编码编码读取合并项目数据记录
        /// </summary>
        /// <param name="consolidateItemCode">项目编码编码</param>
        /// <returns>DataSet 包含符合条件的一条合并项目记录</returns>
        public ConsolidateItemData RetrieveConsolidateItemByCode(string consolidateItemCode)
        {
			
            ApplicationAssert.CheckCondition(consolidateItemCode.Length>0,resMgr.GetString("ConsItem.CodeError"),ApplicationAssert.LineNumber);
            using(ConsolidateItemAccess ca = new ConsolidateItemAccess(this.firmCode,GetAccConnStr()))
            {
                // The using block disposes the access object as the dataset is returned; the
                // summary expects a single matching row.
                return ca.GetConsolidateItemByCode(consolidateItemCode);
            }
        }
        #endregion
        #region 读取所有合并项目数据记录
        /// <summary>
        /// 读取所有合并项目数据记录
        /// </summary>
        /// <returns>DataSet 包含的所有合并项目记录</returns>
        public ConsolidateItemData RetrieveAllConsolidateItemList()
        {
            using(ConsolidateItemAccess ca = new ConsolidateItemAccess(this.firmCode,GetAccConnStr()))
            {
                // No filter and no assertion: every item in this firm's tree comes back.
                return ca.GetAllConsolidateItemList();
            }
        }
        #endregion
        #region 读取指定类型所有合并项目数据记录
        /// <summary>
        /// 读取指定类型和状态的合并项目数据记录
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="status">项目状态</param>
        /// <returns>DataSet 包含指定类型所有合并项目记录</returns>
        public ConsolidateItemData RetrieveConsolidateItemByType(string type,string status)
        {
			
            ApplicationAssert.CheckCondition(type.Length>0,resMgr.GetString("ConsItem.TypeError"),ApplicationAssert.LineNumber);
            using(ConsolidateItemAccess ca = new ConsolidateItemAccess(this.firmCode,GetAccConnStr()))
            {
                // This overload requires a non-empty type and forwards status; the one-argument
                // overload skips the check and leaves out status.
                return ca.GetConsolidateItemListByType(type,status);
            }
        }
        /// <summary>
        /// 读取指定类型正在使用的合并项目数据记录
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>DataSet 包含指定类型正在使用的合并项目记录</returns>
        public ConsolidateItemData RetrieveConsolidateItemByType(string type)
        {
            using(ConsolidateItemAccess ca = new ConsolidateItemAccess(this.firmCode,GetAccConnStr()))
            {
                // type is not checked here, so an empty type reaches GetConsolidateItemListByType
                // unchanged.
                return ca.GetConsolidateItemListByType(type);
            }
        }
        #endregion
        #region 判定合并项目是否是末级
        /// <summary>
        /// 判定合并项目是否是末级
        /// </summary>
        /// <param name="consolidateItemCode">合并项目编码</param>
        /// <returns>true是 false 不是末级</returns>
        public bool IsConsolidateItemEndLevelByCode(string consolidateItemCode)
        {
            using(ConsolidateItemAccess ca = new ConsolidateItemAccess(this.firmCode,GetAccConnStr()))
            {
                // A true result from the access layer means the item is end level in this firm's
                // tree.
                return  ca.IsConsolidateItemEndLevelByCode(consolidateItemCode);
            }
        }
        #endregion
        #region 获取债权债务、借贷、收益、少数股东权益的四大特殊项目
        /// <summary>
        /// 读取四大特殊合并项目数据记录
        /// </summary>
        /// <returns>始终返回null</returns>
        public ConsolidateItemData GetFourSpecialConsolidateItem()
        {
            return null;
        }
        #endregion
    }
}
