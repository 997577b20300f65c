/*
 * Holds customer filter values for a customer-care query, mostly as start and end pairs. Code,
 * name and short-name ranges are strings, and the development date is split into year, month and
 * day strings. Discount rate, credit line and receivable balance ranges are doubles, stop and
 * modify date ranges are DateTime, and the id range is an int. Single values cover owner, credit
 * grade, credit term, head office, creator and modifier. Each setter stores its field and then
 * writes the base EntityObject indexer under the property's name, and getters return the field
 * alone. No property checks its value or compares a pair's two ends.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.CustCare
{
	/// <summary>
	///客户关怀SLN业务条件类
	/// </summary>
    [Serializable]
	public class CustCareCustConditionsViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CustCareCustConditionsViewData()
			:base()
		{}

		/// <summary>
		/// The code and name bounds are strings that start as null, and nothing here trims or
		/// compares them.
		/// </summary>
		private string mcCusCodeFr;//客户编码从
		private string mcCusCodeTo;//至
		private string mcCusNameFr;//客户名称从
		private string mcCusNameTo;//至
		private string mcCusAbbNameFr;//客户简称从
		private string mcCusAbbNameTo;//至
		/// <summary>
		/// The development date range is held as six independent strings rather than DateTime, so
		/// partial values are kept. For example, setting only dCusDevDateFrY leaves the start month
		/// and day fields null, and this class writes no indexer entries for them.
		/// </summary>
		private string mdCusDevDateFrY;//发展日期从
		private string mdCusDevDateFrM;
		private string mdCusDevDateFrD;
		private string mdCusDevDateToY;
		private string mdCusDevDateToM;
		private string mdCusDevDateToD;
		/// <summary>
		/// This owner value belongs to this object alone. The common conditions class has its own
		/// separate owner field, and the two share no state.
		/// </summary>
		private string mcCusPerson;//客户主负责人
		/// <summary>
		/// The rate, credit-line and balance bounds are doubles, unlike the decimal amounts in the
		/// purchase conditions. They start at 0, so an unset bound cannot be told apart from an
		/// explicit 0 here.
		/// </summary>
		private double miCusDisRateFr;//折扣率从
		private double miCusDisRateTo;//至
		private string mcCusCreGrade;//客户信用等级
		private double miCusCreLineFr;//客户信用额度从
		private double miCusCreLineTo;//至
		/// <summary>
		/// The credit term is a single int rather than a range, and it starts at 0.
		/// </summary>
		private int miCusCreDate;//信用期限
		private string mcCusHeadCode;//公司总部
		private double miARMoneyFr;//应收余额从
		private double miARMoneyTo;//至
		/// <summary>
		/// The stop and modify date bounds are DateTime and hold DateTime.MinValue until assigned.
		/// </summary>
		private System.DateTime mdEndDateFr;//停用日期从
		private System.DateTime mdEndDateTo;
		private string mcCreatePerson;//创建人
		private string mcModifyPerson;//修改人
		private System.DateTime mdModifyDateFr;//修改日期从
		private System.DateTime mdModifyDateTo;
		/// <summary>
		/// The id range is an int pair starting at 0 at both ends. With iIdFr 10 and iIdTo 3, both
		/// values are stored as given.
		/// </summary>
		private int miIdFr;//转换ID从
		private int miIdTo;
		
		/// <summary>
		///客户编码从
		/// </summary>
		public string cCusCodeFr
		{
			set
			{ 
				this.mcCusCodeFr = value;
				// The indexer key is a literal that matches the property name exactly. Renaming
				// the property without editing this string would leave the entry under the old
				// key.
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
		///客户名称从
		/// </summary>
		public string cCusNameFr
		{
			set
			{ 
				this.mcCusNameFr = value;
				this["cCusNameFr"] = value;
			}
			get
			{ 
				return this.mcCusNameFr;
			}
		}

		/// <summary>
		///至
		/// </summary>
		public string cCusNameTo
		{
			set
			{ 
				this.mcCusNameTo = value;
				this["cCusNameTo"] = value;
			}
			get
			{ 
				return this.mcCusNameTo;
			}
		}

		/// <summary>
		///客户简称从
		/// </summary>
		public string cCusAbbNameFr
		{
			set
			{ 
				this.mcCusAbbNameFr = value;
				this["cCusAbbNameFr"] = value;
			}
			get
			{ 
				return this.mcCusAbbNameFr;
			}
		}

		/// <summary>
		///至
		/// </summary>
		public string cCusAbbNameTo
		{
			set
			{ 
				this.mcCusAbbNameTo = value;
				this["cCusAbbNameTo"] = value;
			}
			get
			{ 
				return this.mcCusAbbNameTo;
			}
		}

		/// <summary>
		///发展日期从
		/// </summary>
		public string dCusDevDateFrY
		{
			set
			{ 
				this.mdCusDevDateFrY = value;
				this["dCusDevDateFrY"] = value;
			}
			get
			{ 
				return this.mdCusDevDateFrY;
			}
		}

		public string dCusDevDateFrM
		{
			set
			{ 
				this.mdCusDevDateFrM = value;
				this["dCusDevDateFrM"] = value;
			}
			get
			{ 
				return this.mdCusDevDateFrM;
			}
		}

		public string dCusDevDateFrD
		{
			set
			{ 
				this.mdCusDevDateFrD = value;
				this["dCusDevDateFrD"] = value;
			}
			get
			{ 
				return this.mdCusDevDateFrD;
			}
		}

		public string dCusDevDateToY
		{
			set
			{ 
				this.mdCusDevDateToY = value;
				this["dCusDevDateToY"] = value;
			}
			get
			{ 
				return this.mdCusDevDateToY;
			}
		}

		public string dCusDevDateToM
		{
			set
			{ 
				this.mdCusDevDateToM = value;
				this["dCusDevDateToM"] = value;
			}
			get
			{ 
				return this.mdCusDevDateToM;
			}
		}

		public string dCusDevDateToD
		{
			set
			{ 
				this.mdCusDevDateToD = value;
				this["dCusDevDateToD"] = value;
			}
			get
			{ 
				return this.mdCusDevDateToD;
			}
		}

		/// <summary>
		///客户主负责人
		/// </summary>
		public string cCusPerson
		{
			set
			{ 
				this.mcCusPerson = value;
				this["cCusPerson"] = value;
			}
			get
			{ 
				return this.mcCusPerson;
			}
		}

		/// <summary>
		///折扣率从
		/// </summary>
		public double iCusDisRateFr
		{
			set
			{ 
				this.miCusDisRateFr = value;
				// The double goes to the indexer unchanged. No rounding happens here, unlike the
				// amount getter in the record view.
				this["iCusDisRateFr"] = value;
			}
			get
			{ 
				return this.miCusDisRateFr;
			}
		}

		/// <summary>
		///至
		/// </summary>
		public double iCusDisRateTo
		{
			set
			{ 
				this.miCusDisRateTo = value;
				this["iCusDisRateTo"] = value;
			}
			get
			{ 
				return this.miCusDisRateTo;
			}
		}

		/// <summary>
		///客户信用等级
		/// </summary>
		public string cCusCreGrade
		{
			set
			{ 
				this.mcCusCreGrade = value;
				this["cCusCreGrade"] = value;
			}
			get
			{ 
				return this.mcCusCreGrade;
			}
		}

		/// <summary>
		///客户信用额度从
		/// </summary>
		public double iCusCreLineFr
		{
			set
			{ 
				this.miCusCreLineFr = value;
				this["iCusCreLineFr"] = value;
			}
			get
			{ 
				return this.miCusCreLineFr;
			}
		}

		/// <summary>
		///至
		/// </summary>
		public double iCusCreLineTo
		{
			set
			{ 
				this.miCusCreLineTo = value;
				this["iCusCreLineTo"] = value;
			}
			get
			{ 
				return this.miCusCreLineTo;
			}
		}
		/// <summary>
		///信用期限
		/// </summary>
		public int iCusCreDate
		{
			set
			{ 
				this.miCusCreDate = value;
				this["iCusCreDate"] = value;
			}
			get
			{ 
				return this.miCusCreDate;
			}
		}

		/// <summary>
		///公司总部
		/// </summary>
		public string cCusHeadCode
		{
			set
			{ 
				this.mcCusHeadCode = value;
				this["cCusHeadCode"] = value;
			}
			get
			{ 
				return this.mcCusHeadCode;
			}
		}

		/// <summary>
		///应收余额从
		/// </summary>
		public double iARMoneyFr
		{
			set
			{ 
				this.miARMoneyFr = value;
				this["iARMoneyFr"] = value;
			}
			get
			{ 
				return this.miARMoneyFr;
			}
		}

		/// <summary>
		///至
		/// </summary>
		public double iARMoneyTo
		{
			set
			{ 
				this.miARMoneyTo = value;
				this["iARMoneyTo"] = value;
			}
			get
			{ 
				return this.miARMoneyTo;
			}
		}

		/// <summary>
		///停用日期从
		/// </summary>
		public System.DateTime dEndDateFr
		{
			set
			{ 
				this.mdEndDateFr = value;
				this["dEndDateFr"] = value;
			}
			get
			{ 
				return this.mdEndDateFr;
			}
		}

		public System.DateTime dEndDateTo
		{
			set
			{ 
				this.mdEndDateTo = value;
				this["dEndDateTo"] = value;
			}
			get
			{ 
				return this.mdEndDateTo;
			}
		}

		/// <summary>
		///创建人
		/// </summary>
		public string cCreatePerson
		{
			set
			{ 
				this.mcCreatePerson = value;
				this["cCreatePerson"] = value;
			}
			get
			{ 
				return this.mcCreatePerson;
			}
		}

		/// <summary>
		///修改人
		/// </summary>
		public string cModifyPerson
		{
			set
			{ 
				this.mcModifyPerson = value;
				this["cModifyPerson"] = value;
			}
			get
			{ 
				return this.mcModifyPerson;
			}
		}

		/// <summary>
		///修改日期从
		/// </summary>
		public System.DateTime dModifyDateFr
		{
			set
			{ 
				this.mdModifyDateFr = value;
				this["dModifyDateFr"] = value;
			}
			get
			{ 
				return this.mdModifyDateFr;
			}
		}

		/// <summary>
		/// Setting this end bound does not touch dModifyDateFr, because each bound is its own field
		/// and its own indexer entry.
		/// </summary>
		public System.DateTime dModifyDateTo
		{
			set
			{ 
				this.mdModifyDateTo = value;
				this["dModifyDateTo"] = value;
			}
			get
			{ 
				return this.mdModifyDateTo;
			}
		}

		/// <summary>
		///转换ID从
		/// </summary>
		public int iIdFr
		{
			set
			{ 
				this.miIdFr = value;
				this["iIdFr"] = value;
			}
			get
			{ 
				return this.miIdFr;
			}
		}

		public int iIdTo
		{
			set
			{ 
				this.miIdTo = value;
				this["iIdTo"] = value;
			}
			get
			{ 
				return this.miIdTo;
			}
		}
    }
}
