/*
 * Presents one row as read-only getters over the inherited Items collection, one literal key each,
 * with no calculation.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// [Serializable] applies to this class alone and is not inherited by subclasses.
	/// </summary>
	[Serializable]
	public class hr_tm_TimeUnit:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem iCode
		{
			get{return this.Items["iCode"];}
		}
		
		public	  EntityItem cName
		{
			get{return this.Items["cName"];}
		}
		
		public	  EntityItem iUnit
		{
			get{return this.Items["iUnit"];}
		}
		
		/// <summary>
		/// nCoefficient, bUseMinValue and nMinValue are read separately; nothing here combines them
		/// or applies a minimum.
		/// </summary>
		public	  EntityItem nCoefficient
		{
			get{return this.Items["nCoefficient"];}
		}
		
		public	  EntityItem bUseMinValue
		{
			get{return this.Items["bUseMinValue"];}
		}
		
		public	  EntityItem nMinValue
		{
			get{return this.Items["nMinValue"];}
		}
		
		public	  EntityItem iMethod
		{
			get{return this.Items["iMethod"];}
		}
		
		public	  EntityItem vstatus1
		{
			get{return this.Items["vstatus1"];}
		}
		
		public	  EntityItem nstatus2
		{
			get{return this.Items["nstatus2"];}
		}
		#endregion
	}
}
