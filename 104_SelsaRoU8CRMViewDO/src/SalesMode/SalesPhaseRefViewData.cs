using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.SalesMode
{
    /// <summary>
    /// 机会视图类的销售阶段参照实体类
    /// </summary>
    [Serializable()]
    public class SalesPhaseRefViewData : EntityObject
    {
        /// <summary>
        /// 销售阶段ID
        /// </summary>
        public string SalesPhaseID;
        /// <summary>
        /// 所属销售模式ID
        /// </summary>
        public string SalesModeID;
        /// <summary>
        /// 阶段名称
        /// </summary>
        public string cSalPhaseName;
        /// <summary>
        /// 阶段序号
        /// </summary>
        public int iSalPhaseSeq;
        /// <summary>
        /// 成功率
        /// </summary>
        public double fSucceedRate;
    }
}
