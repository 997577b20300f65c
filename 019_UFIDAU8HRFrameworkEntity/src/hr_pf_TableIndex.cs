/*
 * Exposes seventeen read-only EntityItem properties over the Items collection inherited from
 * EntityManaged. Each getter is one keyed lookup whose literal matches the property name. The
 * class stores nothing and computes nothing from the values.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_pf_TableIndex 的摘要说明。
	/// </summary>
	public class hr_pf_TableIndex : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem PK_hr_pf_TableIndex
		{
			get { return this.Items["PK_hr_pf_TableIndex"]; }
		}     

		public EntityItem fk_PK_hr_pf_PfTable
		{
			get { return this.Items["fk_PK_hr_pf_PfTable"]; }
		}     

		public EntityItem rStandard
		{
			get { return this.Items["rStandard"]; }
		}     

		/// <summary>
		/// nStandardPower and the five power keys after it are fetched one by one, and this class
		/// does not sum, normalise or compare them.
		/// </summary>
		public EntityItem nStandardPower
		{
			get { return this.Items["nStandardPower"]; }
		}     

		public EntityItem nIndirectSupPower
		{
			get { return this.Items["nIndirectSupPower"]; }
		}     

		public EntityItem nSuperiorPower
		{
			get { return this.Items["nSuperiorPower"]; }
		}     

		public EntityItem nHomopolarityPower
		{
			get { return this.Items["nHomopolarityPower"]; }
		}     

		public EntityItem nSelfPower
		{
			get { return this.Items["nSelfPower"]; }
		}     

		public EntityItem nJuniorPower
		{
			get { return this.Items["nJuniorPower"]; }
		}     

		public EntityItem rGradeMode
		{
			get { return this.Items["rGradeMode"]; }
		}     

		public EntityItem vGradeStd
		{
			get { return this.Items["vGradeStd"]; }
		}     

		/// <summary>
		/// rTopIndex is returned as a raw item, and nothing here follows it to another record.
		/// </summary>
		public EntityItem rTopIndex
		{
			get { return this.Items["rTopIndex"]; }
		}     

		public EntityItem hrts
		{
			get { return this.Items["hrts"]; }
		}     

		public EntityItem nStatus2
		{
			get { return this.Items["nStatus2"]; }
		}     

		public EntityItem vStatus1
		{
			get { return this.Items["vStatus1"]; }
		}     

		/// <summary>
		/// iRecordID and blastflag, as in the other classes here, are ordinary keyed lookups with
		/// no behaviour of their own.
		/// </summary>
		public EntityItem iRecordID
		{
			get { return this.Items["iRecordID"]; }
		}     

		public EntityItem blastflag
		{
			get { return this.Items["blastflag"]; }
		}    
    
		#endregion
	}
}
