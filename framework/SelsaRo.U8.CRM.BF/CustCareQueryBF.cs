using System;
using System.Collections;
using SelsaRo.U8.CRM.ViewDO.CustCare;

namespace SelsaRo.U8.CRM.BF
{
    /// <summary>Customer care plans and their records, as the care screen lists them.</summary>
    public class CustCareQueryBF : BFBase
    {
        public ArrayList GetBasicCustCares()
        {
            return Try(() => Db.Select(typeof(CustCareBasicViewData), "SELECT * FROM Crm_CusCare ORDER BY cCusCareCode"));
        }

        /// <summary>The records of a care plan (of its care type, when given).</summary>
        public ArrayList GetCustCareRecords(string careId, string careType)
        {
            return Try(() => Db.Select(typeof(CustCareRecordViewData),
                "SELECT r.*, c.cCusName, ct.cContactName FROM Crm_CusCareRecord r JOIN Crm_CusCare cc ON cc.OID = r.CusCareID " +
                "LEFT JOIN Customer c ON c.cCusCode = r.cCusCode LEFT JOIN Crm_Contact ct ON ct.OID = r.ContactID " +
                "WHERE r.CusCareID = @p0 AND (ISNULL(@p1, '') = '' OR CAST(cc.bcCusCareType AS nvarchar(20)) = @p1)", careId, careType));
        }
    }
}
