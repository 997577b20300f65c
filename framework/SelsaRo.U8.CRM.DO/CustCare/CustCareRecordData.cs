/*
 * Holds one customer-care record as a serializable set of properties: who the customer and contact
 * are, the product bought, and counts and flags for actions, complaints and care. The key,
 * timestamp and new-row test come from DataObject, and this class adds no logic.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.CustCare
{
    /// <summary>The persisted form of the CRM's CustCareRecord (the fields of its view, CustCareRecordViewData).</summary>
    [Serializable]
    public class CustCareRecordData : DataObject
    {
        public string cAddress { get; set; }
        public string cZipCode { get; set; }
        public string cEmail { get; set; }
        public string cMobile { get; set; }
        public string cCusPrincipalName { get; set; }
        public string cContPrincipalName { get; set; }
        public string cCusDeptName { get; set; }
        public string cCusName { get; set; }
        public string cContactName { get; set; }
        public string cInvCName { get; set; }
        public string cInvName { get; set; }
        public string cComplaintGradeName { get; set; }
        /// <summary>
        /// bNew is a plain settable flag. It is separate from the inherited IsNew, which is worked
        /// out from OID alone, so the two can disagree.
        /// </summary>
        public bool bNew { get; set; }
        /// <summary>
        /// These dates are non-nullable, so an unset date reads as DateTime.MinValue and cannot be
        /// told apart from a real value by a null check.
        /// </summary>
        public DateTime dComplaintDate { get; set; }
        public DateTime dCareDate { get; set; }
        public string cCreator { get; set; }
        public string cRevisor { get; set; }
        public DateTime dModifyDate { get; set; }
        public int AutoID { get; set; }
        public string CusCareID { get; set; }
        public string cCusCode { get; set; }
        public string ContactID { get; set; }
        public DateTime dBuyDate { get; set; }
        public string cInvCCode { get; set; }
        public string cInvCode { get; set; }
        /// <summary>
        /// Amount and quantity are decimal, so arithmetic between them needs no cast and keeps
        /// decimal precision.
        /// </summary>
        public decimal fAmount { get; set; }
        public decimal fQuantity { get; set; }
        public bool bHaveBuy { get; set; }
        public DateTime dActionDate { get; set; }
        /// <summary>
        /// The counters are plain ints that start at 0; nothing here keeps them in step with the
        /// matching bHave flags below.
        /// </summary>
        public int iActionQ { get; set; }
        public int iComplaintQ { get; set; }
        public int bcComplaintGrade { get; set; }
        public int iCareQ { get; set; }
        public bool bHaveAction { get; set; }
        public bool bHaveComplaint { get; set; }
        public bool bHaveCare { get; set; }
    }
}
