/*
 * Exposes eighteen read-only EntityItem properties, each returning the entry of the inherited
 * Items collection stored under a literal matching its name. No fields, validation or arithmetic
 * are defined here, and callers receive the items exactly as Items returns them.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_rt_planreq 的摘要说明。
	/// </summary>
	public class hr_rt_planreq : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem pk_hr_rt_planreq
		{
			get { return this.Items["pk_hr_rt_planreq"]; }
		}     

		public EntityItem cBillNo
		{
			get { return this.Items["cBillNo"]; }
		}     

		public EntityItem cBusinessId
		{
			get { return this.Items["cBusinessId"]; }
		}     

		public EntityItem cReqDepCode
		{
			get { return this.Items["cReqDepCode"]; }
		}     

		public EntityItem cReqPostCode
		{
			get { return this.Items["cReqPostCode"]; }
		}     

		public EntityItem cPostReq
		{
			get { return this.Items["cPostReq"]; }
		}     

		/// <summary>
		/// iCtrlNum, iHaveNum and iPostReqNum are independent lookups, and no difference or limit
		/// between them is computed or enforced in this class.
		/// </summary>
		public EntityItem iCtrlNum
		{
			get { return this.Items["iCtrlNum"]; }
		}     

		public EntityItem iHaveNum
		{
			get { return this.Items["iHaveNum"]; }
		}     

		public EntityItem iPostReqNum
		{
			get { return this.Items["iPostReqNum"]; }
		}     

		public EntityItem dArriveDate
		{
			get { return this.Items["dArriveDate"]; }
		}     

		public EntityItem cReqReson
		{
			get { return this.Items["cReqReson"]; }
		}     

		public EntityItem vMemo
		{
			get { return this.Items["vMemo"]; }
		}     

		public EntityItem iRecordID
		{
			get { return this.Items["iRecordID"]; }
		}     

		/// <summary>
		/// bLastFlag is capitalised here, while the other classes in this set that have this item
		/// use blastflag. The literal passed to Items is what selects the item.
		/// </summary>
		public EntityItem bLastFlag
		{
			get { return this.Items["bLastFlag"]; }
		}     

		public EntityItem vStatus1
		{
			get { return this.Items["vStatus1"]; }
		}     

		public EntityItem nStatus2
		{
			get { return this.Items["nStatus2"]; }
		}     

		/// <summary>
		/// iDepCtrlNum and iDepHaveNum are another pair of separate keys, and neither getter reads
		/// the other.
		/// </summary>
		public EntityItem iDepCtrlNum
		{
			get { return this.Items["iDepCtrlNum"]; }
		}     

		public EntityItem iDepHaveNum
		{
			get { return this.Items["iDepHaveNum"]; }
		}    
    
		#endregion
	}
}
