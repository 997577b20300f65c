using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 订单明细
    /// </summary>
    public interface IOrderDetail : IBusinessRowItem, IDiscardMaintain
    {
        /// <summary>
        /// 辅计量单位
        /// </summary>
        MetricUnitRefItem AuxUnit { get; }
        /// <summary>
        /// 辅单位
        /// </summary>
        string AuxUnitCode { get; set; }
        /// <summary>
        /// BOM
        /// </summary>
        BomRefItem bom { get; }
        /// <summary>
        /// Bom.
        /// </summary>
        Int32 BomId { get; set; }
        /// <summary>
        /// Checks the line's BOM against the given bomType.
        /// </summary>
        void CheckBomType(int bomType);
        /// <summary>
        /// 关闭日期
        /// </summary>
        DateTime CloseDate { get; set; }
        /// <summary>
        /// 复制Bom，工艺路线,用作逆向分解
        /// </summary>
        int CopyBomId { get; set; }
        /// <summary>
        /// 复制订单
        /// </summary>
        int CopyMoDId { get; set; }
        /// <summary>
        /// 复制订单工艺路线
        /// </summary>
        int CopyRoutingId { get; set; }
        /// <summary>
        /// 客户BOM
        /// </summary>
        int CustBomId { get; set; }
        /// <summary>
        /// 累计已报工数量
        /// </summary>
        decimal DeclaredQty { get; set; }
        /// <summary>
        /// 需求来源标识
        /// </summary>
        int DemandId { get; set; }
        /// <summary>
        /// 部门引用项
        /// </summary>
        DepartmentRefItem Department { get; }
        /// <summary>
        /// 存货自定义项
        /// </summary>
        FreeItems FreeItems { get; }
        /// <summary>
        /// 存货代码
        /// </summary>
        string InvCode { get; set; }
        /// <summary>
        /// 存货档案
        /// </summary>
        InventoryRefItem Inventory { get; }
        /// <summary>
        /// 是否允许倒冲领料
        /// </summary>
        bool IsAllocateIss { get; }
        /// <summary>
        /// 是否需要计划
        /// </summary>
        bool IsCrp { get; set; }
        /// <summary>
        /// 是否质检
        /// </summary>
        bool IsQc { get; set; }
        /// <summary>
        /// 是否需要报工
        /// </summary>
        bool IsSfc { get; set; }
        /// <summary>
        /// 提前期
        /// </summary>
        int LeadTime { get; set; }
        /// <summary>
        /// 生产部门
        /// </summary>
        string MDeptCode { get; set; }
        /// <summary>
        /// 订单分配
        /// </summary>
        MoAllocateCollection MoAllocates { get; }
        /// <summary>
        /// 生产订单大类
        /// </summary>
        EnumMoClass MoClass { get; set; }
        /// <summary>
        /// 生产订单细表标识
        /// </summary>
        Int32 MoDId { get; set; }
        /// <summary>
        /// 生产订单抬头标识
        /// </summary>
        Int32 MoId { get; set; }
        /// <summary>
        /// 生产批号
        /// </summary>
        string MoLotCode { get; set; }
        /// <summary>
        /// 订单类型
        /// </summary>
        MoTypeRefItem MoType { get; }
        /// <summary>
        /// 订单类型
        /// </summary>
        int MoTypeId { get; set; }
        /// <summary>
        /// 计划数
        /// </summary>
        decimal MrpQty { get; set; }
        /// <summary>
        /// 排单类型
        /// </summary>
        EnumOpScheduleType OpScheduleType { get; set; }
        /// <summary>
        /// 财务失效标识
        /// </summary>
        bool OrdFlag { get; set; }
        /// <summary>
        /// 旧的状态
        /// </summary>
        EnumStatus OrgStatus { get; set; }
        /// <summary>
        /// 料品
        /// </summary>
        PartRefItem Part { get; }
        /// <summary>
        /// 生产用料品
        /// </summary>
        int PartId { get; set; }
        /// <summary>
        /// 计划方案号
        /// </summary>
        string PlanCode { get; set; }
        /// <summary>
        /// 工艺路线
        /// </summary>
        RoutingRefItem prouting { get; }
        /// <summary>
        /// 数量信息
        /// </summary>
        QtyInfo QtyInfo { get; }
        /// <summary>
        /// 合格入库数
        /// </summary>
        decimal QualifiedInQty { get; set; }
        /// <summary>
        /// 变更原因
        /// </summary>
        ReasonRefItem Reason { get; }
        /// <summary>
        /// 变更原因
        /// </summary>
        string ReasonCode { get; set; }
        /// <summary>
        /// 下达时间
        /// </summary>
        DateTime RelsDate { get; }
        /// <summary>
        /// 下达人
        /// </summary>
        string RelsUser { get; }
        /// <summary>
        /// 备注字段，分批转单要求添加
        /// </summary>
        string Remark { get; set; }
        /// <summary>
        /// 工艺路线
        /// </summary>
        Int32 RoutingId { get; set; }
        /// <summary>
        /// 销售订单号
        /// </summary>
        SalesOrderRefItem SalesOrder { get; }
        /// <summary>
        /// 换算率与自定义字段
        /// </summary>
        ScaleRefItem Scale { get; }
        /// <summary>
        /// 设置Bom
        /// </summary>
        void SetBomId(int partId, DateTime versionDate);
        /// <summary>
        /// 设置Bom
        /// </summary>
        void SetBomId(int partId, int version);
        /// <summary>
        /// 设置Bom
        /// </summary>
        void SetBomId(int partId, string identCode);
        /// <summary>
        /// 设置订单类型
        /// </summary>
        /// <param name="moTypeCode">订单类型代码</param>
        void SetMoTypeId(string moTypeCode);
        /// <summary>
        /// 设置工序流程。
        /// 通过本对象的料品Id字段设置
        /// </summary>
        void SetRoutingId(int partId, int version);
        /// <summary>
        /// Overload that sets the routing from a version date instead of a version number.
        /// </summary>
        void SetRoutingId(int partId, DateTime versionDate);
        /// <summary>
        /// Overload that sets the routing from an identification code.
        /// </summary>
        void SetRoutingId(int partId, string identCode);
        /// <summary>
        /// 销售订单号
        /// </summary>
        string SoCode { get; set; }
        /// <summary>
        /// 销售订单Id
        /// </summary>
        int SoDId { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        int SortSeq { get; set; }
        /// <summary>
        /// 销售订单行号
        /// </summary>
        int SoSeq { get; set; }
        /// <summary>
        /// 销售订单类型
        /// </summary>
        EnumSoType SoType { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        EnumStatus Status { get; set; }
        /// <summary>
        /// 供应仓库引用项
        /// </summary>
        WarehouseRefItem SupplyWarehouse { get; }
        /// <summary>
        /// 供应仓库
        /// </summary>
        string SupplyWhCode { get; set; }
        /// <summary>
        /// 电商订单明细
        /// </summary>
        TrdSalesOrderRefItem TrdOrder { get; }
        /// <summary>
        /// 未下达数量
        /// </summary>
        decimal UnIssQty { get; }
        /// <summary>
        /// 用户自定义项
        /// </summary>
        DocDetailUserDefinedItems UserDefinedItem { get; }
        /// <summary>
        /// 仓库引用项
        /// </summary>
        WarehouseRefItem Warehouse { get; }
        /// <summary>
        /// 仓库
        /// </summary>
        string WhCode { get; set; }
        /// <summary>
        /// 半成品供应方式
        /// </summary>
        EnumMoComponentSupplyType WIPType { get; set; }

        /// <summary>
        /// 设置料品。<br/>
        /// 自动根据料品代码与自由项在料品档案中寻找对应的ID 
        /// </summary>
        /// <param name="invCode">存货代码</param> 
        void SetPartId(string invCode, string[] freeItem);

        #region 复制生产订单信息

        /// <summary>
        /// 复制源订单号
        /// </summary>
        String SourceQCCode { get; set; }

        /// <summary>
        /// 复制源订单标识
        /// </summary>
        Int32 SourceQCId { get; set; }

        /// <summary>
        /// 复制源订单标识
        /// </summary>
        Int32 SourceQCDId { get; set; }

        #endregion

        /// <summary>
        /// 源生产订单号
        /// </summary>
        string SourceMoCode { get; set; }

        /// <summary>
        /// 源生产订单行号
        /// </summary>
        int SourceMoSeq { get; set; }

        /// <summary>
        /// 源生产订单标识
        /// </summary>
        int SourceMoId { get; set; }

        /// <summary>
        /// 源生产订单细表标识
        /// </summary>
        int SourceMoDId { get; set; }
        /// <summary>
        /// 生产订单关闭人
        /// </summary>
        string CloseUser { get; set; }
        /// <summary>
        /// 生产订单关闭人用户引用项
        /// </summary>
        UserRefItem CloseUserRef { get; }
        /// <summary>
        /// 实际关闭时间
        /// </summary>
        DateTime CloseTime { get; set; }
        /// <summary>
        /// 实际下达时间
        /// </summary>
        DateTime RelsTime { get; set; }
        /// <summary>
        /// 源关闭时间
        /// </summary>
        DateTime OrgClsTime { get; set; }
        /// <summary>
        /// 成本项目编码
        /// </summary>
        string CostItemCode{get;set;}
        /// <summary>
        /// 成本项目名称
        /// </summary>
        string CostItemName{get;set;}
        /// <summary>
        /// 审批状态
        /// </summary>
        EnumAuditStatus AuditStatus{get;set;}
        /// <summary>
        /// 是否工作流控制
        /// </summary>
        int IsWFControlled { get; set; }
        /// <summary>
        /// 驳回字段
        /// </summary>
        int iVerifyState { get; set; }
        /// <summary>
        /// Read-only byte array, with no setter on the contract.
        /// </summary>
        Byte[] Ufts1 { get; }
    }
}
