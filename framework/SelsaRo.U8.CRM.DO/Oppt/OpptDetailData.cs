/*
 * Holds one product line of an opportunity as a serializable set of properties: item, unit, free
 * attributes, user-defined fields, quantity, prices and intended sales. OpptData collects these in
 * its Details list. The key and timestamp come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Oppt
{
    /// <summary>The persisted form of the CRM's OpptDetail (the fields of its view, OpptDetailViewData).</summary>
    [Serializable]
    public class OpptDetailData : DataObject
    {
        public string cInvName { get; set; }
        public string cComunitName { get; set; }
        public string cInvAddCode { get; set; }
        public string cInvStd { get; set; }
        public string cInvDefine1 { get; set; }
        public string cInvDefine2 { get; set; }
        public string cInvDefine3 { get; set; }
        public string cInvDefine4 { get; set; }
        public string cInvDefine5 { get; set; }
        public string cInvDefine6 { get; set; }
        public string cInvDefine7 { get; set; }
        public string cInvDefine8 { get; set; }
        public string cInvDefine9 { get; set; }
        public string cInvDefine10 { get; set; }
        /// <summary>
        /// Most inventory defines are strings, but 11 and 12 are int and 13 and 14 are double, so
        /// when empty they read as 0, not null.
        /// </summary>
        public int cInvDefine11 { get; set; }
        public int cInvDefine12 { get; set; }
        public double cInvDefine13 { get; set; }
        public double cInvDefine14 { get; set; }
        public string cInvDefine15 { get; set; }
        public string cInvDefine16 { get; set; }
        public int AutoID { get; set; }
        /// <summary>
        /// OppID is a string, the same type as the inherited OID.
        /// </summary>
        public string OppID { get; set; }
        public string cInvCode { get; set; }
        public string cFree1 { get; set; }
        public string cFree2 { get; set; }
        public string cFree3 { get; set; }
        public string cFree4 { get; set; }
        public string cFree5 { get; set; }
        public string cFree6 { get; set; }
        public string cFree7 { get; set; }
        public string cFree8 { get; set; }
        public string cFree9 { get; set; }
        public string cFree10 { get; set; }
        /// <summary>
        /// Quantity and prices are double, but the intended sales amounts are decimal. For example,
        /// 2.5 times 10.0 gives a double 25.0, which needs an explicit cast before it can go into
        /// mInvIntendSaleroom.
        /// </summary>
        public double fOppInvQuan { get; set; }
        public double fOppInvPrice { get; set; }
        public double fOppInvNatPrice { get; set; }
        public decimal mInvIntendSaleroom { get; set; }
        public decimal mInvIntendNatSaleroom { get; set; }
        public string cDefine22 { get; set; }
        public string cDefine23 { get; set; }
        public string cDefine24 { get; set; }
        public string cDefine25 { get; set; }
        /// <summary>
        /// cDefine26 and 27 are double, 34 and 35 are int, and the rest are strings.
        /// </summary>
        public double cDefine26 { get; set; }
        public double cDefine27 { get; set; }
        public string cDefine28 { get; set; }
        public string cDefine29 { get; set; }
        public string cDefine30 { get; set; }
        public string cDefine31 { get; set; }
        public string cDefine32 { get; set; }
        public string cDefine33 { get; set; }
        public int cDefine34 { get; set; }
        public int cDefine35 { get; set; }
        public string cDefine36 { get; set; }
        public string cDefine37 { get; set; }
        /// <summary>
        /// iOppChangRate and iOppNum are strings despite their prefix, so any arithmetic on them
        /// needs parsing first.
        /// </summary>
        public string iOppChangRate { get; set; }
        public string cOppUnitCode { get; set; }
        public string cOppUnitName { get; set; }
        public string iOppNum { get; set; }
    }
}
