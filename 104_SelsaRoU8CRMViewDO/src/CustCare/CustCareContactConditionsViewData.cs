/*
 * Holds contact filter values for a customer-care query. These are contact code and customer code
 * ranges, a contact name, an important-contact switch, a superior code, a hobby code, a creator,
 * and ranges for birthday and creation date. Each setter writes its private field and then the
 * base EntityObject indexer under the property's own name, and getters read only the field. Range
 * pairs are stored as given, with no check that the start is not past the end.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.CustCare
{
	/// <summary>
	///客户关怀SLN业务条件类
	/// </summary>
    [Serializable]
	public class CustCareContactConditionsViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CustCareContactConditionsViewData()
			:base()
		{}

		/// <summary>
		/// The code bounds are plain strings that start as null. Nothing in this class compares
		/// cContactCodeFr with cContactCodeTo.
		/// </summary>
		private string mcContactCodeFr;//联系人编码从
		private string mcContactCodeTo;//至
		private string mcContactName;//联系人姓名
		private bool mbMajor;//重要人
		private string mcSuperiorCode;//上级
		/// <summary>
		/// The birthday range is kept as six separate strings, year, month and day for each end,
		/// rather than as DateTime. Any part can stay null, and no part is parsed or validated
		/// here. For example, a start with month "03" and day "01" but no year is stored as two
		/// entries, and the year stays null.
		/// </summary>
		private string mdBirthdayFrY;//生日从
		private string mdBirthdayFrM;
		private string mdBirthdayFrD;
		private string mdBirthdayToY;
		private string mdBirthdayToM;
		private string mdBirthdayToD;
		private string mcCusCodeFr;//客户编码从
		private string mcCusCodeTo;//至
		/// <summary>
		/// This int code starts at 0 until set, and an unset code looks the same as an assigned 0.
		/// </summary>
		private int mbcTasteID;//兴趣爱好
		private string mcCreator;//调查人
		/// <summary>
		/// Unlike the birthday parts, the creation range uses DateTime, and both bounds hold
		/// DateTime.MinValue until assigned.
		/// </summary>
		private System.DateTime mdCreateDateFr;//创建时间从
		private System.DateTime mdCreateDateTo;
		
		/// <summary>
		///联系人编码从
		/// </summary>
		public string cContactCodeFr
		{
			set
			{ 
				this.mcContactCodeFr = value;
				this["cContactCodeFr"] = value;
			}
			get
			{ 
				return this.mcContactCodeFr;
			}
		}

		/// <summary>
		///至
		/// </summary>
		public string cContactCodeTo
		{
			set
			{ 
				this.mcContactCodeTo = value;
				this["cContactCodeTo"] = value;
			}
			get
			{ 
				return this.mcContactCodeTo;
			}
		}

		/// <summary>
		///联系人姓名
		/// </summary>
		public string cContactName
		{
			set
			{ 
				this.mcContactName = value;
				this["cContactName"] = value;
			}
			get
			{ 
				return this.mcContactName;
			}
		}
		/// <summary>
		///重要人
		/// </summary>
		public bool bMajor
		{
			set
			{ 
				this.mbMajor = value;
				this["bMajor"] = value;
			}
			get
			{ 
				return this.mbMajor;
			}
		}

		/// <summary>
		///上级
		/// </summary>
		public string cSuperiorCode
		{
			set
			{ 
				this.mcSuperiorCode = value;
				this["cSuperiorCode"] = value;
			}
			get
			{ 
				return this.mcSuperiorCode;
			}
		}

		/// <summary>
		///生日从
		/// </summary>
		public string dBirthdayFrY
		{
			set
			{ 
				this.mdBirthdayFrY = value;
				this["dBirthdayFrY"] = value;
			}
			get
			{ 
				return this.mdBirthdayFrY;
			}
		}

		/// <summary>
		/// Setting this month part alone leaves dBirthdayFrY and dBirthdayFrD untouched, because
		/// each part has its own field and its own indexer key.
		/// </summary>
		public string dBirthdayFrM
		{
			set
			{ 
				this.mdBirthdayFrM = value;
				this["dBirthdayFrM"] = value;
			}
			get
			{ 
				return this.mdBirthdayFrM;
			}
		}

		public string dBirthdayFrD
		{
			set
			{ 
				this.mdBirthdayFrD = value;
				this["dBirthdayFrD"] = value;
			}
			get
			{ 
				return this.mdBirthdayFrD;
			}
		}

		public string dBirthdayToY
		{
			set
			{ 
				this.mdBirthdayToY = value;
				this["dBirthdayToY"] = value;
			}
			get
			{ 
				return this.mdBirthdayToY;
			}
		}

		public string dBirthdayToM
		{
			set
			{ 
				this.mdBirthdayToM = value;
				this["dBirthdayToM"] = value;
			}
			get
			{ 
				return this.mdBirthdayToM;
			}
		}

		/// <summary>
		/// The end-of-range day part is independent of its year and month parts. A month of "02"
		/// with a day of "31" is accepted without complaint.
		/// </summary>
		public string dBirthdayToD
		{
			set
			{ 
				this.mdBirthdayToD = value;
				this["dBirthdayToD"] = value;
			}
			get
			{ 
				return this.mdBirthdayToD;
			}
		}

		/// <summary>
		///客户编码从
		/// </summary>
		public string cCusCodeFr
		{
			set
			{ 
				this.mcCusCodeFr = value;
				this["cCusCodeFr"] = value;
			}
			get
			{ 
				return this.mcCusCodeFr;
			}
		}

		/// <summary>
		///至
		/// </summary>
		public string cCusCodeTo
		{
			set
			{ 
				this.mcCusCodeTo = value;
				this["cCusCodeTo"] = value;
			}
			get
			{ 
				return this.mcCusCodeTo;
			}
		}
		/// <summary>
		///兴趣爱好
		/// </summary>
		public int bcTasteID
		{
			set
			{ 
				this.mbcTasteID = value;
				this["bcTasteID"] = value;
			}
			get
			{ 
				return this.mbcTasteID;
			}
		}

		/// <summary>
		///调查人
		/// </summary>
		public string cCreator
		{
			set
			{ 
				this.mcCreator = value;
				this["cCreator"] = value;
			}
			get
			{ 
				return this.mcCreator;
			}
		}
		/// <summary>
		///创建时间从
		/// </summary>
		public System.DateTime dCreateDateFr
		{
			set
			{ 
				this.mdCreateDateFr = value;
				this["dCreateDateFr"] = value;
			}
			get
			{ 
				return this.mdCreateDateFr;
			}
		}

		/// <summary>
		/// The end bound is set separately from dCreateDateFr, and no ordering between the two is
		/// enforced.
		/// </summary>
		public System.DateTime dCreateDateTo
		{
			set
			{ 
				this.mdCreateDateTo = value;
				this["dCreateDateTo"] = value;
			}
			get
			{ 
				return this.mdCreateDateTo;
			}
		}
    }
}
