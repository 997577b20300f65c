using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.SalesMode
{
    /// <summary>
    /// 机会视图类的默认销售模式实体类
    /// </summary>
    [Serializable()]
    public class SalesModeRefViewData : EntityObject
    {
        /// <summary>
        /// 默认销售模式ID
        /// </summary>
        public string SalesModeID;
        /// <summary>
        /// 销售模式编码
        /// </summary>
        public string cSalModeCode;
        /// <summary>
        /// 销售模式名称
        /// </summary>
        public string cSalModeName;
        /// <summary>
        /// 是否默认销售模式
        /// </summary>
        public bool bDefaultMode;
        /// <summary>
        /// 权限后的默认阶段ID
        /// </summary>
        public string SalesPhaseID;
        /// <summary>
        /// 阶段序号
        /// </summary>
        public int iSalPhaseSeq;
        /// <summary>
        /// 阶段名称
        /// </summary>
        public string cSalPhaseName;
        /// <summary>
        /// 销售天数
        /// </summary>
        public double fSalesDays;
        /// <summary>
        /// 赢单率
        /// </summary>
        public double fSucceedRate;
        /// <summary>
        /// 平均成交额
        /// </summary>
        public decimal mSaleroomPerBill;
    }
}
