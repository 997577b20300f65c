/*
 * Holds the header of one lead customer as a serializable set of properties: codes and names for
 * its classes and trade, contact details, creator and modifier, and a tag. The key, timestamp and
 * new-row test come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Customer
{
    /// <summary>The persisted form of the CRM's LeadCustomerHeader (the fields of its view, LeadCustomerHeaderViewData).</summary>
    [Serializable]
    public class LeadCustomerHeaderData : DataObject
    {
        /// <summary>
        /// AutoID is an int apart from the inherited OID, which alone serves as the primary key.
        /// </summary>
        public int AutoID { get; set; }
        public string cLeadCusCode { get; set; }
        public string cLeadCusName { get; set; }
        public string cLeadCusAbbName { get; set; }
        /// <summary>
        /// Each class is held as a code and a name side by side, and nothing here keeps the pair
        /// consistent.
        /// </summary>
        public string cDCCode { get; set; }
        public string cDCName { get; set; }
        public string cCCCode { get; set; }
        public string cCCName { get; set; }
        public string cTradeCCode { get; set; }
        public string cTradeCName { get; set; }
        public string cPhone { get; set; }
        public string cMobilePhone { get; set; }
        public string cFax { get; set; }
        public string cEmail { get; set; }
        public string cAddress { get; set; }
        public string cZipcode { get; set; }
        public string cCreator { get; set; }
        public string cCreatorName { get; set; }
        /// <summary>
        /// The creation and modify dates are non-nullable and read as DateTime.MinValue when never
        /// set.
        /// </summary>
        public System.DateTime dCreateDate { get; set; }
        public string cModifier { get; set; }
        public string cModifierName { get; set; }
        public System.DateTime dModifyDate { get; set; }
        public string cMemo { get; set; }
        /// <summary>
        /// cCustdocTag is a free string with no value checked here.
        /// </summary>
        public string cCustdocTag { get; set; }
    }
}
