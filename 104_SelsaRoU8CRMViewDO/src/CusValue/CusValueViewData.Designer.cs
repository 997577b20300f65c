#pragma warning disable 1591

namespace SelsaRo.U8.CRM.ViewDO.CusValue {
	using System;
	using SelsaRo.U8.CRM.Framework.Entity;
	
	
	[Serializable()]
	public class CusValueViewData : EntityObject { 
	
		public decimal mincome;
		
		public decimal mfee;
		
		public decimal mcost;
		
		public decimal fDefineValue1;
		
		public decimal fDefineValue2;
		
		public decimal fDefineValue3;
		
		public decimal fDefineValue4;
		
		public decimal fDefineValue5;
		
		public string mincomename;
		
		public string mfeename;
		
		public string mcostname;
		
		public string fDefineValue1name;
		
		public string fDefineValue2name;
		
		public string fDefineValue3name;
		
		public string fDefineValue4name;
		
		public string fDefineValue5name;
		
		public string mfKeyValuename;
		
		public string Time;
		
		private string mOID;
		
		private int mAutoID;
		
		private string mcCusValModelOID;
		
		private int miYear;
		
		private int miMonth;
		
		private int miRankLayer;
		
		private string mcCusCode;
		
		private string mcCusValType;
		
		private string mfKeyValue;
		
		private int miRank;
		
		private System.DateTime mdSystemDate;
		
		private byte[] mufts;
		
		private string mcCusName;
		
		private bool misCount = true;
		
		public string OID {
			 get {
				 return this.mOID;
			 }
			 set {
				 this.mOID = value;
				this["OID"] = value;
			 }
		}
		
		public int AutoID {
			 get {
				 return this.mAutoID;
			 }
			 set {
				 this.mAutoID = value;
				this["AutoID"] = value;
			 }
		}
		
		public string cCusValModelOID {
			 get {
				 return this.mcCusValModelOID;
			 }
			 set {
				 this.mcCusValModelOID = value;
				this["cCusValModelOID"] = value;
			 }
		}
		
		public int iYear {
			 get {
				 return this.miYear;
			 }
			 set {
				 this.miYear = value;
				this["iYear"] = value;
			 }
		}
		
		public int iMonth {
			 get {
				 return this.miMonth;
			 }
			 set {
				 this.miMonth = value;
				this["iMonth"] = value;
			 }
		}
		
		public int iRankLayer {
			 get {
				 return this.miRankLayer;
			 }
			 set {
				 this.miRankLayer = value;
				this["iRankLayer"] = value;
			 }
		}
		
		public string cCusCode{
			 get {
				 return this.mcCusCode;
			 }
			 set {
				 this.mcCusCode = value;
				this["cCusCode"] = value;
			 }
		}
		
		public string cCusName {
			get {
				return this.mcCusName;
			}
			set {
				this.mcCusName = value;
				this["cCusName"] = value;
			}
		}

		public string cCusValType {
			 get {
				 return this.mcCusValType;
			 }
			 set {
				 this.mcCusValType = value;
				this["cCusValType"] = value;
			 }
		}
		
		public string fKeyValue {
			 get {
				 return this.mfKeyValue;
			 }
			 set {
				 this.mfKeyValue = value;
				this["fKeyValue"] = value;
			 }
		}

		public string fKeyValuename
		{
			get
			{
				return this.mfKeyValuename;
			}
			set
			{
				this.mfKeyValuename = value;
				this["fKeyValuename"] = value;
			}
		}
		
		public int iRank {
			 get {
				 return this.miRank;
			 }
			 set {
				 this.miRank = value;
				this["iRank"] = value;
			 }
		}
		
		public System.DateTime dSystemDate {
			 get {
				 return this.mdSystemDate;
			 }
			 set {
				 this.mdSystemDate = value;
				this["dSystemDate"] = value;
			 }
		}

        public byte[] ufts
        {
                get
                {
                    return this.mufts;
                }
                set
                {
                    this.mufts = value;
                    this["ufts"] = value;
                }
        }

        public decimal income
        {
            get
            {
                return this.mincome;
            }
            set
            {
                this.mincome = value;
                this["income"] = value;
            }
        }
        public decimal cost
        {
            get
            {
                return this.mcost;
            }
            set
            {
                this.mcost = value;
                this["cost"] = value;
            }
        }
        public decimal fee
        {
            get
            {
                return this.mfee;
            }
            set
            {
                this.mfee = value;
                this["fee"] = value;
            }
        }
        public bool isCount
        {
            get
            {
                return this.misCount;
            }
            set
            {
                this.misCount = value;
                this["isCount"] = value;
            }
        }
        public string incomename
        {
            get
            {
                return this.mincomename;
            }
            set
            {
                this.mincomename = value;
                this["incomename"] = value;
            }
        }
        public string costname
        {
            get
            {
                return this.mcostname;
            }
            set
            {
                this.mcostname = value;
                this["costname"] = value;
            }
        }
        public string feename
        {
            get
            {
                return this.mfeename;
            }
            set
            {
                this.mfeename = value;
                this["feename"] = value;
            }
        }
    }
}
#pragma warning restore 1591
