/*
 * Fetches a DataSet of note rows for the id set through DApplyDId, adds a text column holding each
 * row's DocDate as a short date, and gives the set to the base list as the table EcnNotes.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.ECN.UIP;

namespace SelsaRo.U8.ECN.UIP
{
    public class EC02001_RQECNNote : DPRelationList
    {
        DataSet __list;
        /// <summary>
        /// Stays int.MinValue until DApplyDId is set, and _LoadListData passes whatever value it
        /// holds to the fetch.
        /// </summary>
        int _ecnApplyDid = int.MinValue;

        public EC02001_RQECNNote()
            : base("ECN")
        { }

        protected override void _ApplyListDataTable(out DataSet ds, out string[] dataTables)
        {
            // Holds null until _LoadListData has run.
            ds = __list;
            dataTables = new string[] { "EcnNotes" };
        }

        protected override void _LoadListData()
        {
            __list = ECNExecutor.BFEcnApply_GetRefEcnNotes(_ecnApplyDid, this as SelsaRo.U8.Framework.BizBase.IContextContainer);
            AddCloumn();
        }

        public string DApplyDId
        {
            set { _ecnApplyDid = DataConvertor.ToInt32(value); }
            get { return _ecnApplyDid.ToString(); }
        }
        private void AddCloumn()
        {
            if (__list != null)
            {
                // A column added by name only is a string column, so SDocDate holds DocDate in the
                // current culture's short date format.
                __list.Tables[0].Columns.Add("SDocDate");
                for (int i = 0; i < __list.Tables[0].Rows.Count; i++)
                {
                    DataRow row = __list.Tables[0].Rows[i];
                    row["SDocDate"] = Convert.ToDateTime(row["DocDate"]).ToShortDateString();
                }
            }
        }
    }
}
