/*
 * Holds one contact record. Each value can be reached two ways: through a typed property backed by
 * a private field, and through the inherited EntityObject indexer under a key spelled exactly like
 * the property. Every setter writes the field first and the indexer second, while every getter
 * reads only the field. Besides the plain contact columns, it carries text columns such as
 * cCustName, cDutyName and cSexName alongside related codes and IDs, and no code here keeps a text
 * column in step with its ID. No property validates, trims or converts its input.
 */
using System;

using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.Contact{
	/// <summary>
	/// Runtime serialization of this attribute's kind works from fields, so the private m-prefixed
	/// backing fields are what a serialized copy captures of this class's values.
	/// </summary>
	[Serializable]
	 public class ContactRefViewData : EntityObject { 

        ///<summary>
        ///cCustName
        ///</summary>
        private String mcCustName;
        /// <summary>
        /// Read-write text column; null and empty strings pass through unchanged, with no check in
        /// either accessor.
        /// </summary>
        public String cCustName
        {
            get
            {
                // Returns the backing field, not the indexer entry, so a value placed in
                // this["cCustName"] by other code is not what this getter reports unless that code
                // also sets the field.
                return mcCustName;
            }
            set
            {
                // Field first, then indexer: if the indexer assignment throws, the field already
                // holds the new value and the getter will return it.
                mcCustName = value;
                 // The key string must match the property name exactly; renaming the property
                 // without changing this literal would leave the indexer entry under the old key.
                 this["cCustName"] = value;
            }
        }


        ///<summary>
        ///cCusAbbName
        ///</summary>
        private String mcCusAbbName;
        public String cCusAbbName
        {
            get
            {
                return mcCusAbbName;
            }
            set
            {
                mcCusAbbName = value;
                 // Same write-through pattern as cCustName; every setter in the class repeats it
                 // with its own literal key.
                 this["cCusAbbName"] = value;
            }
        }


        ///<summary>
        ///cDutyName
        ///</summary>
        private String mcDutyName;
        /// <summary>
        /// Text column standing beside the integer bcDutyID further down; setting one never updates
        /// the other, so a caller filling this object sets both itself.
        /// </summary>
        public String cDutyName
        {
            get
            {
                return mcDutyName;
            }
            set
            {
                mcDutyName = value;
                 this["cDutyName"] = value;
            }
        }


        ///<summary>
        ///cSexName
        ///</summary>
        private String mcSexName;
        /// <summary>
        /// Paired just as loosely with bcSexID; for example, setting bcSexID to 2 leaves cSexName
        /// as it was, null if never assigned.
        /// </summary>
        public String cSexName
        {
            get
            {
                return mcSexName;
            }
            set
            {
                mcSexName = value;
                 this["cSexName"] = value;
            }
        }


        ///<summary>
        ///cSuperiorName
        ///</summary>
        private String mcSuperiorName;
        /// <summary>
        /// Goes with cSuperiorID, both strings; neither setter reads or writes the other.
        /// </summary>
        public String cSuperiorName
        {
            get
            {
                return mcSuperiorName;
            }
            set
            {
                mcSuperiorName = value;
                 this["cSuperiorName"] = value;
            }
        }


        ///<summary>
        ///cPrevAct
        ///</summary>
        private String mcPrevAct;
        /// <summary>
        /// Free text with no link to any other member here; ContactViewData has no such member.
        /// </summary>
        public String cPrevAct
        {
            get
            {
                return mcPrevAct;
            }
            set
            {
                mcPrevAct = value;
                 this["cPrevAct"] = value;
            }
        }


        ///<summary>
        ///cNextAct
        ///</summary>
        private String mcNextAct;
        /// <summary>
        /// Like cPrevAct, set and read on its own with no derived value.
        /// </summary>
        public String cNextAct
        {
            get
            {
                return mcNextAct;
            }
            set
            {
                mcNextAct = value;
                 this["cNextAct"] = value;
            }
        }


        ///<summary>
        ///OID
        ///</summary>
        private	String mOID;
        /// <summary>
        /// From here on the members match ContactViewData one for one in name, type and indexer
        /// key, in the same order.
        /// </summary>
        public  String OID
        {
            get
            {
                // Unset, this returns null; the setter applies no format check to the identifier.
                return mOID;
            }

            set
            {
                mOID = value;
                 this["OID"] = value;
            }
        }


        ///<summary>
        ///cContactCode
        ///</summary>
        private	String mcContactCode;
        /// <summary>
        /// Stored verbatim; nothing here checks that it is unique or non-empty.
        /// </summary>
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
        /// An int, so unassigned it reads 0, and through the getter an explicit 0 cannot be told
        /// apart from never-set.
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
        /// Non-nullable DateTime: unassigned it reads DateTime.MinValue, and the type has no null
        /// state apart from that default.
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
                 // This code passes the DateTime along with its Kind untouched; no conversion to
                 // local or universal time happens here.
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
        /// Phone strings keep whatever formatting the caller supplies; no digits are normalized or
        /// checked.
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
        /// <summary>
        /// bcMarriageID and bcTasteID have no matching text column in this class, unlike bcDutyID
        /// and bcSexID.
        /// </summary>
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
        /// A bool, false until assigned, so a fresh object reports false rather than an unknown
        /// state.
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
        /// Set only by callers; no setter in this class stamps the current time here or in
        /// dCreateDate.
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
        /// cConDefine1 to cConDefine10 are strings; 11 and 12 are int, 13 and 14 double, 15 and 16
        /// DateTime, despite the shared naming.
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
        /// Typed int although named like the string slots above, so it starts at 0, not null.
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
        /// A double stored unrounded, so assigning 0.1 + 0.2 reads back as 0.30000000000000004.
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
        /// A DateTime slot, DateTime.MinValue until set.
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
        /// The getter returns the same array object the setter received, not a copy, so editing its
        /// bytes after assignment changes what this property returns; what the indexer keeps
        /// depends on EntityObject.
        /// </summary>
        public  Byte[] ufts
        {
            get
            {
                return mufts;
            }

            set
            {
                // A null array is accepted and stored; the getter then returns null.
                mufts = value;
                 this["ufts"] = value;
            }
        }



			}
}
