/*
 * Wraps three keys of the inherited Items collection in getters; the key strings, not the property
 * names, decide what each lookup finds.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_WA_200410271632088608two:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem PK_HR_WA_200410271632088608two
		{
			get{return this.Items["PK_HR_WA_200410271632088608two"];}
		}
		
		public	  EntityItem a1
		{
			get{return this.Items["a1"];}
		}
		
		public	  EntityItem b12
		{
			get{return this.Items["b12"];}
		}
		#endregion
	}
}
