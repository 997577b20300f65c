/*
 * Provides seven read-only EntityItem accessors, each indexing the inherited Items collection with
 * a literal equal to the property name. The two fk_ properties are returned as plain items without
 * resolving them.
 */
using System.Xml.Serialization;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	///		hr_pf_PfTableInfo 的摘要说明。
	/// </summary>
	public class hr_pf_PfTableInfo : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		#region 字段

		public EntityItem PK_hr_pf_PfTableInfo
		{
			get { return this.Items["PK_hr_pf_PfTableInfo"]; }
		}     

		public EntityItem fk_PK_hr_pf_Plan
		{
			get { return this.Items["fk_PK_hr_pf_Plan"]; }
		}     

		public EntityItem fk_PK_hr_pf_PfTable
		{
			get { return this.Items["fk_PK_hr_pf_PfTable"]; }
		}     

		public EntityItem cTableCode
		{
			get { return this.Items["cTableCode"]; }
		}     

		public EntityItem vClsCode
		{
			get { return this.Items["vClsCode"]; }
		}     

		public EntityItem vCardNumber
		{
			get { return this.Items["vCardNumber"]; }
		}     

		/// <summary>
		/// bRebuild is only read here, and no code in this class acts on its value.
		/// </summary>
		public EntityItem bRebuild
		{
			get { return this.Items["bRebuild"]; }
		}    
    
		#endregion
	}
}
