/*
 * Provides thirty-one read-only EntityItem accessors over the Items collection inherited from
 * EntityManaged. Every getter is a single indexer call keyed by a literal that matches its
 * property name. The class holds no fields of its own and adds no validation or formatting.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_om_Unit 的摘要说明。
	/// </summary>
	public class hr_om_Unit : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem cUnitCode
		{
			get { return this.Items["cUnitCode"]; }
		}     

		public EntityItem cUnitName
		{
			get { return this.Items["cUnitName"]; }
		}     

		public EntityItem cUnitAbbre
		{
			get { return this.Items["cUnitAbbre"]; }
		}     

		public EntityItem vForeignName
		{
			get { return this.Items["vForeignName"]; }
		}     

		/// <summary>
		/// dUnitBeginDate and dUnitEndDate are fetched independently, and nothing here checks that
		/// one precedes the other.
		/// </summary>
		public EntityItem dUnitBeginDate
		{
			get { return this.Items["dUnitBeginDate"]; }
		}     

		public EntityItem dUnitEndDate
		{
			get { return this.Items["dUnitEndDate"]; }
		}     

		public EntityItem vOrgCode
		{
			get { return this.Items["vOrgCode"]; }
		}     

		public EntityItem rGrade
		{
			get { return this.Items["rGrade"]; }
		}     

		public EntityItem rType
		{
			get { return this.Items["rType"]; }
		}     

		public EntityItem rTrade
		{
			get { return this.Items["rTrade"]; }
		}     

		public EntityItem rEconomyType
		{
			get { return this.Items["rEconomyType"]; }
		}     

		public EntityItem vLegalPsnName
		{
			get { return this.Items["vLegalPsnName"]; }
		}     

		/// <summary>
		/// vlegalPsnCode starts with a lower-case l, unlike vLegalPsnName above, and each getter
		/// uses its literal exactly as shown.
		/// </summary>
		public EntityItem vlegalPsnCode
		{
			get { return this.Items["vlegalPsnCode"]; }
		}     

		public EntityItem vTaxNo
		{
			get { return this.Items["vTaxNo"]; }
		}     

		public EntityItem nCapital
		{
			get { return this.Items["nCapital"]; }
		}     

		public EntityItem rCurCode
		{
			get { return this.Items["rCurCode"]; }
		}     

		/// <summary>
		/// dUseLifeBegin and dUseLifeEnd, like the unit dates above, are plain lookups with no
		/// range check.
		/// </summary>
		public EntityItem dUseLifeBegin
		{
			get { return this.Items["dUseLifeBegin"]; }
		}     

		public EntityItem dUseLifeEnd
		{
			get { return this.Items["dUseLifeEnd"]; }
		}     

		public EntityItem vChargeName
		{
			get { return this.Items["vChargeName"]; }
		}     

		public EntityItem vChargeCode
		{
			get { return this.Items["vChargeCode"]; }
		}     

		public EntityItem rCountry
		{
			get { return this.Items["rCountry"]; }
		}     

		public EntityItem rArea
		{
			get { return this.Items["rArea"]; }
		}     

		public EntityItem cUnitTel
		{
			get { return this.Items["cUnitTel"]; }
		}     

		public EntityItem cUnitFax
		{
			get { return this.Items["cUnitFax"]; }
		}     

		public EntityItem cUnitAddr
		{
			get { return this.Items["cUnitAddr"]; }
		}     

		public EntityItem cUnitZap
		{
			get { return this.Items["cUnitZap"]; }
		}     

		public EntityItem cUnitEMail
		{
			get { return this.Items["cUnitEMail"]; }
		}     

		public EntityItem cUnitURL
		{
			get { return this.Items["cUnitURL"]; }
		}     

		public EntityItem cUnitMemo
		{
			get { return this.Items["cUnitMemo"]; }
		}     

		public EntityItem hrts
		{
			get { return this.Items["hrts"]; }
		} 

		/// <summary>
		/// pk_hr_om_Unit is declared last but is an ordinary keyed lookup like the others.
		/// Declaration order has no effect on which item a getter returns.
		/// </summary>
		public EntityItem pk_hr_om_Unit
		{
			get { return this.Items["pk_hr_om_Unit"]; }
		} 
    
		#endregion
    }
}
