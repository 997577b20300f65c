/*
 * Builds a one-table dataset of rates carrying SurfaceID, ItemCode and ReportFirmCode. The
 * parameterless constructor adds the empty table, and the serialization constructor leaves tables
 * to the base. The rate is Decimal, SurfaceID is Int32 and the two codes are strings.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    #region 应填未填率数据集
    [Serializable]
    [DesignerCategory("Code")]
    public class ReadyRateData  : DataBase
    {
        public const string READYRATE_TABLE = "ReadyRate";
        /// <summary>
        /// 表样ID
        /// </summary>
        public const string SURFACE_ID = "SurfaceID";

        /// <summary>
        /// 应填未填率
        /// </summary>
        public const string READYRATE = "ReadyRateValue";

        /// <summary>
        /// 指标编码
        /// </summary>
        public const string ITEM_CODE = "ItemCode";

        /// <summary>
        /// 上报企业代码
        /// </summary>
        public const string REPORT_FIRMCODE = "ReportFirmCode";

        public ReadyRateData(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        public ReadyRateData()
        {
            this.BuildDataTables();
        }

        private void BuildDataTables()
        {
            DataTable dt_readyRate = new DataTable(READYRATE_TABLE);
            DataColumnCollection dcoll_readyRate = dt_readyRate.Columns;
            dcoll_readyRate.Add(SURFACE_ID, typeof(System.Int32));
            dcoll_readyRate.Add(ITEM_CODE, typeof(System.String));
            // A Decimal column keeps the rate's decimal digits exact instead of binary
            // floating-point rounding.
            dcoll_readyRate.Add(READYRATE, typeof(System.Decimal));
            dcoll_readyRate.Add(REPORT_FIRMCODE, typeof(System.String));

            this.Tables.Add(dt_readyRate);

        }
    }   
    #endregion
}
