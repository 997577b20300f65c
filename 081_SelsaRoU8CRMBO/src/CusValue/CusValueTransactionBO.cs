/*
 * Performs write operations on customer value data: deleting and saving history rows, and clearing
 * and recomputing per-user customer cost data. Each method either packs its arguments into a
 * Hashtable of named parameters or passes a data array, then hands it with a frame id to a lazily
 * built CusValuePersist. TransactionOption.Required makes each call join the caller's COM+
 * transaction or start a new one, so a failure inside the persist rolls back the work done within
 * that transaction.
 */
using System.EnterpriseServices;
using System.Collections;

using SelsaRo.U8.CRM.Framework.Persistence;

using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.CusValue;
using SelsaRo.U8.CRM.Persist.CusValue;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.BO.Auth;

namespace SelsaRo.U8.CRM.BO.CusValue
{
    /// <summary>
    ///总管业务事务
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class CusValueTransactionBO : BOBase
    {
        private CusValuePersist _coursePersist = null;

        #region 使用frameid(maintable_history)
        public string frameid_history_delete = "";
        public string frameid_history_insert = "";
        public string frameid_history_query = "";
        #endregion

        public CusValueTransactionBO()
        {

        }

        /// <summary>
        /// Built once per instance from context.calledContext, so that context must be ready before
        /// any method here is called.
        /// </summary>
        private CusValuePersist cusValuePersist
        {
            get
            {
                if (_coursePersist == null)
                {
                    _coursePersist = new CusValuePersist(context.calledContext);
                }

                return _coursePersist;
            }
        }

        /// <summary>
        /// customervalue_history
        /// </summary>
        /// <param name="sYear"></param>
        /// <param name="sMonth"></param>
        public void deleteHistoryValue(string frameid, string sYear,string sMonth)
        {
            // Deletes by date: DelFlag "date" together with the year and month selects the rows,
            // and the model OID is passed empty. Year and month are forwarded as strings without
            // being parsed or checked.
            Hashtable ht = new Hashtable();
            ht.Add("@DelFlag", "date");
            ht.Add("@cCusValModelOID", "");
            ht.Add("@iMonth", sMonth);
            ht.Add("@iYear", sYear);

            cusValuePersist.deleteHistoryValue(frameid, ht);
        }

        public void addHistoryValue(string frameid, CusValueData[] cusValueData)
        {
            cusValuePersist.saveHistoryValue(frameid, cusValueData);
        }

        /// <summary>
        /// customervalue_cost
        /// </summary>
        /// <param name="frameid"></param>
        /// <param name="userid"></param>
        public void deleteCusCost(string frameid, string userid)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@userid", userid);
            cusValuePersist.deleteCusCost(frameid, ht);
        }

        public void execCusCost(string frameid, string userid, string begaindate, string enddate, string cuscondi)
        {
            // The user id, date range and customer filter are forwarded as given. Nothing here
            // parses or validates the dates.
            Hashtable ht = new Hashtable();
            ht.Add("@UserID", userid);
            ht.Add("@DateStart", begaindate);
            ht.Add("@DateEnd", enddate);
            ht.Add("@QueryCustSQL", cuscondi);
            cusValuePersist.execCusCost(frameid, ht);
        }
    }
}
