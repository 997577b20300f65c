/*
 * Holds one customer-care record as typed properties, each backed by a private field and written
 * into the inherited EntityObject indexer under the property's name whenever it is set. Getters
 * read only the fields. The type code and type name at the top sit beside the integer
 * bcCusCareType with nothing here linking them, and dOperateDate is a string, so whatever text is
 * assigned is stored without parsing.
 */
using System;

using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.CustCare{
	[Serializable]
	 public class CustCareBasicViewData : EntityObject { 

        ///<summary>
        ///cCusCareTypeCode
        ///</summary>
        private String mcCusCareTypeCode;
        /// <summary>
        /// cCusCareTypeCode and cCusCareTypeName are independent strings; setting one leaves the
        /// other as it was.
        /// </summary>
        public String cCusCareTypeCode
        {
            get
            {
                return mcCusCareTypeCode;
            }
            set
            {
                mcCusCareTypeCode = value;
                 // Field first, then the indexer under the exact property name; renaming one
                 // without the other splits the two.
                 this["cCusCareTypeCode"] = value;
            }
        }


        ///<summary>
        ///cCusCareTypeName
        ///</summary>
        private String mcCusCareTypeName;
        public String cCusCareTypeName
        {
            get
            {
                return mcCusCareTypeName;
            }
            set
            {
                mcCusCareTypeName = value;
                 this["cCusCareTypeName"] = value;
            }
        }


        ///<summary>
        ///OID
        ///</summary>
        private	String mOID;
        public  String OID
        {
            get
            {
                return mOID;
            }

            set
            {
                mOID = value;
                 this["OID"] = value;
            }
        }


        ///<summary>
        ///AutoID
        ///</summary>
        private	int mAutoID;
        /// <summary>
        /// 0 until assigned; nothing in this class generates it.
        /// </summary>
        public  int AutoID
        {
            get
            {
                return mAutoID;
            }

            set
            {
                mAutoID = value;
                 this["AutoID"] = value;
            }
        }


        ///<summary>
        ///cCusCareCode
        ///</summary>
        private	String mcCusCareCode;
        public  String cCusCareCode
        {
            get
            {
                return mcCusCareCode;
            }

            set
            {
                mcCusCareCode = value;
                 this["cCusCareCode"] = value;
            }
        }


        ///<summary>
        ///cCusCareTopic
        ///</summary>
        private	String mcCusCareTopic;
        public  String cCusCareTopic
        {
            get
            {
                return mcCusCareTopic;
            }

            set
            {
                mcCusCareTopic = value;
                 this["cCusCareTopic"] = value;
            }
        }


        ///<summary>
        ///cCusCareDesc
        ///</summary>
        private	String mcCusCareDesc;
        public  String cCusCareDesc
        {
            get
            {
                return mcCusCareDesc;
            }

            set
            {
                mcCusCareDesc = value;
                 this["cCusCareDesc"] = value;
            }
        }


        ///<summary>
        ///bcCusCareType
        ///</summary>
        private	int mbcCusCareType;
        /// <summary>
        /// An integer kept apart from the string cCusCareTypeCode; no code here converts between
        /// them.
        /// </summary>
        public  int bcCusCareType
        {
            get
            {
                return mbcCusCareType;
            }

            set
            {
                mbcCusCareType = value;
                 this["bcCusCareType"] = value;
            }
        }


        ///<summary>
        ///cPersonCode
        ///</summary>
        private	String mcPersonCode;
        public  String cPersonCode
        {
            get
            {
                return mcPersonCode;
            }

            set
            {
                mcPersonCode = value;
                 this["cPersonCode"] = value;
            }
        }


        ///<summary>
        ///dOperateDate
        ///</summary>
        private	String mdOperateDate;
        /// <summary>
        /// A string, not a DateTime: any text, including an empty string or one that is not a date,
        /// is stored and mirrored as is, and the unset value is null rather than DateTime.MinValue.
        /// </summary>
        public  String dOperateDate
        {
            get
            {
                return mdOperateDate;
            }

            set
            {
                mdOperateDate = value;
                 this["dOperateDate"] = value;
            }
        }


        ///<summary>
        ///cFilter
        ///</summary>
        private	String mcFilter;
        /// <summary>
        /// Stored as given with no parsing; this class does not interpret its content.
        /// </summary>
        public  String cFilter
        {
            get
            {
                return mcFilter;
            }

            set
            {
                mcFilter = value;
                 this["cFilter"] = value;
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
        ///ufts
        ///</summary>
        private	Byte[] mufts;
        /// <summary>
        /// Returns the stored array reference itself, not a copy; null is allowed.
        /// </summary>
        public  Byte[] ufts
        {
            get
            {
                return mufts;
            }

            set
            {
                mufts = value;
                 this["ufts"] = value;
            }
        }



			}
}
