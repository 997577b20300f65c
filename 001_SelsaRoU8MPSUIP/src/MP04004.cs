/*
 * Runs the clear-planned-orders process for MPS or MRP. The caller sets code ranges for planned
 * orders and creation reasons plus an active flag, then Process packs them with the plan type into
 * a hashtable for the MPS executor. The plan type is fixed at construction from the module name. A
 * false result from the executor becomes a business exception carrying the plan type.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MPS.UIP
{
	/// <summary>
	/// 清除物料需求计划
	/// </summary>
	public class MP04004 : SelsaRo.U8.WELNOREN.DP.DPProcess
    {
        #region 成员

        /// <summary>
        /// The range bounds default to empty strings and are sent unchanged if never set.
        /// </summary>
        private string _sPlanCode = string.Empty;
        private string _ePlanCode = string.Empty;
        private string _sReasonCode = string.Empty;
        private string _eReasonCode = string.Empty;
        /// <summary>
        /// Stored as a bool; the ActiveFlag property converts to and from display text through the
        /// base helpers.
        /// </summary>
        private bool _IsActiveFlag = false;
        private EnumPlanType _pType = EnumPlanType.BillMPS;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MP04004()
            : this("MPS")
        {
        }
        /// <summary>
        /// Only the exact, case-sensitive string "MRP" selects BillMRP; any other value, null
        /// included, gives BillMPS. The base is always built with "MPS", whatever ModuleName is.
        /// </summary>
        public MP04004(string ModuleName)
            : base("MPS")
        {
            if (string.Equals(ModuleName, "MRP"))
            {
                this._pType = EnumPlanType.BillMRP;
            }
            else
            {
                this._pType = EnumPlanType.BillMPS;
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 计划订单开始编号
        /// </summary>
        public string sPlanCode
        {
            get
            {
                return this._sPlanCode;
            }
            set
            {
                this._sPlanCode = value;
            }
        }

        /// <summary>
        /// 计划订单结束编号
        /// </summary>
        public string ePlanCode
        {
            get
            {
                return this._ePlanCode;
            }
            set
            {
                this._ePlanCode = value;
            }
        }

        /// <summary>
        /// 计划订单的是否启用
        /// </summary>
        public string ActiveFlag
        {
            get
            {
                return base._GetDisplayValue(this._IsActiveFlag);
            }
            set
            {
                this._IsActiveFlag = base._GetBoolValue(value);
            }
        }

        /// <summary>
        /// 计划类型
        /// </summary>
        public string PlanType
        {
            // Read-only, and returns the enum name such as BillMPS, not its number.
            get
            {
                return this._pType.ToString();
            }
        }

        /// <summary>
        /// 清除创建原因开始编号
        /// </summary>
        public string sReasonCode
        {
            get
            {
                return this._sReasonCode;
            }
            set
            {
                this._sReasonCode = value;
            }
        }

        /// <summary>
        /// 清除创建原因结束编号
        /// </summary>
        public string eReasonCode
        {
            get
            {
                return this._eReasonCode;
            }
            set
            {
                this._eReasonCode = value;
            }
        }
        #endregion

        #region 保护方法
        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            // Supplies the fixed schema name MP04004 and reports success.
            schemaName = "MP04004";
            return true;
        }
        #endregion

        #region 公共方法
        public override void Process()
        {
            Hashtable ht = new Hashtable();

            ht.Add("sPlanCode", _sPlanCode);
            ht.Add("ePlanCode", _ePlanCode);
            ht.Add("sReasonCode", _sReasonCode);
            ht.Add("eReasonCode", _eReasonCode);
            ht.Add("ActiveFlag", _IsActiveFlag);
            // The executor gets the plan type as an int, while the error message below gets the
            // enum itself.
            ht.Add("PlanType", (int)this._pType);

            // A true result means success; only false leads to the exception below.
            bool isErr = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMps_MP04004(ht, this);

            if (!isErr)
            {
                // Resource key for the failure message, formatted with the plan type as its single
                // argument.
                string err = "U8.MPS.1015094";
                object[] args = new object[1];
                args[0] = this._pType;
                throw new UFBusinessException(CResource.CreateResource(err, args));
            }
        }
        #endregion
    }
}
