using System;
using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using System.Diagnostics;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    /// <summary>
    /// BOMExecutor 业务类
    /// </summary>
    public class BOMExecutor : ExecutorObject
    {
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据工序物料清单ID获取对应的BOMID
        ///​ 
        ///参数：​ 
        ///	@pOpComponentID	int	==> 工序物料清单ID
        ///​ 
        ///返回值：int	调用结果-工序物料清单的BOMID（如果没找到，返回0）
        /// $endif$
        /// </summary>
        /// <param name="opComponentId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFBom_GetBomIdByOpComponentId(int opComponentId, IContextContainer caller)
        {
            // The parameterless helper gives DataNotNeed. The executor name is this method's own
            // name, taken from the stack.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("OpComponentId", opComponentId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is an unboxing cast. It works only if the service returns a boxed int. A null
            // result throws NullReferenceException, and a long or decimal throws
            // InvalidCastException. The summary documents 0 for "not found", so callers should
            // test for 0, not for an exception.
            return (int)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///获取物料清单的类型
        ///参数：​ 
        ///	@piBOMID	int	BOM ID​ 
        ///返回值：int	调用结果-BOM类型（如果没找到，返回-1）
        /// $endif$
        /// </summary>
        /// <param name="bomid"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFBom_GetBomTypeByBomId(int bomid, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId", bomid);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Convert.ToInt16 narrows the result to short before it widens back to int. A value
            // outside -32768..32767 throws OverflowException, and a null result yields 0 rather
            // than the documented -1. For example, a service value of 2 returns 2 unchanged.
            return Convert.ToInt16(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据共用件ID判断是否存在料件清单
        ///​ 
        ///参数：​ 
        ///	@SharingPartID	int	共用件ID
        ///​ 
        ///返回值：Int 结果
        /// $endif$
        /// </summary>
        /// <param name="sharingPartId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFBom_IsExistCommandBomBySharingId(int sharingPartId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("SharingPartId", sharingPartId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This unboxing cast needs a boxed bool. A null or a numeric 0/1 from the service
            // throws instead of converting.
            return (bool)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：根据物料ID查询出存在的共用BOM
        /// 参数：	pPartID	int	物料ID
        /// 返回值：Table		
        /// $endif$
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int[] BFBom_GetCmnBomParentIdBySharingId(int partId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("PartId", partId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // A null result passes through the array cast as null. Callers must handle both null
            // and an empty array.
            return (int[])serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 获取指定物料版本号对应的生效日期（取最新的一条记录）
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="version"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DateTime BFBom_GetVersionEffDateByPartenIdVersion(int parentId, int version, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Version", version);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Convert.ToDateTime(null) gives DateTime.MinValue. A "no record" result is therefore
            // indistinguishable from that date unless the service throws.
            return Convert.ToDateTime(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能：根据物料id和bom类型获取bom数量
        ///添加日期20090519
        /// $endif$
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="bomType"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFBom_GetBomCountByPartId(int partId, EnumBOMCatalogType bomType, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("PartId", partId);
            // BomType is packed as the enum value itself, not as its integer. The service must
            // accept EnumBOMCatalogType under this key.
            parameter.Add("BomType", bomType);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is an exact int unbox, so the service must return Int32 specifically.
            return (int)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：根据物料ID和BOM类型获取bomid数组
        ///添加日期20090808
        /// $endif$
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="bomType"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int[] BFBom_GetBomIdsByPartId(int partId, EnumBOMCatalogType bomType, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("PartId", partId);
            // The key names match BFBom_GetBomCountByPartId. Both services read PartId and BomType
            // the same way.
            parameter.Add("BomType", bomType);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // A null result passes through as null, so callers should treat null and an empty
            // array alike.
            return (int[])serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据料件ID判断是否存在料件清单
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFBom_IsExistBomByParentId(int parentId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is a strict bool unbox. A null result throws NullReferenceException.
            return (bool)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据料件ID和组成物料ID判断是否存在料件清单
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="componentPartId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFBom_IsComponentOfParent(int parentId, int componentPartId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            // The parent ID and component part ID go under distinct keys. Swapping the arguments
            // changes the question being asked without any error.
            parameter.Add("ComponentPartId", componentPartId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is a strict bool unbox, with the same null rule as the other existence checks.
            return (bool)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// <param name="parentId">料件ID</param>
        /// <returns>布尔值</returns>
        /// 判断该料件是否引用了共用BOM。
        /// 根据料件ID从StandardBom中获取该ID作为ParentId的StandardBom，
        /// 如果有，取物料清单类型：0 为标准
        /// 如果物料清单类型不为0，该料件为共用bom的父状态，返回true。
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFBom_IsCommonBomParent(int parentId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The service decides what counts as a common-BOM parent. This wrapper only unboxes
            // the bool it returns.
            return (bool)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// <param name="parentId">料件ID</param>
        /// <param name="sharingPartId">等于”共用”类型的物料清单共用ID</param>
        /// <returns>布尔值</returns>
        /// 判断该料件是否引用了指定物料的等于“共用”的物料清单。
        /// 根据料件ID从StandardBom中获取该ID作为ParentId的StandardBom，
        /// 查看该共用bom的SharingPartId是否是传入的参数sharingPartId
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="sharingPartId"></param>
        /// <returns></returns>
        public static bool BFBom_IsCommonBomOfBomParent(int parentId,int sharingPartId,IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            // Both IDs are required. The service compares the parent's sharing part against
            // SharingPartId.
            parameter.Add("SharingPartId", sharingPartId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is a strict bool unbox, so a null result throws.
            return (bool)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 判断料件清单物料ID下层是否有生效bom 
        /// 普通Bom或者共用Bom
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFBom_IsSubBomExist(int parentId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is a strict bool unbox. The meaning "effective sub-BOM exists" comes entirely
            // from the service.
            return (bool)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 读取标准物料清单子表以及对应料件信息,关联料件工序信息. 
        /// 返回物料清单记录集合, 构成自定义实体 
        /// </summary>
        /// <param name="bomId">标准物料清单主表ID</param>
        /// <returns>用MaterialBomDs返回子表和料件信息</returns>
        /// $endif$
        public static DataSet BFBom_LoadComponentSubByBomId(int bomId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId", bomId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // A direct cast is used, so a non-DataSet result throws InvalidCastException. A null
            // result is returned as null.
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：根据物料清单记录集合BomId返回DataSet
        /// 添加日期20090519
        /// $endif$
        /// </summary>
        /// <param name="bomId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_GetBomDsByBomIdInterface(int bomId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId", bomId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The same DataSet cast rule applies. The key is BomId, as in
            // BFBom_LoadComponentSubByBomId.
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：根据物料Id、物料清单类型、状态查询物料清单DS
        /// 添加日期20090519
        /// $endif$
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="bomType"></param>
        /// <param name="status"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_GetBomDsByPartIdInterface(int partId, int bomType, string status, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            // BomType is packed as a plain int here, unlike the enum in BFBom_GetBomCountByPartId.
            // The two services therefore receive different value types under the same key.
            parameter.Add("PartId", partId);
            parameter.Add("BomType", bomType);
            // Status is a string here, while other methods pass an int[] under Status.
            parameter.Add("Status", status);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// //返回DS
        /// 功能: 通过BomId返回料件组成项目
        ///参数：	@BomID 	int	==>	物料清单ID；
        ///	@piScale 	Int 	==>	装配放大倍数；
        ///返回值:	结果集
        /// $endif$
        /// </summary>
        /// <param name="bomId"></param>
        /// <param name="scale"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_GetComponentDsInterface(int bomId, int scale, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId", bomId);
            // Scale is forwarded unchanged. Quantity scaling happens on the service side.
            parameter.Add("Scale", scale);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能:BO02032_虚拟件展开
        ///参数：	@pPartID	Int	==>	物料ID
        ///	@pBomID 	Int 	==>	物料清单ID
        ///说明：该存储过程只是给定物料的ATO清单做展开
        ///返回值	存储结果集QI_ComponentCursor
        /// $endif$
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="bomId"></param>
        /// <param name="date"></param>
        /// <param name="cbomid"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_GetExpandATOInterface(int partId, int bomId, DateTime date, int cbomid, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("PartId", partId);
            parameter.Add("BomId", bomId);
            // The date is sent as a DateTime, not a formatted string.
            parameter.Add("Date", date);
            // The key is spelled CBomId with a capital C and B. The service reads this exact key.
            parameter.Add("CBomId", cbomid);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：通过父项物料ID和物料清单代码获取对应的物料清单ID
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="code"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFBom_GetCBomIdByCode(int parentId, string code, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Code", code);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is an exact int unbox. A null "not found" result throws instead of returning 0.
            return (int)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 查询BOMID在数据库中是否存在.
        /// $endif$
        /// </summary>
        /// <param name="bomId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFBom_IsBomIdExist(int bomId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId", bomId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Convert.ToBoolean treats null as false and accepts numeric 0/1. This check is more
            // tolerant than the (bool) casts used elsewhere.
            return Convert.ToBoolean(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 物料清单展开
        /// 返回值：展开结果表(ID,ParentId,ComponentId,Version,Seq,BomID,Lev,Qty,ParentQty,IdentCode,SupplyType,其他字段为0)
        /// $endif$
        /// </summary>
        /// <param name="code"></param>
        /// <param name="frees"></param>
        /// <param name="version"></param>
        /// <param name="effDate"></param>
        /// <param name="type"></param>
        /// <param name="isPlanRate"></param>
        /// <param name="startLev"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_BO02001(string code, string[] frees, int version, DateTime effDate, int type, int isPlanRate, int startLev, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            // The parameter code is sent under the key InvCode, not Code. The service key is what
            // matters.
            parameter.Add("InvCode", code);
            // The whole frees array goes under the singular key Free. Null or empty arrays are
            // forwarded as is.
            parameter.Add("Free", frees);
            parameter.Add("Version", version);
            // The version effective date is sent as VersionEffDate. The ByBomId variant uses
            // EffDate instead.
            parameter.Add("VersionEffDate", effDate);
            // Per the summary, QueryType selects 0 expand, 1 summarise or 2 flatten.
            parameter.Add("QueryType", type);
            // isPlanRate is an int flag under PlanRateFlag. The ByBomId variant sends it as
            // PlanRate.
            parameter.Add("PlanRateFlag", isPlanRate);
            parameter.Add("StartLev", startLev);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 物料清单逆向展开
        /// 存储过程	BO02002
        /// 返回值	@pResult	Int	==>	调用结果 
        /// $endif$
        /// </summary>
        /// <param name="code"></param>
        /// <param name="frees"></param>
        /// <param name="effDate"></param>
        /// <param name="isPlanRate"></param>
        /// <param name="startLev"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_BO02002(string code, string[] frees, DateTime effDate, int isPlanRate, int startLev, IContextContainer caller)
        {
            // This is the reverse expansion. It uses the same keys as BFBom_BO02001 but sends no
            // Version or QueryType.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("InvCode", code);
            parameter.Add("Free", frees);
            parameter.Add("VersionEffDate", effDate);
            parameter.Add("PlanRateFlag", isPlanRate);
            parameter.Add("StartLev", startLev);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：BO02001_物料清单展开
        ///@pBomID	int	==>	已知物料清单ID指定展开物料清单
        ///@ppParentID	int	==>	物料父件
        ///@QueryType	Int	==>	查询类型:0 BOM展开 1 BOM汇总 2 BOM展平           
        ///返回值	@pResult	Int	==>	调用结果      
        /// $endif$
        /// </summary>
        /// <param name="bomId"></param>
        /// <param name="parentId"></param>
        /// <param name="effDate"></param>
        /// <param name="type"></param>
        /// <param name="plan"></param>
        /// <param name="qty"></param>
        /// <param name="status"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_BO02001ByBomId(int bomId, int parentId, DateTime effDate, int type, int plan,decimal qty, int[] status, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId",bomId);
            parameter.Add("ParentId", parentId);
            // The key here is EffDate, not VersionEffDate as in BFBom_BO02001.
            parameter.Add("EffDate", effDate);
            parameter.Add("QueryType", type);
            // The plan argument goes under PlanRate.
            parameter.Add("PlanRate", plan);
            // qty is sent as decimal under ParentUseQty, which keeps fractional parent quantities.
            parameter.Add("ParentUseQty", qty);
            // Status is an int[] of states, forwarded unchanged. A null array is added as null.
            parameter.Add("Status", status);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：根据component物料清单ID查询对应替代件
        /// 参数：	@pComponentID	Int	组成项目ID
        /// 返回值：result
        /// $endif$
        /// </summary>
        /// <param name="componentId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_GetComponentSubstitutesByComponenetId(int componentId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            // The method name is spelled "Componenet", and the stack-derived executor name uses
            // that spelling. Correcting it would change the remote service that is called.
            parameter.Add("ComponentId", componentId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        ///  $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 根据料件ID查询对应组成物料
        ///说明: 更改合并BO02002ParentByComponentID  查询上级物料使用情况
        ///@pComponentID	int	==>	已知物料清单ID
        ///@pEffDate	Char(8)	==>	有效期
        ///返回值	@pResult	Int	==>	调用结果
        ///$endif$
        /// </summary>
        /// <param name="componentId"></param>
        /// <param name="effDate"></param>
        /// <param name="plan"></param>
        /// <param name="status"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_BO02002ParentByComponentId(int componentId, DateTime effDate, int plan, int[] status, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            // This overload sends Status. The overload below omits the key entirely, and that is
            // how the two share one service name.
            parameter.Add("ComponentId", componentId);
            parameter.Add("EffDate", effDate);
            parameter.Add("PlanRate", plan);
            parameter.Add("Status", status);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// 功能: 根据料件ID查询对应组成物料(不限状态)
        /// </summary>
        /// <param name="componentId"></param>
        /// <param name="effDate"></param>
        /// <param name="plan"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBom_BO02002ParentByComponentId(int componentId, DateTime effDate, int plan, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            // No Status key is added. Per its summary, this overload queries regardless of state,
            // so the service must treat a missing key as "no filter".
            parameter.Add("ComponentId", componentId);
            parameter.Add("EffDate", effDate);
            parameter.Add("PlanRate", plan);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：根据组成项目id查询其上层的等于“共用”的物料清单。
        /// 目前来看，代码是根据料件id查询了其上层的StandardBom（料件id是Component中的料件id,
        /// 而不是料件清单的父id）
        /// 根据物料id去查询料件的组成项目及物料清单
        /// 判断这个物料清单是否为共用的类型，
        /// 如果是的判断组成物料是否和输入的partId相同，如是返回数组的ID至数组中
        /// $endif$
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int[] BFCBom_GetCBomIdsByParentId(int partId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("PartId", partId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // A null result passes through the array cast, so callers must allow for null.
            return (int[])serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：根据BOM_ID获得来源于组成物料类别的ATO组成，
        /// 仅限于料件清单的“条件ATO”分类下。
        /// $endif$
        /// </summary>
        /// <param name="bomId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFCBom_GetATOComponentDsInterface(int bomId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            // Per the summary, this covers the conditional ATO category only.
            parameter.Add("BomId", bomId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (DataSet)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据料件清单Code核实是否存在
        /// $endif$
        /// </summary>
        /// <param name="code"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFCBom_IsCodeExist(string code, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("Code", code);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is a strict bool unbox of the existence result.
            return (bool)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: <br />
        /// 相应BO02015    料件清单信息读取.<br />
        /// 相应BO02018    共用物料清单信息读取.<br /> 
        /// 说明：<br />
        /// 读取对应ID的物料清单记录集合,
        /// 根据料件清单物料ID在BF值域中查询工序ID对象集合.
        /// 读取物料清单子表以及对应料件信息,关联料件工序信息.
        /// </summary>
        /// <param name="bomId">物料清单ID</param>
        /// <returns>标准物料清单子表对象</returns>
        /// $endif$
        public static StandardBomDs BFStandardBom_LoadData(string command, int bomId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            // The command string is forwarded as given. Per the summary, one service serves both
            // the parts list and the common BOM reads, so Command tells the service which load is
            // meant.
            parameter.Add("Command", command);
            parameter.Add("BomId", bomId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is a direct cast to the typed StandardBomDs. A plain DataSet from the service
            // would throw InvalidCastException.
            return (StandardBomDs)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 保存物料清单处理，对于标准和共用的物料清单保存都使用此方法
        /// $endif$
        /// </summary>
        /// <param name="standardBomDs"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_Save(StandardBomDs standardBomDs, IContextContainer caller)
        {
            // The save runs with Required (the facade BFxxx_R), while the lookups use DataNotNeed.
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            // The typed dataset is sent as the persist payload itself, not under a named key.
            parameter.DataObject = standardBomDs;
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is an exact int unbox of the save result.
            return (int)serviceReturn.Datas.DataObject;
        }

        /// <summary>
        /// This overload has the same service name as the one above, so the same remote save runs.
        /// It differs only in reading the warning entry.
        /// </summary>
        public static int BFStandardBom_Save(StandardBomDs standardBomDs, IContextContainer caller, out CResource warnings)
        {
            // This uses the same transaction option as the overload without warnings, so both
            // paths behave alike.
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.DataObject = standardBomDs;
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The cast to U8NameValueCollection throws if Datas is another type. A missing or
            // non-CResource ItemCodeWarning entry yields null, so null means no warnings.
            warnings = serviceReturn.Datas["ItemCodeWarning"] as CResource;
            // The warning is read before the return value. An InvalidCastException on Datas
            // therefore prevents the ID from being read.
            return (int)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据指定料件ID和料件清单版本号判断是否已经存在对应的BOM。如果存在返回其BOM的ID，否则返回0
        ///存储过程	基础档案_相关档案_物料清单_标准物料清单_Stp03169_GetBomByParentVersion
        ///参数：	@pParentID	int	==>	父件物料ID
        ///	@pVersion	int	==>	物料清单版本号
        ///返回值	@pResult	int	==>	调用存储过程的结果
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="version"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentVersion(int parentId, int version, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Version", version);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Convert.ToInt32 turns a null result into 0, which matches the documented "0 when no
            // BOM exists".
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 判断料件在此版本下是否有物料清单
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="versionDate"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentVersionDate(int parentId, DateTime versionDate, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("VersionDate", versionDate);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is tolerant conversion. Null becomes 0, and that is the "no BOM" value.
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 判断物料是否存在物料清单,各种类型的物料清单,
        /// 添加对共用物料清单的判断
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static bool BFStandardBom_IsStdBomExist(int parentId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Convert.ToBoolean maps null to false, so a missing result reads as "no BOM".
            return Convert.ToBoolean(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 获得最新版本号
        /// 物料ID不能为空，必须存在
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetNewVersion(int parentId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // A null result becomes version 0. Per the summary, the parent ID must exist.
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据指定料件ID和日期判断已经存在BOM
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="date"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentDate(int parentId, DateTime date, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Date", date);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Null becomes 0, so callers test the ID against 0.
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据指定料件ID和料件清单版本号判断是否已经存在对应的BOM。如果存在返回其BOM的ID，否则返回0
        ///存储过程	基础档案_相关档案_物料清单_标准物料清单_Stp03169_GetBomByParentVersion
        ///参数：	@pParentID	int	==>	父件物料ID
        ///	@pVersion	int	==>	物料清单版本号
        ///返回值	@pResult	int	==>	调用存储过程的结果
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="version"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentVersionLock(int parentId, int version, IContextContainer caller)
        {
            // This takes the same parameters as the method without Lock. Only the method name
            // differs, and through the stack-derived executor name that selects the Lock service.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Version", version);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 判断料件在此版本下是否有物料清单
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="versionDate"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentVersionDateLock(int parentId, DateTime versionDate, IContextContainer caller)
        {
            // This matches BFStandardBom_GetIdByParentVersionDate except for its name, which is
            // what routes the call to the Lock service.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("VersionDate", versionDate);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据指定料件ID和日期判断已经存在BOM
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="date"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentDateLock(int parentId, DateTime date, IContextContainer caller)
        {
            // This matches BFStandardBom_GetIdByParentDate except for its name. The suffix changes
            // the executor name.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Date", date);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 获得替代件物料清单ID
        ///说明: <br />
        ///相应BO02009    判断替代件物料清单是否存在.<br />
        ///通过父项物料ID和物料清单识别号判断是否存在替代件物料清单，如存在返回物料清单ID；不存在返回0
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="identCode"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFSubstituteBom_GetIdByParentIdent(int parentId, string identCode, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("IdentCode", identCode);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Null becomes 0, which is the documented "no substitute BOM" value.
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 保存物料清单处理，对于标准和共用的物料清单保存都使用此方法
        /// $endif$
        /// </summary>
        /// <param name="standardBomDs"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFSubstituteBom_Save(StandardBomDs standardBomDs, IContextContainer caller)
        {
            // The dataset type is the same as for the standard save, but a separate service name
            // routes the call.
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.DataObject = standardBomDs;
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (int)serviceReturn.Datas.DataObject;
        }

        /// <summary>
        /// The same service as the overload above is called. The extra out value comes from the
        /// ItemCodeWarning entry.
        /// </summary>
        public static int BFSubstituteBom_Save(StandardBomDs standardBomDs, IContextContainer caller, out CResource warnings)
        {
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.DataObject = standardBomDs;
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // If Datas is not a U8NameValueCollection, this throws before the return value is
            // read. A missing warning yields null.
            warnings = serviceReturn.Datas["ItemCodeWarning"] as CResource;
            return (int)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 获得替代件物料清单ID
        ///说明: <br />
        ///相应BO02010    判断替代件物料清单是否存在.<br />
        /// 通过父项物料ID和物料清单识别号判断是否存在替代件物料清单，如存在返回物料清单ID；不存在返回0
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="identCode"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFSubstituteBom_GetIdByParentIdentLock(int parentId, string identCode, IContextContainer caller)
        {
            // Only the Lock suffix in the name separates this from
            // BFSubstituteBom_GetIdByParentIdent.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("IdentCode", identCode);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 拷贝物料清单表 
        /// $endif$
        /// </summary>
        /// <param name="bomId">原物料清单ID</param>
        /// <returns>拷贝得到的物料清单对象</returns>
        public static StandardBomDs BFBomProcess_BomCopy(int bomId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId", bomId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Per the summary, this returns the copied BOM as a typed StandardBomDs. A direct cast
            // is used, so another type throws.
            return (StandardBomDs)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 根据【料件清单信息读取】保存的子对象集合，按替代选项执行子件间的替换。<br />
        ///相应BO02019    执行物料清单子件替换.<br />
        /// $endif$
        /// </summary>
        /// <param name="oId"></param>
        /// <param name="nId"></param>
        /// <param name="bomType"></param>
        /// <param name="sel"></param>
        /// <param name="date"></param>
        /// <param name="sinvcode"></param>
        /// <param name="einvcode"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBomProcess_BomComponentReplace(int oId, int nId, int bomType, int sel, DateTime date, string sinvcode, string einvcode, IContextContainer caller)
        {
            // NotSupported reaches the facade BFBomProcess_N, which holds the replacement.
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IQueryParameterBase parameter = new QueryParameterBase();
            // The oId and nId arguments become OldId and NewId. Swapping them reverses the
            // replacement.
            parameter.Add("OldId", oId);
            parameter.Add("NewId", nId);
            parameter.Add("BomType", bomType);
            // sel is sent under the key Select.
            parameter.Add("Select", sel);
            parameter.Add("EffDate", date);
            // The SInvCode and EInvCode strings are forwarded unchanged. Null is passed through as
            // null.
            parameter.Add("SInvCode", sinvcode);
            parameter.Add("EInvCode", einvcode);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The result is read from the ErrorDs entry, not from DataObject. A missing entry
            // returns null, and that is how callers see "no errors".
            return (DataSet)serviceReturn.Datas["ErrorDs"];
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 删除料件多BOM标志
        ///​ 
        ///参数：​ 
        ///	@pID	int	==> 料件清单ID
        /// $endif$
        /// </summary>
        /// <param name="id"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFBomProcess_BomPartDelete(int id, IContextContainer caller)
        {
            // This delete runs with NotSupported (BFBomProcess_N).
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IQueryParameterBase parameter = new QueryParameterBase();
            // The id parameter, which the summary describes as a parts-list ID, is sent under the
            // key PartId.
            parameter.Add("PartId", id);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (int)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 重新计算低层码
        ///参数：​ 
        ///	@iErrorFlag	int	==> 错误标识[0-自动继续，1-不再继续]
        /// $endif$
        /// </summary>
        /// <param name="errorFlag"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFBomProcess_CalLowLevelCode(bool errorFlag, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IQueryParameterBase parameter = new QueryParameterBase();
            // ErrorFlag is sent as a bool. Per the summary, it maps to 0 for continue and 1 for
            // stop.
            parameter.Add("ErrorFlag", errorFlag);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is an exact int unbox of the recalculation result.
            return (int)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 获得选择的题头及子件.<br />
        ///相应BO03002 -     共用物料清单读取.<br />
        /// </summary>
        /// <param name="bomId"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static CommonBomDs BFBomProcess_LoadCommonBom(int bomId, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BomId", bomId);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is a direct cast to the typed CommonBomDs, so another DataSet type throws.
            return (CommonBomDs)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能:<br />
        ///相应BO03010    共用物料清单保存.<br />
        /// </summary>
        /// <param name="commonBomDs"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBomProcess_SaveCommonBom(CommonBomDs commonBomDs, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            // The common BOM dataset is the persist payload itself.
            parameter.DataObject = commonBomDs;
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The result is cast to CommonBomDs and then returned through the wider DataSet type.
            // A plain DataSet result throws InvalidCastException.
            return (CommonBomDs)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: BOM逻辑检查—组成项目循环引用检查
        ///存储过程	基础档案_相关档案_物料清单_BO02020	
        ///参数：	 
        ///	@pLLC	int	==> 低层码
        ///						
        ///返回值	@pResult	int	==>	调用存储过程的结果
        ///	Table	==> 低层码检验失败数据集
        /// $endif$
        /// </summary>
        /// <param name="llc"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static DataSet BFBomProcess_LogicCheckForComponentSub(int llc, IContextContainer caller)
        {
            // The logic check runs with NotSupported (BFBomProcess_N).
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("LLC", llc);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // As with the component replace, failures come back in the ErrorDs entry. Null means
            // the entry was absent.
            return (DataSet)serviceReturn.Datas["ErrorDs"];
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：查询指定物料指定状态的物料清单ID数组，
        /// $endif$
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="status"></param>
        /// <param name="bomType"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int[] BFBom_GetBomIdsByPartIdStatus(int partId, int[] status, EnumBOMCatalogType bomType, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("PartId", partId);
            // The status array is forwarded as the filter. Whether an empty array means "none" or
            // "all" is decided by the service.
            parameter.Add("Status", status);
            // BomType is the enum, matching BFBom_GetBomIdsByPartId.
            parameter.Add("BomType", bomType);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return (int[])serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据指定料件ID和料件清单版本号判断是否已经存在对应的BOM。如果存在返回其BOM的ID，否则返回0
        ///存储过程	基础档案_相关档案_物料清单_标准物料清单_Stp03169_GetBomByParentVersion
        ///参数：	@pParentID	int	==>	父件物料ID
        ///	@pVersion	int	==>	物料清单版本号
        ///返回值	@pResult	int	==>	调用存储过程的结果
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="version"></param>
        /// <param name="status"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentVersionStatus(int parentId, int version, int[] status, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Version", version);
            parameter.Add("Status", status);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Null becomes 0, which means no matching BOM in the given states.
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能: 根据指定料件ID和日期判断已经存在BOM
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="date"></param>
        /// <param name="status"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFStandardBom_GetIdByParentDateStatus(int parentId, DateTime date, int[] status, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("Date", date);
            parameter.Add("Status", status);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The same null-to-0 rule applies.
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 存储过程	基础档案_相关档案_物料清单_替代件物料清单_Stp03169_Stp03169_GetBomByParentIdent	 
        ///参数：	@pParentID	int	==>	物料ID
        ///	@pIdentCode	int	==>	物料清单识别号
        ///返回值	@pResult	int	==>	调用存储过程的结果
        /// $endif$
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="identCode"></param>
        /// <param name="status"></param>
        /// <param name="caller"></param>
        /// <returns></returns>
        public static int BFSubstituteBom_GetIdByParentIdentStatus(int parentId, string identCode, int[] status, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase();
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("ParentId", parentId);
            parameter.Add("IdentCode", identCode);
            parameter.Add("Status", status);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The same null-to-0 rule applies. identCode is a string here even though the summary
            // lists it as int.
            return Convert.ToInt32(serviceReturn.Datas.DataObject);
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：改变物料清单状态，包含共用物料清单的处理
        ///存储过程	无
        ///参数：	aBomID 物料清单表ID，aProcessType 物料清单表状态改变的类型
        ///返回值	无
        /// $endif$
        /// </summary>
        /// <param name="aBomId"></param>
        /// <param name="aProcessType"></param>
        /// <returns>获得的物料清单对象</returns>
        public static object BFBomStateProcess_ChangeState(int aBomId, EnumStateProcessType aProcessType, IContextContainer caller)
        {
            // The state change persists with Required (BFBomStateProcess_R).
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            // The key is spelled BomID, with a capital D, unlike the BomId used elsewhere.
            parameter.Add("BomID", aBomId);
            parameter.Add("ProcessType", aProcessType);
            // UFTS is added explicitly as null, so this overload sends the same keys as the
            // timestamped one. Both share one service name, so the service tells them apart by the
            // null value, not by a missing key.
            parameter.Add("UFTS", null);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // The raw result object is returned without a cast, so its type depends on the
            // service.
            return serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：改变物料清单状态，包含共用物料清单的处理
        ///存储过程	无
        ///参数：	aBomID 物料清单表ID，aProcessType 物料清单表状态改变的类型，aUfts时间戳
        ///返回值	无
        /// $endif$
        /// </summary>
        /// <param name="aBomId"></param>
        /// <param name="aProcessType"></param>
        /// <param name="aUfts"></param>
        /// <returns>获得的物料清单对象</returns>
        public static object BFBomStateProcess_ChangeState(int aBomId, EnumStateProcessType aProcessType, byte[] aUfts, IContextContainer caller)
        {
            IClientActionBase clientAction = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.Add("BomID", aBomId);
            parameter.Add("ProcessType", aProcessType);
            // The timestamp bytes are forwarded unchanged for the service to compare against the
            // stored row.
            parameter.Add("UFTS", aUfts);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            return serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 根据查询条件读取物料清单列表.<br />
        ///相应BO12001    物料清单批量处理选择读取.<br />
        /// $endif$
        /// </summary>
        /// <param name="aFilter"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static DataSet BFBomBatch_RetrieveBomList(BatchBomFilter aFilter, IContextContainer aCaller)
        {
            // Unlike the other read-only lookups, this retrieval uses NotSupported (BFBomBatch_N).
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.NotSupported);
            IQueryParameterBase parameter = new QueryParameterBase();
            parameter.Add("BatchBomFilter", aFilter);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            // The as cast returns null on a type mismatch instead of throwing, so callers must
            // null-check.
            return serviceReturn.Datas.DataObject as DataSet;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 批量添加物料清单的组成项目.<br />
        ///相应BO12002    物料清单批量增加组成项目.<br />
        /// $endif$
        /// </summary>
        /// <param name="aSelectedBom"></param>
        /// <param name="aAddComponentDefine"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static BatchProcessResult BFBomBatch_BatchComponentAdd(int[] aSelectedBom, object aAddComponentDefine, IContextContainer aCaller)
        {
            // All batch edits persist with Required (BFBomBatch_R) and read their result with as. A
            // non-BatchProcessResult result therefore becomes null.
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.Add("SelectedBom", aSelectedBom);
            // The definition is typed as object and forwarded unchanged. The service checks its
            // shape.
            parameter.Add("AddComponentDefine", aAddComponentDefine);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            return serviceReturn.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 批量删除物料清单的组成项目.<br />
        ///相应BO12011    物料清单批量删除组成项目.<br />
        /// $endif$
        /// </summary>
        /// <param name="aSelectedBom"></param>
        /// <param name="aComponentDeleteFilter"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static BatchProcessResult BFBomBatch_BatchComponentDelete(int[] aSelectedBom, object aComponentDeleteFilter, IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.Add("SelectedBom", aSelectedBom);
            // The delete filter goes under ComponentDeleteFilter, and the selected BOM IDs under
            // SelectedBom.
            parameter.Add("ComponentDeleteFilter", aComponentDeleteFilter);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            return serviceReturn.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 批量替换物料清单的组成项目.<br />
        ///相应BO12018    物料清单批量组成项目替换.<br />
        /// $endif$
        /// </summary>
        /// <param name="aSelectedBom"></param>
        /// <param name="aComponentReplaceFilter"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static BatchProcessResult BFBomBatch_BatchComponentReplace(int[] aSelectedBom, object aComponentReplaceFilter, IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.Add("SelectedBom", aSelectedBom);
            // The replace filter is forwarded as an untyped object.
            parameter.Add("ComponentReplaceFilter", aComponentReplaceFilter);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            return serviceReturn.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 批量修改物料清单的组成项目.<br />
        ///相应BO12023    物料清单批量组成项目修改.<br />
        /// $endif$
        /// </summary>
        /// <param name="aSelectedBom"></param>
        /// <param name="aModifyComponentDefine"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static BatchProcessResult BFBomBatch_BatchComponentModify(int[] aSelectedBom, object aModifyComponentDefine, IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.Add("SelectedBom", aSelectedBom);
            // The modify definition is forwarded as an untyped object.
            parameter.Add("ModifyComponentDefine", aModifyComponentDefine);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            return serviceReturn.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 批量删除物料清单.<br />
        ///相应BO12066    物料清单批量删除.<br />
        /// $endif$
        /// </summary>
        /// <param name="aSelectedBom"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static BatchProcessResult BFBomBatch_BatchBomDelete(int[] aSelectedBom, IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            // Only the BOM IDs are sent, and no filter. The service deletes exactly the selected
            // BOMs.
            parameter.Add("SelectedBom", aSelectedBom);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            return serviceReturn.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 批量添加替代件物料清单。<br />
        ///相应BO12024    物料清单批量替代件添加.<br />
        /// $endif$
        /// </summary>
        /// <param name="aSelectedBom"></param>
        /// <param name="aSubstitutesDefine"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static BatchProcessResult BFBomBatch_BatchSubstitutes(int[] aSelectedBom, object aSubstitutesDefine, IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.Add("SelectedBom", aSelectedBom);
            // The aSubstitutesDefine argument is sent under the key BatchSubstitutesDefine.
            parameter.Add("BatchSubstitutesDefine", aSubstitutesDefine);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            return serviceReturn.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        ///功能: 批量改变物料清单的状态。<br />
        ///相应BO12067    物料清单批量废弃.<br />
        /// $endif$
        /// </summary>
        /// <param name="aSelectedBom"></param>
        /// <param name="aProcessType"></param>
        /// <param name="aCaller"></param>
        /// <returns></returns>
        public static BatchProcessResult BFBomBatch_BatchBomStateChange(int[] aSelectedBom, EnumStateProcessType aProcessType, IContextContainer aCaller)
        {
            IClientActionBase client = __ConstructClientActionBase(EnterpriseServiceOption.Required);
            IPersistParameterBase parameter = new PersistParameterBase();
            parameter.Add("SelectedBom", aSelectedBom);
            // The process type is the same enum that BFBomStateProcess_ChangeState uses for a
            // single BOM.
            parameter.Add("ProcessType", aProcessType);
            IServiceReturn serviceReturn = BFDExecutor.Execute(client, parameter, aCaller);
            return serviceReturn.Datas.DataObject as BatchProcessResult;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：保存变更状态
        ///存储过程	BFStandBom_SaveVariation
        ///参数：	@BomStatus	BomStatus	物料清单状态
        ///             @BomID          int             物料清单ID
        ///          @Status         VariationStatus 物料清单变更状态
        ///         @Mode           VariationMode   物料清单变更模式
        ///         返回：0:false   1:true
        /// $endif$
        /// </summary>
        public static Int32 BFBomProcess_SaveVariation(EnumBomState bomStatus, Int32 bomId, EnumVariationStatus status, EnumVariationMode mode, IContextContainer caller)
        {
            // The default helper gives DataNotNeed even though this method persists a change.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IPersistParameterBase parameter = new PersistParameterBase();
            // BomStatus is packed as the enum, while Status and Mode below are cast to Int32. The
            // service receives mixed value types.
            parameter.Add("BomStatus", bomStatus);
            parameter.Add("BomId", bomId);
            // The explicit Int32 casts send the numeric enum values, not the enum types.
            parameter.Add("Status", (Int32)status);
            parameter.Add("Mode", (Int32)mode);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // Per the summary, the result is 0 for false and 1 for true. This is an exact Int32
            // unbox.
            return (Int32)serviceReturn.Datas.DataObject;
        }
        /// <summary>
        /// $if$ ($CustomBusiness.BusinessComment$==true)
        /// 功能：BOM日志清除
        ///存储过程	BO15101
        ///参数：	@pStartDate	VARCHAR(8)	==> 起始日期
        ///@pEndDate 	VARCHAR(8)	==> 截止日期
        ///返回值	调用存储过程的结果
        /// $endif$
        /// </summary>
        public static Int32 BFBomProcess_LogClear(Hashtable args, IContextContainer caller)
        {
            // The log clear uses the default DataNotNeed option.
            IClientActionBase clientAction = __ConstructClientActionBase();
            IPersistParameterBase parameter = new PersistParameterBase();
            // The whole Hashtable goes under the single key args. Per the summary, it holds the
            // start and end dates.
            parameter.Add("args", args);
            IServiceReturn serviceReturn = BFDExecutor.Execute(clientAction, parameter, caller);
            // This is an exact Int32 unbox of the procedure result, so a null result throws.
            return (Int32)serviceReturn.Datas.DataObject;
        }

        private static IClientActionBase __ConstructClientActionBase()
        {
            // The remote executor name is read from the stack, one frame up from this helper. That
            // frame is the public method that called it, so its method name selects the remote
            // service. Renaming a public wrapper changes which service it reaches. Calling this
            // helper from a shared intermediate method would send every call to that
            // intermediate's name.
            string executorName = new StackTrace(1, false).GetFrame(0).GetMethod().Name;
            // Overloads without a transaction option always pass DataNotNeed. Methods that need
            // Required or NotSupported must call the other overload.
            return ExecutorObject._ConstructClientActionBase("SelsaRo.U8.BO.BF", executorName, EnterpriseServiceOption.DataNotNeed);
        }

        private static IClientActionBase __ConstructClientActionBase(EnterpriseServiceOption transType)
        {
            // The same rule applies here: the caller's own method name is the service key.
            // Overloads with the same name, such as the two Save or ChangeState variants, reach
            // the same service and differ only in the parameters they pack.
            string executorName = new StackTrace(1, false).GetFrame(0).GetMethod().Name;
            // The transaction option comes straight from the caller. This helper adds no default
            // of its own.
            return ExecutorObject._ConstructClientActionBase("SelsaRo.U8.BO.BF", executorName, transType);
        }
    }
}
