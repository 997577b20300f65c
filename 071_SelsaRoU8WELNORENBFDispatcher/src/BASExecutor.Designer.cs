using System;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Common;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class BASExecutor
    {
        /// <summary>
        /// 根据用户ID返回用户数据集
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDs BFUser_LoadByUserID(string userID, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("UserID", userID);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 验证用户ID的唯一性
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="caller">上下文</param>
        public static bool BFUser_IsUserExist(string userID, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("UserID", userID);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据存货代码，返回存货档案
        /// </summary>
        /// <param name="invCode">存货代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByCode(string invCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCode", invCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据辅助编码，返回存货档案
        /// </summary>
        /// <param name="invAddCode">存货辅助编码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByAddCode(string invAddCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvAddCode", invAddCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据partId返回相对于的存货档案
        /// </summary>
        /// <param name="partIds">零件内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByPartIds(int[] partIds, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("PartIds", partIds);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据存货代码，返回存货档案
        /// </summary>
        /// <param name="invCodes">存货代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByInvCodes(string[] invCodes, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCodes", invCodes);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据配方明细查询得到相关存货档案
        /// </summary>
        /// <param name="bomId">配方内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByBomId(int bomId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("BomId", bomId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据工程配方明细查询得到相关存货档案
        /// </summary>
        /// <param name="bomId">工程配方内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByEcnBomId(int bomId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("BomId", bomId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据生产订单内码查询得到相关存货档案
        /// </summary>
        /// <param name="moId">生产订单内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByMoId(int moId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("MoId", moId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据生产订单内码查询得到相关存货档案
        /// </summary>
        /// <param name="moDId">生产订单明细内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs BFInventory_LoadByMoDId(int moDId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("MoDId", moDId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InventoryDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据存货代码，判断是否用于mps的存货
        /// </summary>
        /// <param name="invCode">存货代码</param>
        /// <param name="caller">上下文</param>
        public static bool BFInventory_IsMpsItem(string invCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCode", invCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 返回最长提前期的物料代码
        /// </summary>
        /// <param name="flag">最大提前期类型</param>
        /// <param name="caller">上下文</param>
        public static string BFInventory_GetInvCodeByMaxLT(SelsaRo.U8.WELNOREN.Common.EnumPlanType flag, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Flag", flag);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (string)sr.Datas.DataObject;
        }

        /// <summary>
        /// 得到指定的自由项档案。
        /// </summary>
        /// <param name="index">顺序</param>
        /// <param name="caller">上下文调用接口</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.InvFreeDs BFInvFree_LoadData(int index, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Index", index);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.InvFreeDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据零件内码返回零件档案
        /// </summary>
        /// <param name="partId">零件内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_LoadById(int partId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("PartId", partId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据存货代码和自由项得到零件内码
        /// </summary>
        /// <param name="invCode">存货代码</param>
        /// <param name="frees">自由项数组</param>
        /// <param name="caller">上下文</param>
        public static int BFPart_GetIdByInvFree(string invCode, string[] frees, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCode", invCode);
            query.Add("Free", frees);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 验证零件内码的唯一性
        /// </summary>
        /// <param name="partId">零件内码</param>
        /// <param name="caller">上下文</param>
        public static bool BFPart_IsPartIdExist(int partId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("PartId", partId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据存货代码和自由项，返回零件相关信息数据集的数组
        /// </summary>
        /// <param name="InvCode">存货代码</param>
        /// <param name="frees">自由项数组</param>
        /// <param name="caller">上下文</param>
        public static System.Data.DataSet BFPart_GetPartDsByInvFree(string InvCode, string[] frees, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCode", InvCode);
            query.Add("Free", frees);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Data.DataSet)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据存货代码，返回零件相关信息数据集的数组
        /// </summary>
        /// <param name="InvCode">存货代码</param>
        /// <param name="caller">上下文</param>
        public static System.Data.DataSet BFPart_GetPartDsByInvCode(string InvCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCode", InvCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (System.Data.DataSet)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据零件ID返回零件数据集
        /// </summary>
        /// <param name="partIds">零件内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_RetrieveByPartIds(int[] partIds, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("PartIds", partIds);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据存货代码返回零件数据集
        /// </summary>
        /// <param name="invCodes">存货代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_RetrieveByInvCodes(string[] invCodes, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("InvCodes", invCodes);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据配方明细查询得到相关零件档案
        /// </summary>
        /// <param name="bomId">配方内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_RetrieveByBomId(int bomId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("BomId", bomId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据工程配方明细查询得到相关零件档案
        /// </summary>
        /// <param name="bomId">配方内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_RetrieveByEcnBomId(int bomId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("BomId", bomId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据生产订单内码查询得到相关零件档案
        /// </summary>
        /// <param name="moId">生产订单内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_RetrieveByMoId(int moId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("MoId", moId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据生产订单明细内码查询得到相关零件档案
        /// </summary>
        /// <param name="moDId">生产订单明细内码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_RetrieveByMoDId(int moDId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("MoDId", moDId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据工程图号得到相应的零件档案信息
        /// </summary>
        /// <param name="engineerFigNo">工程图号</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs BFPart_LoadByEngineerFigNo(string engineerFigNo, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("EngineerFigNo", engineerFigNo);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.PartDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据检验方案的ID得到检验方案数据集
        /// </summary>
        /// <param name="id">检验方案ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.QCheckProjectDs BFQCheckProject_LoadById(int id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Id", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.QCheckProjectDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据检验方案的编码，得到检验方案档案
        /// </summary>
        /// <param name="code">检验方案编码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.QCheckProjectDs BFQCheckProject_LoadByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.QCheckProjectDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 根据检验方案编码，返回检验方案ID.
        /// </summary>
        /// <param name="code">检验方案编码</param>
        /// <param name="caller">上下文</param>
        public static int BFQCheckProject_GetIdByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }

        /// <summary>
        /// 根据检验代码得到检验档案Id
        /// </summary>
        /// <param name="code">质量检验代码</param>
        /// <param name="caller">上下文</param>
        public static int BFQCReject_GetIdByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据销售订单的Id获得销售订单
        /// </summary>
        /// <param name="sodId">销售订单明细id</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.SalesOrderDs BFSalesOrder_LoadById(int sodId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("SoDID", sodId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.SalesOrderDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据销售订单编号和行号返回销售订单档案
        /// </summary>
        /// <param name="code">销售订单编号</param>
        /// <param name="seq">行号</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.SalesOrderDs BFSalesOrder_LoadByCode(string code, int seq, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            query.Add("Seq", seq);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.SalesOrderDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据销售订单编号和行号返回相应的ID值
        /// </summary>
        /// <param name="code">销售订单编号</param>
        /// <param name="seq">行号</param>
        /// <param name="caller">上下文</param>
        public static int BFSalesOrder_GetIdByCode(string code, int seq, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            query.Add("Seq", seq);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据销售订单编号返回相应的头的ID值
        /// </summary>
        /// <param name="code">销售订单编号</param>
        /// <param name="caller">上下文</param>
        public static int BFSalesOrder_GetHIdByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }



        /// <summary>
        /// 根据外部销售订单Id获取外部销售订单档案
        /// </summary>
        /// <param name="sodId">外部销售订单明细id</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.TrdSalesOrderDs BFExOrder_LoadById(int sodId, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("SoDID", sodId);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.TrdSalesOrderDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据外部销售订单编号和行号返回外部销售订单档案
        /// </summary>
        /// <param name="code">外部销售订单编号</param>
        /// <param name="seq">行号</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.TrdSalesOrderDs BFExOrder_LoadByCode(string code, int seq, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            query.Add("Seq", seq);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.TrdSalesOrderDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据外部销售订单编号和行号返回相应的ID值
        /// </summary>
        /// <param name="code">外部销售订单编号</param>
        /// <param name="seq">行号</param>
        /// <param name="caller">上下文</param>
        public static int BFExOrder_GetIdByCode(string code, int seq, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            query.Add("Seq", seq);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据外部销售订单编号返回相应的头的ID值
        /// </summary>
        /// <param name="code">外部销售订单编号</param>
        /// <param name="caller">上下文</param>
        public static int BFExOrder_GetHIdByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }


        /// <summary>
        /// 根据仓库代码，返回仓库档案
        /// </summary>
        /// <param name="whCode">仓库代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.WarehouseDs BFWarehouse_LoadByCode(string whCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("WhCode", whCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.WarehouseDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 验证仓库代码的唯一性
        /// </summary>
        /// <param name="whCode">仓库代码</param>
        /// <param name="caller">上下文</param>
        public static bool BFWarehouse_IsCodeExist(string whCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Whcode", whCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据刻度代码返回刻度档案
        /// </summary>
        /// <param name="code">刻度代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.ScaleDs BFScale_LoadByCode(string code, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("Code", code);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.ScaleDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 从数据库中取基本参数——数量小数位 
        /// </summary>
        /// <param name="caller">上下文</param>
        public static int BFScale_GetScale(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 从数据库中取基本参数——辅计量单位数量小数位 
        /// </summary>
        /// <param name="caller">上下文</param>
        public static int BFScale_GetAuxScale(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToInt32(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据供应商代码返回供应商档案
        /// </summary>
        /// <param name="venCode">供应商代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.VendorDs BFVendor_LoadByCode(string venCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("VenCode", venCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.VendorDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 验证供应商代码的唯一性
        /// </summary>
        /// <param name="venCode">供应商代码</param>
        /// <param name="caller">上下文</param>
        public static bool BFVendor_IsCodeExist(string venCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("VenCode", venCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据职员代码返回职员数据集
        /// </summary>
        /// <param name="emplCode">职员代码</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.EmployeeDs BFEmployee_LoadByCode(string emplCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("EmplCode", emplCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.EmployeeDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 验证职员代码的唯一性
        /// </summary>
        /// <param name="emplCode">职员代码</param>
        /// <param name="caller">上下文</param>
        public static bool BFEmployee_IsCodeExist(string emplCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("EmplCode", emplCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 验证计量单位代码的唯一性
        /// </summary>
        /// <param name="unitCode">计量单位代码</param>
        /// <param name="caller">上下文</param>
        public static bool BFMetricUnit_IsCodeExist(string unitCode, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("UnitCode", unitCode);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return Convert.ToBoolean(sr.Datas.DataObject);
        }
        /// <summary>
        /// 根据用户定义项的ID得到用户定义项数据集
        /// </summary>
        /// <param name="id">用户定义项ID</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDefineDs BFUserDefine_LoadById(string id, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("ID", id);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDefineDs)sr.Datas.DataObject;
        }

        /// <summary>
        /// 得到所有的用户定义项数据集
        /// </summary>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDefineDs BFUserDefine_LoadAll(SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDefineDs)sr.Datas.DataObject;
        }
        /// <summary>
        /// 根据可供量规则的ID及当前值或别名得到指定条件的用户定义项数据集
        /// </summary>
        /// <param name="id">可供量规则项ID</param>
        /// <param name="valueOrAlias">当前值或别名</param>
        /// <param name="caller">上下文</param>
        public static SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDefineDs BFUserDefine_GetUserDefineByIdAndValueOrAlias(string id, string valueOrAlias, SelsaRo.U8.Framework.BizBase.IContextContainer caller)
        {
            IClientActionBase client = __ConstructClientActionBase();
            IQueryParameterBase query = new QueryParameterBase();
            query.Add("ID", id);
            query.Add("ValueOrAlias", valueOrAlias);
            IServiceReturn sr = Execute(client, query, caller);
            //返回值处理
            return (SelsaRo.U8.WELNOREN.DOSchema.BAS.UserDefineDs)sr.Datas.DataObject;
        }
    }
}
