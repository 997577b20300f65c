/*
 * Holds the header of one opportunity as a serializable set of properties: display names and
 * precision settings, customer and contact, state, mode and phase, currency and rate, intended
 * sales, ownership, user-defined fields, and verification state. OpptData pairs it with the
 * Details and RemovedList lists. The key and timestamp come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's OpptHeader (the fields of its view, OpptHeaderViewData).</summary>
    [Serializable]
    public class OpptHeaderData : DataObject
    {
        /// <summary>
        /// The quantity and price precisions and iDec are plain ints that start at 0 until
        /// something sets them.
        /// </summary>
        public int iQuanPrec { get; set; }
        public int iPricePrec { get; set; }
        public string cTradeCName { get; set; }
        public string cDCName { get; set; }
        public string cCusAbbName { get; set; }
        public string cOppStateName { get; set; }
        public string cSalModeName { get; set; }
        public string cSalPhaseName { get; set; }
        public string cOppGradeName { get; set; }
        public string cOppSourceName { get; set; }
        public string cOppPrincipalName { get; set; }
        public string cDepName { get; set; }
        /// <summary>
        /// MulDiv is a bool set independently of fExchRate; nothing here applies it.
        /// </summary>
        public bool MulDiv { get; set; }
        public int iDec { get; set; }
        public string ContactID { get; set; }
        public string cContactCode { get; set; }
        public string cContactName { get; set; }
        public string cContactMB { get; set; }
        public int ID { get; set; }
        public int VT_ID { get; set; }
        public string SourceID { get; set; }
        public string cOppCode { get; set; }
        public string cCusCode { get; set; }
        public string cOppName { get; set; }
        /// <summary>
        /// bcOppState is an int, while the OpptState constants are strings, so the two cannot be
        /// compared directly.
        /// </summary>
        public int bcOppState { get; set; }
        public DateTime dPreStartDate { get; set; }
        public DateTime dPreEndDate { get; set; }
        public string SalesModeID { get; set; }
        public string SalesPhaseID { get; set; }
        public double fSucceedRate { get; set; }
        public string cExchName { get; set; }
        /// <summary>
        /// fExchRate is double, while the intended amounts are decimal, so converting between them
        /// needs an explicit cast.
        /// </summary>
        public double fExchRate { get; set; }
        public decimal mIntendSaleroom { get; set; }
        public decimal mIntendNatSaleroom { get; set; }
        public int bcOppGrade { get; set; }
        public int bcOppSource { get; set; }
        public string cOppPrincipal { get; set; }
        public string cDepCode { get; set; }
        public string cCreator { get; set; }
        /// <summary>
        /// These dates are non-nullable and read as DateTime.MinValue when never set.
        /// </summary>
        public DateTime dRevisetime { get; set; }
        public DateTime dCreatDate { get; set; }
        public string cRevisor { get; set; }
        public string cCloser { get; set; }
        public string cOppMemo { get; set; }
        public string cDefine1 { get; set; }
        public string cDefine2 { get; set; }
        public string cDefine3 { get; set; }
        public string cDefine4 { get; set; }
        /// <summary>
        /// The user-defined fields mix types: 5 and 15 are int, 7 and 16 are double, and the others
        /// are strings.
        /// </summary>
        public int cDefine5 { get; set; }
        public string cDefine6 { get; set; }
        public double cDefine7 { get; set; }
        public string cDefine8 { get; set; }
        public string cDefine9 { get; set; }
        public string cDefine10 { get; set; }
        public string cDefine11 { get; set; }
        public string cDefine12 { get; set; }
        public string cDefine13 { get; set; }
        public string cDefine14 { get; set; }
        public int cDefine15 { get; set; }
        public double cDefine16 { get; set; }
        public string cVerifier { get; set; }
        public DateTime dVerifytime { get; set; }
        /// <summary>
        /// IsWfControlled is a string, not a bool, so its values are whatever text the caller
        /// stores.
        /// </summary>
        public string IsWfControlled { get; set; }
        /// <summary>
        /// The verify state and return count are ints that start at 0.
        /// </summary>
        public int iverifystateex { get; set; }
        public int ireturncount { get; set; }
    }
}
