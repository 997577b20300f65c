/*
 * Queries items within an item-code range, with an MRP switch. The filter properties are sent to
 * the client as one head XML row and passed to MPSExecutor.BFMps_MP03002 on load. The loaded data
 * always has a first table whose selcol column is blanked. Save, undo and delete make no changes.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 旬日
    /// </summary>
    public class MP03002 : DPQuery
    {
        /// <summary>
        /// Stored as a bool and exposed as "1" or "0".
        /// </summary>
        private bool __MRPFlag;
        private DataSet __ds;
        private int __index;
        private string __sinvCode = string.Empty;
        private string __einvCode = string.Empty;

        public MP03002()
            : base("MPS")
        {
        }

        #region query
        /// <summary>
        /// 起始物料代码
        /// </summary>
        public string sCode
        {
            get { return __sinvCode; }
            set { __sinvCode = value; }
        }
        /// <summary>
        /// 终至物料代码
        /// </summary>
        public string eCode
        {
            get { return __einvCode; }
            set { __einvCode = value; }
        }
        /// <summary>
        /// MRP标识
        /// </summary>
        public string MRPFlag
        {
            get
            {
                if (__MRPFlag)
                    return "1";
                return "0";
            }
            set
            {
                // Only the exact string "1" turns the flag on, and any other text turns it off. A
                // null value throws on the Equals call.
                if (value.Equals("1"))
                    __MRPFlag = true;
                else
                    __MRPFlag = false;
            }
        }
        #endregion

        #region detail

        /// <summary>
        /// 当前行索引
        /// </summary>
        private string DetailDIndex
        {
            get { return __index.ToString(); }
            // Convert.ToInt32 throws on non-numeric text.
            set { __index = Convert.ToInt32(value); }
        }

        private string __detailselcol
        {
            get { return string.Empty; }
            set { value = string.Empty; }
        }
        #endregion

        #region 初始化
        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "MP03002Head";
            XmlDataCreator creator = new XmlDataCreator();
            creator.NewDataRow();
            creator.AddData("sCode", sCode);
            creator.AddData("eCode", eCode);
            creator.AddData("MRPFlag", MRPFlag);
            creator.AddData("editprop", string.Empty);
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }
        protected override System.Data.DataSet _LoadData()
        {
            // A null result is replaced by an empty DataSet, and an empty set gets one table. This
            // way the selcol column can always be ensured on table 0.
            __ds = MPSExecutor.BFMps_MP03002(__sinvCode, __einvCode, __MRPFlag, this);
            if (__ds == null)
                __ds = new DataSet();
            if (__ds.Tables.Count == 0)
                __ds.Tables.Add();
            if (!__ds.Tables[0].Columns.Contains("selcol"))
                __ds.Tables[0].Columns.Add("selcol");
            foreach (DataRow dr in __ds.Tables[0].Rows)
            {
                dr["selcol"] = string.Empty;
            }
            return __ds;
        }
        #endregion
        #region save
        /// <summary>
        /// There is nothing to save, and the method returns 0.
        /// </summary>
        protected override int _Save()
        {
            return 0;
        }

        protected override void _UnDo()
        {
        }

        #endregion

        #region IDetailPortion 成员

        protected override void _Delete(int row)
        {
        }

        #endregion
    }
}
