/*
 * Holds one contact record as typed properties. Each property is backed by a private field and
 * mirrored into the inherited EntityObject indexer under a key spelled like the property. Setters
 * assign the field and then the indexer entry, and getters read the field alone, so indexer-based
 * code and property-based code agree only on values set through the properties. Its members and
 * keys match the second half of ContactRefViewData one for one; this class lacks only the seven
 * text columns that class adds. Nothing validates or converts input, and defaults are null, 0,
 * false or DateTime.MinValue by type.
 */
using System;

using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.Contact{
	/// <summary>
	/// Runtime serialization of this kind works from the private fields below, so those fields, not
	/// the properties, hold what a serialized copy keeps of this class's values.
	/// </summary>
	[Serializable]
	 public class ContactViewData : EntityObject { 

        ///<summary>
        ///OID
        ///</summary>
        private	String mOID;
        /// <summary>
        /// A plain string identifier; the setter neither rejects null nor trims, and assigning the
        /// same value twice simply repeats both writes.
        /// </summary>
        public  String OID
        {
            get
            {
                // Reads only the field; the indexer entry is never consulted on a get.
                return mOID;
            }

            set
            {
                mOID = value;
                 // The key "OID" must keep its exact spelling and casing, since it is the only
                 // link between this property and its indexer entry.
                 this["OID"] = value;
            }
        }


        ///<summary>
        ///cContactCode
        ///</summary>
        private	String mcContactCode;
        public  String cContactCode
        {
            get
            {
                return mcContactCode;
            }

            set
            {
                mcContactCode = value;
                 this["cContactCode"] = value;
            }
        }


        ///<summary>
        ///cCusCode
        ///</summary>
        private	String mcCusCode;
        /// <summary>
        /// Stored as given; no lookup or existence check is made against any other record.
        /// </summary>
        public  String cCusCode
        {
            get
            {
                return mcCusCode;
            }

            set
            {
                mcCusCode = value;
                 this["cCusCode"] = value;
            }
        }


        ///<summary>
        ///cContactName
        ///</summary>
        private	String mcContactName;
        public  String cContactName
        {
            get
            {
                return mcContactName;
            }

            set
            {
                mcContactName = value;
                 this["cContactName"] = value;
            }
        }


        ///<summary>
        ///cAppellation
        ///</summary>
        private	String mcAppellation;
        public  String cAppellation
        {
            get
            {
                return mcAppellation;
            }

            set
            {
                mcAppellation = value;
                 this["cAppellation"] = value;
            }
        }


        ///<summary>
        ///bcSexID
        ///</summary>
        private	int mbcSexID;
        /// <summary>
        /// An int whose values are not defined here; unassigned it reads 0, the same as an explicit
        /// 0.
        /// </summary>
        public  int bcSexID
        {
            get
            {
                return mbcSexID;
            }

            set
            {
                mbcSexID = value;
                 this["bcSexID"] = value;
            }
        }


        ///<summary>
        ///dBirthday
        ///</summary>
        private	DateTime mdBirthday;
        /// <summary>
        /// Reads DateTime.MinValue until set, since a DateTime field cannot be null.
        /// </summary>
        public  DateTime dBirthday
        {
            get
            {
                return mdBirthday;
            }

            set
            {
                mdBirthday = value;
                 this["dBirthday"] = value;
            }
        }


        ///<summary>
        ///cNative
        ///</summary>
        private	String mcNative;
        public  String cNative
        {
            get
            {
                return mcNative;
            }

            set
            {
                mcNative = value;
                 this["cNative"] = value;
            }
        }


        ///<summary>
        ///bcDutyID
        ///</summary>
        private	int mbcDutyID;
        /// <summary>
        /// Unlike ContactRefViewData, this class has no text column beside the ID, so only the
        /// number travels with the object.
        /// </summary>
        public  int bcDutyID
        {
            get
            {
                return mbcDutyID;
            }

            set
            {
                mbcDutyID = value;
                 this["bcDutyID"] = value;
            }
        }


        ///<summary>
        ///cSuperiorID
        ///</summary>
        private	String mcSuperiorID;
        public  String cSuperiorID
        {
            get
            {
                return mcSuperiorID;
            }

            set
            {
                mcSuperiorID = value;
                 this["cSuperiorID"] = value;
            }
        }


        ///<summary>
        ///cMobilePhone
        ///</summary>
        private	String mcMobilePhone;
        /// <summary>
        /// Kept exactly as assigned: spaces, dashes or an empty string are stored without
        /// normalizing.
        /// </summary>
        public  String cMobilePhone
        {
            get
            {
                return mcMobilePhone;
            }

            set
            {
                mcMobilePhone = value;
                 this["cMobilePhone"] = value;
            }
        }


        ///<summary>
        ///cOfficePhone
        ///</summary>
        private	String mcOfficePhone;
        public  String cOfficePhone
        {
            get
            {
                return mcOfficePhone;
            }

            set
            {
                mcOfficePhone = value;
                 this["cOfficePhone"] = value;
            }
        }


        ///<summary>
        ///cHomePhone
        ///</summary>
        private	String mcHomePhone;
        public  String cHomePhone
        {
            get
            {
                return mcHomePhone;
            }

            set
            {
                mcHomePhone = value;
                 this["cHomePhone"] = value;
            }
        }


        ///<summary>
        ///cCall
        ///</summary>
        private	String mcCall;
        public  String cCall
        {
            get
            {
                return mcCall;
            }

            set
            {
                mcCall = value;
                 this["cCall"] = value;
            }
        }


        ///<summary>
        ///cEmail
        ///</summary>
        private	String mcEmail;
        /// <summary>
        /// No format check: a string without "@" is stored the same as any other.
        /// </summary>
        public  String cEmail
        {
            get
            {
                return mcEmail;
            }

            set
            {
                mcEmail = value;
                 this["cEmail"] = value;
            }
        }


        ///<summary>
        ///cHomePage
        ///</summary>
        private	String mcHomePage;
        public  String cHomePage
        {
            get
            {
                return mcHomePage;
            }

            set
            {
                mcHomePage = value;
                 this["cHomePage"] = value;
            }
        }


        ///<summary>
        ///cWorkAddress
        ///</summary>
        private	String mcWorkAddress;
        public  String cWorkAddress
        {
            get
            {
                return mcWorkAddress;
            }

            set
            {
                mcWorkAddress = value;
                 this["cWorkAddress"] = value;
            }
        }


        ///<summary>
        ///cZipcode
        ///</summary>
        private	String mcZipcode;
        public  String cZipcode
        {
            get
            {
                return mcZipcode;
            }

            set
            {
                mcZipcode = value;
                 this["cZipcode"] = value;
            }
        }


        ///<summary>
        ///bcMarriageID
        ///</summary>
        private	int mbcMarriageID;
        public  int bcMarriageID
        {
            get
            {
                return mbcMarriageID;
            }

            set
            {
                mbcMarriageID = value;
                 this["bcMarriageID"] = value;
            }
        }


        ///<summary>
        ///cHomeMember
        ///</summary>
        private	String mcHomeMember;
        public  String cHomeMember
        {
            get
            {
                return mcHomeMember;
            }

            set
            {
                mcHomeMember = value;
                 this["cHomeMember"] = value;
            }
        }


        ///<summary>
        ///cHomeAddress
        ///</summary>
        private	String mcHomeAddress;
        public  String cHomeAddress
        {
            get
            {
                return mcHomeAddress;
            }

            set
            {
                mcHomeAddress = value;
                 this["cHomeAddress"] = value;
            }
        }


        ///<summary>
        ///bcTasteID
        ///</summary>
        private	int mbcTasteID;
        public  int bcTasteID
        {
            get
            {
                return mbcTasteID;
            }

            set
            {
                mbcTasteID = value;
                 this["bcTasteID"] = value;
            }
        }


        ///<summary>
        ///bMajor
        ///</summary>
        private	bool mbMajor;
        /// <summary>
        /// False by default, so a fresh object reports false here until a caller assigns true.
        /// </summary>
        public  bool bMajor
        {
            get
            {
                return mbMajor;
            }

            set
            {
                mbMajor = value;
                 this["bMajor"] = value;
            }
        }


        ///<summary>
        ///cMemo
        ///</summary>
        private	String mcMemo;
        public  String cMemo
        {
            get
            {
                return mcMemo;
            }

            set
            {
                mcMemo = value;
                 this["cMemo"] = value;
            }
        }


        ///<summary>
        ///cPrincipal
        ///</summary>
        private	String mcPrincipal;
        public  String cPrincipal
        {
            get
            {
                return mcPrincipal;
            }

            set
            {
                mcPrincipal = value;
                 this["cPrincipal"] = value;
            }
        }


        ///<summary>
        ///cCreator
        ///</summary>
        private	String mcCreator;
        public  String cCreator
        {
            get
            {
                return mcCreator;
            }

            set
            {
                mcCreator = value;
                 this["cCreator"] = value;
            }
        }


        ///<summary>
        ///cRevisor
        ///</summary>
        private	String mcRevisor;
        public  String cRevisor
        {
            get
            {
                return mcRevisor;
            }

            set
            {
                mcRevisor = value;
                 this["cRevisor"] = value;
            }
        }


        ///<summary>
        ///dModifyDate
        ///</summary>
        private	DateTime mdModifyDate;
        /// <summary>
        /// No other setter touches this value: changing cMemo, for example, leaves dModifyDate as
        /// it was.
        /// </summary>
        public  DateTime dModifyDate
        {
            get
            {
                return mdModifyDate;
            }

            set
            {
                mdModifyDate = value;
                 this["dModifyDate"] = value;
            }
        }


        ///<summary>
        ///dCreateDate
        ///</summary>
        private	DateTime mdCreateDate;
        public  DateTime dCreateDate
        {
            get
            {
                return mdCreateDate;
            }

            set
            {
                mdCreateDate = value;
                 this["dCreateDate"] = value;
            }
        }


        ///<summary>
        ///cConDefine1
        ///</summary>
        private	String mcConDefine1;
        /// <summary>
        /// Ten string slots, cConDefine1 to cConDefine10, are followed by two int, two double and
        /// two DateTime slots that share the naming.
        /// </summary>
        public  String cConDefine1
        {
            get
            {
                return mcConDefine1;
            }

            set
            {
                mcConDefine1 = value;
                 this["cConDefine1"] = value;
            }
        }


        ///<summary>
        ///cConDefine2
        ///</summary>
        private	String mcConDefine2;
        public  String cConDefine2
        {
            get
            {
                return mcConDefine2;
            }

            set
            {
                mcConDefine2 = value;
                 this["cConDefine2"] = value;
            }
        }


        ///<summary>
        ///cConDefine3
        ///</summary>
        private	String mcConDefine3;
        public  String cConDefine3
        {
            get
            {
                return mcConDefine3;
            }

            set
            {
                mcConDefine3 = value;
                 this["cConDefine3"] = value;
            }
        }


        ///<summary>
        ///cConDefine4
        ///</summary>
        private	String mcConDefine4;
        public  String cConDefine4
        {
            get
            {
                return mcConDefine4;
            }

            set
            {
                mcConDefine4 = value;
                 this["cConDefine4"] = value;
            }
        }


        ///<summary>
        ///cConDefine5
        ///</summary>
        private	String mcConDefine5;
        public  String cConDefine5
        {
            get
            {
                return mcConDefine5;
            }

            set
            {
                mcConDefine5 = value;
                 this["cConDefine5"] = value;
            }
        }


        ///<summary>
        ///cConDefine6
        ///</summary>
        private	String mcConDefine6;
        public  String cConDefine6
        {
            get
            {
                return mcConDefine6;
            }

            set
            {
                mcConDefine6 = value;
                 this["cConDefine6"] = value;
            }
        }


        ///<summary>
        ///cConDefine7
        ///</summary>
        private	String mcConDefine7;
        public  String cConDefine7
        {
            get
            {
                return mcConDefine7;
            }

            set
            {
                mcConDefine7 = value;
                 this["cConDefine7"] = value;
            }
        }


        ///<summary>
        ///cConDefine8
        ///</summary>
        private	String mcConDefine8;
        public  String cConDefine8
        {
            get
            {
                return mcConDefine8;
            }

            set
            {
                mcConDefine8 = value;
                 this["cConDefine8"] = value;
            }
        }


        ///<summary>
        ///cConDefine9
        ///</summary>
        private	String mcConDefine9;
        public  String cConDefine9
        {
            get
            {
                return mcConDefine9;
            }

            set
            {
                mcConDefine9 = value;
                 this["cConDefine9"] = value;
            }
        }


        ///<summary>
        ///cConDefine10
        ///</summary>
        private	String mcConDefine10;
        public  String cConDefine10
        {
            get
            {
                return mcConDefine10;
            }

            set
            {
                mcConDefine10 = value;
                 this["cConDefine10"] = value;
            }
        }


        ///<summary>
        ///cConDefine11
        ///</summary>
        private	int mcConDefine11;
        /// <summary>
        /// An integer despite the name it shares with the string slots; it reads 0 when unset.
        /// </summary>
        public  int cConDefine11
        {
            get
            {
                return mcConDefine11;
            }

            set
            {
                mcConDefine11 = value;
                 this["cConDefine11"] = value;
            }
        }


        ///<summary>
        ///cConDefine12
        ///</summary>
        private	int mcConDefine12;
        public  int cConDefine12
        {
            get
            {
                return mcConDefine12;
            }

            set
            {
                mcConDefine12 = value;
                 this["cConDefine12"] = value;
            }
        }


        ///<summary>
        ///cConDefine13
        ///</summary>
        private	double mcConDefine13;
        /// <summary>
        /// Stored as double, so decimal fractions keep binary rounding; for example, 1.1 * 3 is
        /// held as 3.3000000000000003.
        /// </summary>
        public  double cConDefine13
        {
            get
            {
                return mcConDefine13;
            }

            set
            {
                mcConDefine13 = value;
                 this["cConDefine13"] = value;
            }
        }



        ///<summary>
        ///cConDefine14
        ///</summary>
        private	double mcConDefine14;
        public  double cConDefine14
        {
            get
            {
                return mcConDefine14;
            }

            set
            {
                mcConDefine14 = value;
                 this["cConDefine14"] = value;
            }
        }


        ///<summary>
        ///cConDefine15
        ///</summary>
        private	DateTime mcConDefine15;
        /// <summary>
        /// DateTime.MinValue until assigned.
        /// </summary>
        public  DateTime cConDefine15
        {
            get
            {
                return mcConDefine15;
            }

            set
            {
                mcConDefine15 = value;
                 this["cConDefine15"] = value;
            }
        }


        ///<summary>
        ///cConDefine16
        ///</summary>
        private	DateTime mcConDefine16;
        public  DateTime cConDefine16
        {
            get
            {
                return mcConDefine16;
            }

            set
            {
                mcConDefine16 = value;
                 this["cConDefine16"] = value;
            }
        }


        ///<summary>
        ///ufts
        ///</summary>
        private	Byte[] mufts;
        /// <summary>
        /// Holds the caller's array reference, so later edits to the array show through this getter
        /// without another set, and this class does not rewrite the indexer entry for such edits.
        /// </summary>
        public  Byte[] ufts
        {
            get
            {
                return mufts;
            }

            set
            {
                // Null is accepted; the getter then returns null.
                mufts = value;
                 this["ufts"] = value;
            }
        }



			}
}
