/*
 * Exposes three getters that each index the inherited Items collection with a literal key, so
 * renaming a property leaves its key unchanged.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_WA_200410291651426501:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem PK_HR_WA_200410291651426501
		{
			get{return this.Items["PK_HR_WA_200410291651426501"];}
		}
		
		public	  EntityItem a0
		{
			get{return this.Items["a0"];}
		}
		
		public	  EntityItem hr_hi_payngradesalary
		{
			get{return this.Items["hr_hi_payngradesalary"];}
		}
		#endregion
	}
}
