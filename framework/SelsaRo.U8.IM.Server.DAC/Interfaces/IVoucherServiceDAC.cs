/*
 * Declares the services that every IM voucher needs: voucher ids, ufts checks, permission checks,
 * currency and archive lookups, field values and workflow marks. Most methods are keyed by an
 * object id such as "IM23" together with a header id or autoid.
 */
using System;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Services every IM voucher uses: ids, ufts, permissions, currency, workflow marks.</summary>
    public interface IVoucherServiceDAC
    {
        /// <summary>
        /// The returned reader is disposable, so the caller must dispose it.
        /// </summary>
        IDataReader GetAutoidById(string objectId, int id, string filter);
        bool CheckAuth(int id, string objectId, string authSql);
        /// <summary>
        /// Because both ids are passed by ref, the results come back in the caller's variables.
        /// </summary>
        void GetIDAndAutoID(string accId, string vouchType, int amount, ref int fatherId, ref int childId);
        bool IsFieldValueExist(string value, string fieldName, string selfCondition, string tableName);
        bool CheckSourceVoucherUfts(string objectId, string code, int autoid, string ufts, bool bHeader);
        DataTable GetForeignCurrency(string filter);
        string GetVoucherValue(string objectId, bool bHeader, string fieldName, int idOrAutoId);
        bool IsFlowControlled(string formId, string eventId, int year, string accId);
        bool MarkWorkFlowField(string objectId, int id, int iFlowState, int ireturncount, int iswfcontrolled, string ufts);
        string QueryUfts(string objectId, int id);
        Hashtable GetVoucherAllVtid(string objectId, string filter);
        DataSet GetArchivesData(string archiveName, string filter, string codes);
    }
}
