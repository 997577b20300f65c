/*
 * Exposes twenty-nine read-only EntityItem properties over the Items collection from
 * EntityManaged. Each getter indexes Items with a literal identical to its property name. Renaming
 * a property therefore leaves its lookup unchanged, while editing the literal redirects it to
 * another item. The class keeps no fields of its own, and none of the getters depends on another.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_ht_secret 的摘要说明。
	/// </summary>
	public class hr_ht_secret : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		/// <summary>
		/// Keys are passed to Items exactly as written here. Their casing varies between classes
		/// (PK_ here, pk_ in hr_om_Unit), so copy literals exactly.
		/// </summary>
		public EntityItem PK_hr_ht_secret
		{
			get { return this.Items["PK_hr_ht_secret"]; }
		}     

		public EntityItem vcontractcode
		{
			get { return this.Items["vcontractcode"]; }
		}     

		public EntityItem iRecordID
		{
			get { return this.Items["iRecordID"]; }
		}     

		public EntityItem cPsn_Num
		{
			get { return this.Items["cPsn_Num"]; }
		}     

		public EntityItem rHtState
		{
			get { return this.Items["rHtState"]; }
		}     

		public EntityItem rSignState
		{
			get { return this.Items["rSignState"]; }
		}     

		public EntityItem iConTimes
		{
			get { return this.Items["iConTimes"]; }
		}     

		public EntityItem dsigndate
		{
			get { return this.Items["dsigndate"]; }
		}     

		public EntityItem iLimit
		{
			get { return this.Items["iLimit"]; }
		}     

		public EntityItem dbegindate
		{
			get { return this.Items["dbegindate"]; }
		}     

		public EntityItem denddate
		{
			get { return this.Items["denddate"]; }
		}     

		/// <summary>
		/// denddate above and dEndDate2 are distinct keys, and reading one never consults the
		/// other.
		/// </summary>
		public EntityItem dEndDate2
		{
			get { return this.Items["dEndDate2"]; }
		}     

		public EntityItem rcancelReason
		{
			get { return this.Items["rcancelReason"]; }
		}     

		public EntityItem dCancelDate
		{
			get { return this.Items["dCancelDate"]; }
		}     

		public EntityItem vcancelDocNo
		{
			get { return this.Items["vcancelDocNo"]; }
		}     

		public EntityItem vCompFormula
		{
			get { return this.Items["vCompFormula"]; }
		}     

		/// <summary>
		/// nunitPay and nUnitPaid, like npersonalPay and nPersonPaid below, are four separate keys.
		/// This class computes no totals or differences from them.
		/// </summary>
		public EntityItem nunitPay
		{
			get { return this.Items["nunitPay"]; }
		}     

		public EntityItem nUnitPaid
		{
			get { return this.Items["nUnitPaid"]; }
		}     

		public EntityItem vAmenFormula
		{
			get { return this.Items["vAmenFormula"]; }
		}     

		public EntityItem npersonalPay
		{
			get { return this.Items["npersonalPay"]; }
		}     

		public EntityItem nPersonPaid
		{
			get { return this.Items["nPersonPaid"]; }
		}     

		public EntityItem bHasBook
		{
			get { return this.Items["bHasBook"]; }
		}     

		public EntityItem mHtFile
		{
			get { return this.Items["mHtFile"]; }
		}     

		public EntityItem blastflag
		{
			get { return this.Items["blastflag"]; }
		}     

		public EntityItem vmemo
		{
			get { return this.Items["vmemo"]; }
		}     

		public EntityItem vstatus1
		{
			get { return this.Items["vstatus1"]; }
		}     

		public EntityItem nstatus2
		{
			get { return this.Items["nstatus2"]; }
		}     

		/// <summary>
		/// mHtFileqpb is its own key, separate from mHtFile, and both are returned as EntityItem
		/// without any conversion here.
		/// </summary>
		public EntityItem mHtFileqpb
		{
			get { return this.Items["mHtFileqpb"]; }
		}     

		/// <summary>
		/// hrts also appears in other entity classes here under the same lower-case key, and it is
		/// read here like any other item.
		/// </summary>
		public EntityItem hrts
		{
			get { return this.Items["hrts"]; }
		}    
    
		#endregion

	}
}
