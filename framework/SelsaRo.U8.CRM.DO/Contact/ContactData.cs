/*
 * Holds one contact person as settable properties with no logic, carrying cContactCode and
 * cCusCode. Choices are int IDs, dates are DateTime and the rest are String, all serializable, so
 * the object can cross the wire whole.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Contact
{
    /// <summary>The persisted form of the CRM's Contact (the fields of its view, ContactViewData).</summary>
    [Serializable]
    public class ContactData : DataObject
    {
        /// <summary>
        /// String is the System.String type, the same as string in the other files.
        /// </summary>
        public String cContactCode { get; set; }
        public String cCusCode { get; set; }
        public String cContactName { get; set; }
        public String cAppellation { get; set; }
        public int bcSexID { get; set; }
        /// <summary>
        /// An unknown birthday stays DateTime.MinValue, which Communal.IsNull treats as empty.
        /// </summary>
        public DateTime dBirthday { get; set; }
        public String cNative { get; set; }
        public int bcDutyID { get; set; }
        public String cSuperiorID { get; set; }
        public String cMobilePhone { get; set; }
        public String cOfficePhone { get; set; }
        public String cHomePhone { get; set; }
        public String cCall { get; set; }
        public String cEmail { get; set; }
        public String cHomePage { get; set; }
        public String cWorkAddress { get; set; }
        public String cZipcode { get; set; }
        public int bcMarriageID { get; set; }
        public String cHomeMember { get; set; }
        public String cHomeAddress { get; set; }
        public int bcTasteID { get; set; }
        public bool bMajor { get; set; }
        public String cMemo { get; set; }
        public String cPrincipal { get; set; }
        public String cCreator { get; set; }
        public String cRevisor { get; set; }
        public DateTime dModifyDate { get; set; }
        public DateTime dCreateDate { get; set; }
        /// <summary>
        /// The sixteen custom fields are typed by position: 1 to 10 String, 11 and 12 int, 13 and
        /// 14 double, 15 and 16 DateTime. This is the same layout as LeadCustContactData.
        /// </summary>
        public String cConDefine1 { get; set; }
        public String cConDefine2 { get; set; }
        public String cConDefine3 { get; set; }
        public String cConDefine4 { get; set; }
        public String cConDefine5 { get; set; }
        public String cConDefine6 { get; set; }
        public String cConDefine7 { get; set; }
        public String cConDefine8 { get; set; }
        public String cConDefine9 { get; set; }
        public String cConDefine10 { get; set; }
        public int cConDefine11 { get; set; }
        public int cConDefine12 { get; set; }
        public double cConDefine13 { get; set; }
        public double cConDefine14 { get; set; }
        /// <summary>
        /// Though their names begin with c, these two are DateTime and default to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime cConDefine15 { get; set; }
        public DateTime cConDefine16 { get; set; }
    }
}
