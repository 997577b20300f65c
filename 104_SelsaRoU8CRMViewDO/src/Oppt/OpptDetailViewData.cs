/*
 * Holds one detail row of an opportunity as a serializable EntityObject, where each setter stores
 * the value in its field and copies it into the base indexer under the property's name.
 * fOppInvQuan, fOppInvPrice, fOppInvNatPrice, iOppChangRate and iOppNum are held as strings
 * despite their prefixes, while the two amount properties are decimals returned through
 * Communal.Round with 2 as the precision. iOppChangRate and iOppNum treat a stored "0" as empty:
 * on read they overwrite the field with an empty string, leaving the indexer entry as the setter
 * left it.
 */
using System;

namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
    /// <summary>
    /// Field-based serialization stores the raw amount fields and whatever text iOppChangRate and
    /// iOppNum hold at that moment.
    /// </summary>
    [Serializable]
    public class OpptDetailViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        /// <summary>
        /// Descriptive text such as cInvName, cComunitName and cInvStd is stored alongside
        /// cInvCode; no lookup fills it from the code here.
        /// </summary>
        private string mcInvName;
        private string mcComunitName;
        private string mcInvAddCode;
        private string mcInvStd;
        private string mcInvDefine1;
        private string mcInvDefine2;
        private string mcInvDefine3;
        private string mcInvDefine4;
        private string mcInvDefine5;
        private string mcInvDefine6;
        private string mcInvDefine7;
        private string mcInvDefine8;
        private string mcInvDefine9;
        private string mcInvDefine10;
        /// <summary>
        /// cInvDefine11 and cInvDefine12 are int and cInvDefine13 and cInvDefine14 double; the
        /// other cInvDefine fields are strings.
        /// </summary>
        private int mcInvDefine11;
        private int mcInvDefine12;
        private double mcInvDefine13;
        private double mcInvDefine14;
        private string mcInvDefine15;
        private string mcInvDefine16;
        /// <summary>
        /// OID and OppID are strings while AutoID is an int; none of them is generated in this
        /// class.
        /// </summary>
        private string mOID;
        private int mAutoID;
        private string mOppID;
        private string mcInvCode;
        private string mcFree1;
        private string mcFree2;
        private string mcFree3;
        private string mcFree4;
        private string mcFree5;
        private string mcFree6;
        private string mcFree7;
        private string mcFree8;
        private string mcFree9;
        private string mcFree10;
        /// <summary>
        /// Held as strings, so no numeric parsing or validation happens when they are set; empty or
        /// non-numeric text is stored as given.
        /// </summary>
        private string mfOppInvQuan;
        private string mfOppInvPrice;
        private string mfOppInvNatPrice;
        /// <summary>
        /// Amounts are stored unrounded; rounding is applied only in their getters.
        /// </summary>
        private decimal mmInvIntendSaleroom;
        private decimal mmInvIntendNatSaleroom;
        private string mcDefine22;
        private string mcDefine23;
        private string mcDefine24;
        private string mcDefine25;
        /// <summary>
        /// cDefine26 and cDefine27 are double and cDefine34 and cDefine35 int; the remaining
        /// cDefine fields are strings.
        /// </summary>
        private double mcDefine26;
        private double mcDefine27;
        private string mcDefine28;
        private string mcDefine29;
        private string mcDefine30;
        private string mcDefine31;
        private string mcDefine32;
        private string mcDefine33;
        private int mcDefine34;
        private int mcDefine35;
        private string mcDefine36;
        private string mcDefine37;
        /// <summary>
        /// A string here, unlike the byte array used in the reference and evaluation views.
        /// </summary>
        private string mufts;
        /// <summary>
        /// Its getter turns a stored value that trims to "0" into an empty string.
        /// </summary>
        private string miOppChangRate;
        private string mcOppUnitCode;
        private string mcOppUnitName;
        /// <summary>
        /// Same zero-blanking rule on read as miOppChangRate.
        /// </summary>
        private string miOppNum;
        #region 属性
        /// <summary>
        /// Each setter in this region writes the field and then the indexer entry of the same name;
        /// getters return the field, except the two rounded amounts and the zero-blanking getters
        /// near the end.
        /// </summary>
        public string cInvName
        {
            get { return mcInvName; }
            set
            {
                mcInvName = value;
                this["cInvName"] = value;
            }
        }
        public string cComunitName
        {
            get { return mcComunitName; }
            set
            {
                mcComunitName = value;
                this["cComunitName"] = value;
            }
        }
        public string cInvAddCode
        {
            get { return mcInvAddCode; }
            set
            {
                mcInvAddCode = value;
                this["cInvAddCode"] = value;
            }
        }
        public string cInvStd
        {
            get { return mcInvStd; }
            set
            {
                mcInvStd = value;
                this["cInvStd"] = value;
            }
        }
        public string cInvDefine1
        {
            get { return mcInvDefine1; }
            set
            {
                mcInvDefine1 = value;
                this["cInvDefine1"] = value;
            }
        }
        public string cInvDefine2
        {
            get { return mcInvDefine2; }
            set
            {
                mcInvDefine2 = value;
                this["cInvDefine2"] = value;
            }
        }
        public string cInvDefine3
        {
            get { return mcInvDefine3; }
            set
            {
                mcInvDefine3 = value;
                this["cInvDefine3"] = value;
            }
        }
        public string cInvDefine4
        {
            get { return mcInvDefine4; }
            set
            {
                mcInvDefine4 = value;
                this["cInvDefine4"] = value;
            }
        }
        public string cInvDefine5
        {
            get { return mcInvDefine5; }
            set
            {
                mcInvDefine5 = value;
                this["cInvDefine5"] = value;
            }
        }
        public string cInvDefine6
        {
            get { return mcInvDefine6; }
            set
            {
                mcInvDefine6 = value;
                this["cInvDefine6"] = value;
            }
        }
        public string cInvDefine7
        {
            get { return mcInvDefine7; }
            set
            {
                mcInvDefine7 = value;
                this["cInvDefine7"] = value;
            }
        }
        public string cInvDefine8
        {
            get { return mcInvDefine8; }
            set
            {
                mcInvDefine8 = value;
                this["cInvDefine8"] = value;
            }
        }
        public string cInvDefine9
        {
            get { return mcInvDefine9; }
            set
            {
                mcInvDefine9 = value;
                this["cInvDefine9"] = value;
            }
        }
        public string cInvDefine10
        {
            get { return mcInvDefine10; }
            set
            {
                mcInvDefine10 = value;
                this["cInvDefine10"] = value;
            }
        }
        /// <summary>
        /// An int; unset reads as 0.
        /// </summary>
        public int cInvDefine11
        {
            get { return mcInvDefine11; }
            set
            {
                mcInvDefine11 = value;
                this["cInvDefine11"] = value;
            }
        }
        public int cInvDefine12
        {
            get { return mcInvDefine12; }
            set
            {
                mcInvDefine12 = value;
                this["cInvDefine12"] = value;
            }
        }
        /// <summary>
        /// A double; unset reads as 0.
        /// </summary>
        public double cInvDefine13
        {
            get { return mcInvDefine13; }
            set
            {
                mcInvDefine13 = value;
                this["cInvDefine13"] = value;
            }
        }
        public double cInvDefine14
        {
            get { return mcInvDefine14; }
            set
            {
                mcInvDefine14 = value;
                this["cInvDefine14"] = value;
            }
        }
        public string cInvDefine15
        {
            get { return mcInvDefine15; }
            set
            {
                mcInvDefine15 = value;
                this["cInvDefine15"] = value;
            }
        }
        public string cInvDefine16
        {
            get { return mcInvDefine16; }
            set
            {
                mcInvDefine16 = value;
                this["cInvDefine16"] = value;
            }
        }
        public string OID
        {
            get { return mOID; }
            set
            {
                mOID = value;
                this["OID"] = value;
            }
        }
        /// <summary>
        /// Defaults to 0 until set; as an int it never reads as null.
        /// </summary>
        public int AutoID
        {
            get { return mAutoID; }
            set
            {
                mAutoID = value;
                this["AutoID"] = value;
            }
        }
        public string OppID
        {
            get { return mOppID; }
            set
            {
                mOppID = value;
                this["OppID"] = value;
            }
        }
        /// <summary>
        /// Only the code is stored; setting it does not update cInvName or any other descriptive
        /// field.
        /// </summary>
        public string cInvCode
        {
            get { return mcInvCode; }
            set
            {
                mcInvCode = value;
                this["cInvCode"] = value;
            }
        }
        /// <summary>
        /// cFree1 to cFree10 are plain strings with no cross-checks between them.
        /// </summary>
        public string cFree1
        {
            get { return mcFree1; }
            set
            {
                mcFree1 = value;
                this["cFree1"] = value;
            }
        }
        public string cFree2
        {
            get { return mcFree2; }
            set
            {
                mcFree2 = value;
                this["cFree2"] = value;
            }
        }
        public string cFree3
        {
            get { return mcFree3; }
            set
            {
                mcFree3 = value;
                this["cFree3"] = value;
            }
        }
        public string cFree4
        {
            get { return mcFree4; }
            set
            {
                mcFree4 = value;
                this["cFree4"] = value;
            }
        }
        public string cFree5
        {
            get { return mcFree5; }
            set
            {
                mcFree5 = value;
                this["cFree5"] = value;
            }
        }
        public string cFree6
        {
            get { return mcFree6; }
            set
            {
                mcFree6 = value;
                this["cFree6"] = value;
            }
        }
        public string cFree7
        {
            get { return mcFree7; }
            set
            {
                mcFree7 = value;
                this["cFree7"] = value;
            }
        }
        public string cFree8
        {
            get { return mcFree8; }
            set
            {
                mcFree8 = value;
                this["cFree8"] = value;
            }
        }
        public string cFree9
        {
            get { return mcFree9; }
            set
            {
                mcFree9 = value;
                this["cFree9"] = value;
            }
        }
        public string cFree10
        {
            get { return mcFree10; }
            set
            {
                mcFree10 = value;
                this["cFree10"] = value;
            }
        }
        /// <summary>
        /// Any string is accepted, including null or empty; code that needs a number must parse it.
        /// </summary>
        public string fOppInvQuan
        {
            get { return mfOppInvQuan; }
            set
            {
                mfOppInvQuan = value;
                this["fOppInvQuan"] = value;
            }
        }
        /// <summary>
        /// fOppInvPrice and fOppInvNatPrice are set independently; nothing converts one into the
        /// other here.
        /// </summary>
        public string fOppInvPrice
        {
            get { return mfOppInvPrice; }
            set
            {
                mfOppInvPrice = value;
                this["fOppInvPrice"] = value;
            }
        }
        public string fOppInvNatPrice
        {
            get { return mfOppInvNatPrice; }
            set
            {
                mfOppInvNatPrice = value;
                this["fOppInvNatPrice"] = value;
            }
        }
        /// <summary>
        /// Example: assigning 100.005 stores and indexes 100.005, while this getter returns
        /// Communal.Round(100.005, 2).
        /// </summary>
        public decimal mInvIntendSaleroom
        {
            // Rounding runs on each read, so repeated reads never alter the stored amount.
            get { return SelsaRo.U8.CRM.Common.Communal.Round(mmInvIntendSaleroom, 2); }
            set
            {
                mmInvIntendSaleroom = value;
                this["mInvIntendSaleroom"] = value;
            }
        }
        /// <summary>
        /// Set independently of mInvIntendSaleroom and the price strings; no derivation happens
        /// here.
        /// </summary>
        public decimal mInvIntendNatSaleroom
        {
            get { return SelsaRo.U8.CRM.Common.Communal.Round(mmInvIntendNatSaleroom, 2); }
            set
            {
                mmInvIntendNatSaleroom = value;
                this["mInvIntendNatSaleroom"] = value;
            }
        }
        public string cDefine22
        {
            get { return mcDefine22; }
            set
            {
                mcDefine22 = value;
                this["cDefine22"] = value;
            }
        }
        public string cDefine23
        {
            get { return mcDefine23; }
            set
            {
                mcDefine23 = value;
                this["cDefine23"] = value;
            }
        }
        public string cDefine24
        {
            get { return mcDefine24; }
            set
            {
                mcDefine24 = value;
                this["cDefine24"] = value;
            }
        }
        public string cDefine25
        {
            get { return mcDefine25; }
            set
            {
                mcDefine25 = value;
                this["cDefine25"] = value;
            }
        }
        /// <summary>
        /// A double; unset reads as 0.
        /// </summary>
        public double cDefine26
        {
            get { return mcDefine26; }
            set
            {
                mcDefine26 = value;
                this["cDefine26"] = value;
            }
        }
        public double cDefine27
        {
            get { return mcDefine27; }
            set
            {
                mcDefine27 = value;
                this["cDefine27"] = value;
            }
        }
        public string cDefine28
        {
            get { return mcDefine28; }
            set
            {
                mcDefine28 = value;
                this["cDefine28"] = value;
            }
        }
        public string cDefine29
        {
            get { return mcDefine29; }
            set
            {
                mcDefine29 = value;
                this["cDefine29"] = value;
            }
        }
        public string cDefine30
        {
            get { return mcDefine30; }
            set
            {
                mcDefine30 = value;
                this["cDefine30"] = value;
            }
        }
        public string cDefine31
        {
            get { return mcDefine31; }
            set
            {
                mcDefine31 = value;
                this["cDefine31"] = value;
            }
        }
        public string cDefine32
        {
            get { return mcDefine32; }
            set
            {
                mcDefine32 = value;
                this["cDefine32"] = value;
            }
        }
        public string cDefine33
        {
            get { return mcDefine33; }
            set
            {
                mcDefine33 = value;
                this["cDefine33"] = value;
            }
        }
        /// <summary>
        /// An int; unset reads as 0.
        /// </summary>
        public int cDefine34
        {
            get { return mcDefine34; }
            set
            {
                mcDefine34 = value;
                this["cDefine34"] = value;
            }
        }
        public int cDefine35
        {
            get { return mcDefine35; }
            set
            {
                mcDefine35 = value;
                this["cDefine35"] = value;
            }
        }
        public string cDefine36
        {
            get { return mcDefine36; }
            set
            {
                mcDefine36 = value;
                this["cDefine36"] = value;
            }
        }
        public string cDefine37
        {
            get { return mcDefine37; }
            set
            {
                mcDefine37 = value;
                this["cDefine37"] = value;
            }
        }
        /// <summary>
        /// Example: a stored " 0 " trims to "0", so the getter sets the field to "" and returns "";
        /// "0.0", "00" and null are returned unchanged. The indexer still holds whatever the setter
        /// last wrote, so after such a read the field and the indexer entry differ.
        /// </summary>
        public string iOppChangRate
        {
            get 
            {
                // The null check comes first so Trim is never called on null.
                if (miOppChangRate != null && miOppChangRate.Trim().Equals("0"))
                {
                    // Rewrites the field itself, so the blank value persists for later reads and
                    // for serialization.
                    miOppChangRate = "";
                }
                return miOppChangRate; 
            }
            set
            {
                // Assigning "0" stores it unchanged; the blanking only occurs when the value is
                // read.
                miOppChangRate = value;
                this["iOppChangRate"] = value;
            }
        }
        /// <summary>
        /// Unit code and unit name are stored separately; neither is filled from the other.
        /// </summary>
        public string cOppUnitCode
        {
            get { return mcOppUnitCode; }
            set
            {
                mcOppUnitCode = value;
                this["cOppUnitCode"] = value;
            }
        }
        public string cOppUnitName
        {
            get { return mcOppUnitName; }
            set
            {
                mcOppUnitName = value;
                this["cOppUnitName"] = value;
            }
        }
        /// <summary>
        /// Same rule as iOppChangRate: text that trims to "0" becomes an empty string on read,
        /// while other text such as "0.00" passes through.
        /// </summary>
        public string iOppNum
        {
            get 
            {
                // Null is checked before Trim, so an unset value is returned as null.
                if (miOppNum != null && miOppNum.Trim().Equals("0"))
                {
                    miOppNum = "";
                }
                return miOppNum;
            }
            set
            {
                miOppNum = value;
                this["iOppNum"] = value;
            }
        }
        /// <summary>
        /// Plain string pass-through with the usual field-and-indexer setter.
        /// </summary>
        public string ufts
        {
            get { return mufts; }
            set
            {
                mufts = value;
                this["ufts"] = value;
            }
        }
        #endregion
    }
}
