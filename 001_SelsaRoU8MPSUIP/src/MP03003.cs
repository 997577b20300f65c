/*
 * Loads the summary returned by MPSExecutor.BFMps_MP03003 and exposes the warehouse code,
 * warehouse name and MRP flag of the current detail row, all as text. The detail getters return an
 * empty string before data is loaded. The load adds an IsMRP column holding the display text of
 * MRPFlag.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 发布需求汇总
    /// </summary>
    public class MP03003 : DPArchive
    {
        private DataSet __ds;
        private int __index;

        public MP03003()
            : base("MPS")
        {

        }

        #region detail
        /// <summary>
        /// Indexes table 0 at the row number set through __DetailDIndex. An index outside the
        /// loaded rows throws.
        /// </summary>
        private DataRow __DetailRow
        {
            get { return __ds.Tables[0].Rows[__index]; }
        }

        string __DetailDIndex
        {
            get { return __index.ToString(); }
            set { __index = Convert.ToInt32(value); }
        }

        private string __detailDWhCode
        {
            get
            {
                if (__ds == null)
                    return string.Empty;
                return __DetailRow["WhCode"].ToString();
            }
        }

        private string __detailDWhName
        {
            get
            {
                if (__ds == null)
                    return string.Empty;
                return __DetailRow["WhName"].ToString();
            }
        }

        private string __detailDMRPFlag
        {
            get
            {
                if (__ds == null)
                    return string.Empty;
                // MRPFlag is converted to a bool and shown as display text.
                bool bMRPFlag = Convert.ToBoolean(__DetailRow["MRPFlag"]);
                return _GetDisplayValue(bMRPFlag);
            }
        }

        #endregion

        #region save

        protected override void _UnDo()
        {
        }

        /// <summary>
        /// There is nothing to save, and the method returns 1.
        /// </summary>
        protected override int _Save()
        {
            return 1;
        }

        #endregion

        #region IDetailPortion 成员

        protected override void _Delete(int row)
        {
        }

        #endregion

        #region 初始化
        protected override DataSet _LoadData()
        {
            // A null result is passed on as null without adding any columns. IsMRP is added
            // without a check, so Columns.Add throws if the service table already has that column.
            // selcol is checked before it is added.
            __ds = MPSExecutor.BFMps_MP03003(this);
            if (__ds == null)
                return null;
            __ds.Tables[0].Columns.Add("IsMRP");
            if (!__ds.Tables[0].Columns.Contains("selcol"))
                __ds.Tables[0].Columns.Add("selcol");
            foreach (DataRow dr in __ds.Tables[0].Rows)
            {
                dr["selcol"] = string.Empty;
                dr["IsMRP"] = _GetDisplayValue(Convert.ToBoolean(dr["MRPFlag"]));
            }
            return __ds;
        }
        #endregion
    }
}
