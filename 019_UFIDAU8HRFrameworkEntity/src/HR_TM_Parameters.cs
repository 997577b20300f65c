/*
 * Gives four read-only accessors over the inherited Items collection, each indexing it with a
 * literal key spelled exactly like the property.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
	public class HR_TM_Parameters:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem cCode
		{
			get{return this.Items["cCode"];}
		}
		
		public	  EntityItem vName
		{
			get{return this.Items["vName"];}
		}
		
		public	  EntityItem vValue
		{
			get{return this.Items["vValue"];}
		}
		
		public	  EntityItem vSysParam
		{
			get{return this.Items["vSysParam"];}
		}
		#endregion
	}
}
