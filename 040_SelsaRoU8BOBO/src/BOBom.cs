/*
 * Business-object facade over DACBom for BOM lookups, material requirement expansion, pre-sales
 * quote data for DRP and BOM report queries. Every method builds a new DACBom, hands it this
 * object's user context through UserContextHelper, then forwards its arguments unchanged. Methods
 * that fill a DataSet test the int the data-access call returns and give null when it is below
 * one, so callers receive either a filled set or null, never an empty one. Scalar, array, boolean
 * and DateTime results pass through exactly as DACBom returns them.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BO.DAC;


namespace SelsaRo.U8.BO.BO
{
	/// <summary>
	/// Declares no fields, so nothing is kept on an instance between calls; each method stands
	/// alone.
	/// </summary>
	public class BOBom : BusinessObject
	{
		/// <summary>
		/// Get bomid by opcomponent's id
		/// </summary>
		/// <param name="opComponentId">opcomponent's id</param>
		/// <returns>bomid</returns>
		public int GetBomIdByOpComponentId(int opComponentId)
		{
			// A fresh DACBom per call; no data-access object is cached or shared between methods.
			DACBom bom = new DACBom() ;
			// The context is passed before the query is made, so the lookup runs with this
			// business object's user context rather than the DACBom's own.
			UserContextHelper.TransUserContext(this, bom);
			// Neither the id nor the result is checked here, so an id with no match yields
			// whatever value DACBom produces for it.
			return bom.GetBomIdByOpComponentId(opComponentId );
		}

		/// <summary>
		/// Get BomType By BomId
		/// </summary>
		/// <param name="bomid">bomId</param>
		/// <returns>BomType</returns>
		public int GetBomTypeByBomId(int bomid)
		{
			DACBom bom = new DACBom() ;
			UserContextHelper.TransUserContext(this, bom);
			// Same create, pass context, forward pattern; the BOM type comes back as the plain int
			// DACBom returns.
			return bom.GetBomTypeByBomId(bomid);
		}

        /// <summary>
        /// 按 共享件物料ID 查询所有受配置清单的BOM清单的父件清单
        /// </summary>
        /// <param name="partId">共享件物料ID</param>
        /// <returns>父件清单</returns>
        public int[] GetCmnBomParentIdBySharingId(int partId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // The parent id array is returned as DACBom gives it, with no null or empty check in
            // this method.
            return bom.GetCmnBomParentIdBySharingId(partId);
        }

        /// <summary>
        /// 查询指定物料的BOM清单ID
        /// </summary>
        /// <param name="partId">物料ID</param>
        /// <param name="bomtype">BOM类型</param>
        /// <returns></returns>
        public int[] GetBomIdsByPartId(int partId, int bomtype)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // bomtype is forwarded untouched, so only BOMs of that type are asked for; the id
            // array is not filtered further here.
            return bom.GetBomIdsByPartId(partId, bomtype);
        }       

        /// <summary>
        /// 判断 组件件物料ID 是否在父件的BOM清单中
        /// </summary>
        /// <param name="parentId">父件ID</param>
        /// <param name="componentPartId">组件件物料ID</param>
        /// <returns></returns>
        public bool IsComponentOfBomParent(int parentId, int componentPartId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // The boolean comes straight from DACBom; no caching, so each call queries again.
            return bom.IsComponentOfBomParent(parentId, componentPartId);            
        }

        /// <summary>
        /// 按 父件内码 查询该父件是否存在BOM清单
        /// </summary>
        /// <param name="parentId">父件内码</param>
        /// <returns></returns>
        public bool IsExistBomByParentId(int parentId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // Returns DACBom's answer directly; nothing here distinguishes a missing parent from
            // one without a BOM.
            return bom.IsExistBomByParentId(parentId);            
        }

        /// <summary>
        /// 按 父件内码 查询是否存在通用件BOM清单
        /// </summary>
        /// <param name="parentId">父件内码</param>
        /// <returns></returns>
        public bool IsCommonBomParent(int parentId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // Delegates the common-BOM test to DACBom without any local check of parentId.
            return bom.IsCommonBomParent(parentId);            
        }        

        /// <summary>
        /// 按 受配置件物料ID 查询该受配置件父件是否存在已配置BOM清单
        /// </summary>
        /// <param name="parentId">父件内码</param>
        /// <param name="sharingPartId">受配置件物料ID</param>
        /// <returns></returns>
        public bool IsCommonBomOfBomParent(int parentId, int sharingPartId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // Both ids go to DACBom as given; the boolean result is returned unchanged.
            return bom.IsCommonBomOfBomParent(parentId, sharingPartId);            
        }

        /// <summary>
        /// 获取通用BOM分支元素列表
        /// </summary>
        /// <param name="bomId">BOM内码</param>
        /// <returns></returns>
        public DataSet LoadComponentSubByBomId(int bomId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // The DataSet is created empty here and filled in place by the data-access call, whose
            // int result is then tested.
            DataSet dsBom = new DataSet();
            int result = bom.RetrieveComponentSubByBomId(dsBom, bomId);
            // Example: a result of 0 or -1 returns null and the filled rows are dropped; a result
            // of 3 returns dsBom.
            if (result < 1)
            {
                return null;
            }
            return dsBom;
        }

        #region 售前bom

        #region 报价管理

        /// <summary>
        /// 拷贝备料表页面需要的数据，给DRP调用
        /// </summary>
        /// <param name="bomId"></param>
        /// <returns></returns>
        public DataSet GetBomDsByBomIdInterface(int bomId)
        {
            // Per its summary this serves DRP for copying stock-preparation page data; it follows
            // the same fill-then-test pattern as LoadComponentSubByBomId.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet dsBom = new DataSet();
            int result = bom.GetBomDsByBomIdInterface(dsBom, bomId);
            if (result < 1)
            {
                return null;
            }
            return dsBom;
        }

        /// <summary>
        /// 审核前支持物料查找，给DRP调用
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="bomType"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public DataSet GetBomDsByPartIdInterface(int partId, int bomType, string status)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet dsBom = new DataSet();
            // The status string is passed as-is, so its format is whatever
            // GetBomDsByPartIdInterface in DACBom expects.
            int result = bom.GetBomDsByPartIdInterface(dsBom, partId, bomType, status);
            if (result < 1)
            {
                return null;
            }
            return dsBom;
        }

        /// <summary>
        /// 返回一种物料变形后对应BOM子件列表。给DRP调用
        /// </summary>
        /// <param name="bomId"></param>
        /// <param name="scale"></param>
        /// <param name="auxscale"></param>
        /// <returns></returns>
        public DataSet GetComponentDsInterface(int bomId, int scale, int auxscale)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet dsComponent = new DataSet();
            // scale and auxscale are forwarded without rounding or range checks; any precision
            // handling happens in DACBom.
            int result = bom.GetComponentDsInterface(dsComponent, bomId, scale, auxscale);
            if (result < 1)
            {
                return null;
            }
            return dsComponent;
        }

        /// <summary>
        /// 获取变形BOM扩展ATO，给DRP调用
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="bomId"></param>
        /// <param name="date"></param>
        /// <param name="cbomid"></param>
        /// <returns></returns>
        public DataSet GetExpandATOInterface(int partId, int bomId, DateTime date, int cbomid)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet dsATOBom = new DataSet();
            // partId, bomId, date and cbomid all reach DACBom unchanged; the set is returned only
            // when the result is one or more.
            int result = bom.GetExpandATOInterface(dsATOBom, partId, bomId, date, cbomid);
            if (result < 1)
            {
                return null;
            }
            return dsATOBom;
        }
        
        #endregion

        /// <summary>
        /// 根据父件Id和BOM代码获得父件的相关已配置BOM清单的内码
        /// </summary>
        /// <param name="parentId">父件Id</param>
        /// <param name="code">已配置BOM代码</param>
        /// <returns>已配置BOM内码</returns>
        public int GetCBomIdByCode(int parentId, string code)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // The code string is not trimmed or validated here; the returned id is whatever DACBom
            // finds for that parent and code.
            return bom.GetCBomIdByCode(parentId, code);
        }

        /// <summary>
        /// 判断是否存在某内码的BOM
        /// </summary>
        /// <param name="bomId">指定BOM内码</param>
        /// <returns>存在返回真;不存在返回假</returns>
        public bool IsBomIdExist(int bomId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // A direct existence test; no DataSet is built, so it is cheaper than loading a BOM
            // just to check it.
            return bom.IsBomIdExist(bomId);
        }

        #endregion

        #region 物料需求计算

        /// <summary>
        /// 制定父件进行单层BOM展开
        /// </summary>
        /// <param name="parentId">父件内码</param>
        /// <param name="effDate">有效日期</param>
        /// <param name="type">BOM类型</param>
        /// <param name="isPlanRate">是否考虑BOM计划用料系数</param>
        /// <param name="lev">BOM展开层级数</param>
        /// <param name="startLev">开始层级数</param>
        /// <returns></returns>
        public DataSet ExpandBomBySglParent(int parentId, DateTime effDate, int type, int isPlanRate, int lev, int startLev)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet ds = new DataSet();
            // All expansion settings pass through; isPlanRate is an int flag here, not a bool, and
            // its accepted values are decided in DACBom.
            int result = bom.ExpandBomBySglParent(ds, parentId, effDate, type, isPlanRate, lev, startLev);
            if (result < 1)
            {
                // Null covers both an empty expansion and a negative result, so callers cannot
                // tell the two apart from this method.
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 制定组件进行单层BOM展开
        /// </summary>
        /// <param name="compId">组件内码</param>
        /// <param name="effDate">有效日期</param>
        /// <param name="isPlanRate">是否考虑BOM计划用料系数</param>
        /// <param name="lev">BOM展开层级数</param>
        /// <param name="startLev">开始层级数</param>
        /// <returns></returns>
        public DataSet ExpandBomBySglComponent(int compId, DateTime effDate, int isPlanRate, int lev, int startLev)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet ds = new DataSet();
            // Mirrors ExpandBomBySglParent but starts from a component and takes no BOM type
            // argument.
            int result = bom.ExpandBomBySglComponent(ds, compId, effDate, isPlanRate, lev, startLev);
            if (result < 1)
            {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 制定父件进行多层BOM展开预处理
        /// </summary>
        /// <param name="sInvCode">父件起始编码</param>
        /// <param name="eInvCode">父件终止编码</param>
        /// <param name="sFrees">父件起始特征码</param>
        /// <param name="eFrees">父件终止特征码</param>
        /// <param name="sVersion">父件起始版本</param>
        /// <param name="eVersion">父件终止版本</param>
        /// <param name="sDate">父件起始有效日期</param>
        /// <param name="eDate">父件终止有效日期</param>
        public void PreExpandBomByParent(string sInvCode, string eInvCode, string[] sFrees, string[] eFrees,
            int sVersion, int eVersion, DateTime sDate, DateTime eDate)
        {
            // Per its summary this prepares a multi-level expansion by parent; it returns nothing
            // and checks no result.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // The whole code, option, version and date range is handed to DACBom; no bound is
            // compared with its partner here, so a start after its end is not caught in this
            // class.
            bom.PreExpandBomByParent(sInvCode, eInvCode, sFrees, eFrees, sVersion, eVersion, sDate, eDate);
        }

        /// <summary>
        /// 制定父件进行多层BOM展开
        /// </summary>
        /// <param name="type">BOM类型</param>
        /// <param name="isPlanRate">是否考虑BOM计划用料系数</param>
        /// <param name="lev">BOM展开层级数</param>
        /// <param name="startLev">开始层级数</param>
        /// <returns></returns>
        public DataSet ExpandBomByParent(int type, int isPlanRate, int lev, int startLev)
        {
            // This method takes no parent range: the range goes only to PreExpandBomByParent, and
            // since each call builds its own DACBom, any link between the two calls is not held by
            // this class.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet ds = new DataSet();
            // Only type, isPlanRate, lev and startLev are sent; what is expanded depends on
            // DACBom, not on anything stored here.
            int result = bom.ExpandBomByParent(ds, type, isPlanRate, lev, startLev);
            if (result < 1)
            {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 制定组件进行多层BOM展开预处理
        /// </summary>
        /// <param name="sInvCode">组件起始编码</param>
        /// <param name="eInvCode">组件终止编码</param>
        /// <param name="sFrees">组件起始特征码</param>
        /// <param name="eFrees">组件终止特征码</param>
        /// <param name="effDate">组件有效日期</param>
        public void PreExpandBomByComp(string sInvCode, string eInvCode, string[] sFrees, string[] eFrees,
            DateTime effDate)
        {
            // Prepares a component-based expansion per its summary; like PreExpandBomByParent it
            // has no return value and no result check.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // Unlike the parent variant, only a single effDate is forwarded, with no version or
            // date range.
            bom.PreExpandBomByComp(sInvCode, eInvCode, sFrees, eFrees, effDate);
        }

        /// <summary>
        /// 制定组件进行多层BOM展开
        /// </summary>
        /// <param name="type">BOM类型</param>
        /// <param name="isPlanRate">是否考虑BOM计划用料系数</param>
        /// <param name="lev">BOM展开层级数</param>
        /// <param name="startLev">开始层级数</param>
        /// <returns></returns>
        public DataSet ExpandBomByComp(int type, int isPlanRate, int lev, int startLev)
        {
            // Counterpart of PreExpandBomByComp; as with ExpandBomByParent, the component range is
            // not passed again here.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet ds = new DataSet();
            // A result below one gives null, matching the other expansion methods.
            int result = bom.ExpandBomByComp(ds, type, isPlanRate, lev, startLev);
            if (result < 1)
            {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 制定一批物料进行展开预处理
        /// </summary>
        /// <param name="type">用料展开类型： 
        ///                    0 - 逆向展开
        ///                    1 - 正向展开 
        /// </param>
        /// <param name="sInvCode">物料起始编码</param>
        /// <param name="eInvCode">物料终止编码</param>
        /// <param name="sFrees">物料起始特征码</param>
        /// <param name="eFrees">物料终止特征码</param>
        /// <param name="sVersion">父件起始版本（type等于0时有效）</param>
        /// <param name="eVersion">父件终止版本（type等于0时有效）</param>
        /// <param name="sDate">父件起始有效日期（type等于0时有效）</param>
        /// <param name="eDate">父件终止有效日期（type等于0时有效）</param>
        /// <param name="sIdentCode">起始单件跟踪号</param>
        /// <param name="eIdentCode">终止单件跟踪号</param>
        public void PreExpandBomCompQty(int type, string sInvCode, string eInvCode, string[] sFrees, string[] eFrees,
            int sVersion, int eVersion, DateTime sDate, DateTime eDate, string sIdentCode, string eIdentCode)
        {
            // type selects reverse (0) or forward (1) expansion per the summary; the version and
            // date bounds are documented as used only when type is 0, but they are forwarded
            // whatever type is.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // All eleven arguments go to DACBom in the same order, including the single-item
            // tracking number range, with no local checks.
            bom.PreExpandBomCompQty(type, sInvCode, eInvCode, sFrees, eFrees, sVersion, eVersion,
                sDate, eDate, sIdentCode, eIdentCode);
        }

        /// <summary>
        /// 制定一批物料进行展开
        /// </summary>
        /// <param name="qty">展开数量</param>
        /// <param name="sel">展开方式</param>
        /// <param name="isPlanRate">是否考虑BOM计划用料系数</param>
        /// <param name="lev">BOM展开层级数</param>
        /// <returns></returns>
        public DataSet ExpandBomCompQty(decimal qty, int sel, int isPlanRate, int lev)
        {
            // Per its summary this expands the batch set up by PreExpandBomCompQty; that batch is
            // not passed in, only qty, sel, isPlanRate and lev.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet ds = new DataSet();
            // qty is a decimal and goes to DACBom unchanged, so zero or negative quantities are
            // not rejected here.
            int result = bom.ExpandBomCompQty(ds, qty, sel, isPlanRate, lev);
            if (result < 1)
            {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 查询父件是否存在替代件
        /// </summary>
        /// <param name="parentId">父件内码</param>
        /// <returns>存在返回真;不存在返回假</returns>
        public bool IsSubBomExist(int parentId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // The substitute check is answered entirely by DACBom and returned as-is.
            return bom.IsSubBomExist(parentId);
        }

        /// <summary>
        /// 查询BOM物料某版本的有效日期
        /// </summary>
        /// <param name="parentId">父件内码</param>
        /// <param name="version">版本号</param>
        /// <returns>有效日期</returns>
        public DateTime GetVersionEffDateByPartenIdVersion(int parentId, int version)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // DateTime is a value type, so this never returns null; what comes back for an unknown
            // version is decided by DACBom.
            return bom.GetVersionEffDateByPartenIdVersion(parentId, version);
        }

        #endregion        

        #region BOM报表查询

        /// <summary>
        /// 按组件物料内码，查询组件所有的父件信息
        /// </summary>
        /// <param name="componentId">BOM组件物料内码</param>
        /// <param name="effDate">组件有效日期</param>
        /// <param name="plan">计划用量系数</param>
        /// <param name="status">数组表示要查询的BOM状态</param>    
        /// <returns>查询成功返回组件所有父件信息的DataSet对象</returns>
        public DataSet BO02002ParentByComponentId(int componentId, DateTime effDate, int plan, int[] status)
        {      
            // Report lookup of every parent of a component; componentId, effDate, plan and the
            // status array are forwarded.
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet dsBom = new DataSet();
            // The status array is passed by reference as given; a null or empty array is not
            // handled in this method.
            int result = bom.BO02002ParentByComponentId(dsBom, componentId, effDate, plan, status);
            if (result < 1)
            {
                return null;
            }
            return dsBom;
            
        }

        /// <summary>
        /// 按指定BOM查找该BOM下所有组件的信息
        /// </summary>
        /// <param name="bomId">BOM内码</param>
        /// <param name="parentId">父件内码</param>
        /// <param name="effDate">组件有效日期</param>
        /// <param name="type">BOM类型</param>
        /// <param name="plan">计划用量系数</param>
        /// <param name="qty">数量</param>
        /// <param name="status">数组表示要查询的BOM状态</param>    
        /// <returns>查询成功返回BOM组件信息的DataSet对象</returns>
        public DataSet BO02001ByBomId(int bomId, int parentId, DateTime effDate, int type, int plan, decimal qty, int[] status)
        {            
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet dsBom = new DataSet();
            // bomId and parentId are both sent, along with qty as a decimal; none is checked
            // against the other here.
            int result = bom.BO02001ByBomId(dsBom, bomId, parentId, effDate, type, plan, qty, status);
            if (result < 1)
            {
                // Null is returned when the result is below one, so an empty report and a failed
                // lookup look the same to the caller.
                return null;
            }
            return dsBom;
            
        }

        #endregion

        /// <summary>
        /// 获取指定组件的替代件信息
        /// </summary>
        /// <param name="componentId">组件物料内码</param>
        /// <returns>查询成功返回替代件的DataSet对象</returns>
        public DataSet GetComponentSubstitutesByComponenetId(int componentId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            DataSet dsBom = new DataSet();
            // The component id is forwarded under its method name's spelling; a result below one
            // returns null.
            int result = bom.GetComponentSubstitutesByComponenetId(dsBom, componentId);
            if (result < 1)
            {
                return null;
            }
            return dsBom;
            
        }

        /// <summary>
        /// 按 物料/关键部件 ID 和 物料状态 内码集合查询物料所有的BOM清单
        /// </summary>
        /// <param name="partId">物料内码</param>
        /// <param name="status">BOM状态集合</param>
        /// <param name="bomtype">BOM类型</param>
        /// <returns></returns>
        public int[] GetBomIdsByPartIdStatus(int partId, int[] status, int bomtype)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // Like GetBomIdsByPartId but also restricts by the status array; the id array is
            // returned unchanged.
            return bom.GetBomIdsByPartIdStatus(partId, status, bomtype);
        }

        /// <summary>
        /// 按 共享件物料ID 查询是否存在通用件BOM清单
        /// </summary>
        /// <param name="sharingPartId">共享件物料ID</param>
        /// <returns></returns>
        public bool IsExistCommandBomBySharingId(int sharingPartId)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // Boolean result comes straight from DACBom for the given sharing part id.
            return bom.IsExistCommandBomBySharingId(sharingPartId);            
        }

        /// <summary>
        /// 根据物料内码和BOM类型查询相应bom清单个数
        /// </summary>
        /// <param name="partId">物料内码</param>
        /// <param name="bomType">BOM类型</param>
        /// <returns>返回相应bom清单个数</returns>
        public int GetBomCountByPartId(int partId, int bomType)
        {
            DACBom bom = new DACBom();
            UserContextHelper.TransUserContext(this, bom);
            // The count is returned as DACBom gives it, so callers can test it for zero without
            // loading any BOM rows.
            return bom.GetBomCountByPartId(partId, bomType);
        }
	}
}
