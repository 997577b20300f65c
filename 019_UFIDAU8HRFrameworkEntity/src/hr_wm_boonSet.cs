/*
 * Presents one row as read-only getters over the inherited Items collection, one literal key per
 * property, with no logic beyond the lookup.
 */
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// The class is declared as hr_wm_boonset, in lowercase, and code must refer to it by that
	/// spelling.
	/// </summary>
	public class hr_wm_boonset:EntityManaged 
	{
		#region 属性
		
		public	  EntityItem pk_wm_boonset
		{
			get{return this.Items["pk_wm_boonset"];}
		}
		
		public	  EntityItem vbooncode
		{
			get{return this.Items["vbooncode"];}
		}
		
		public	  EntityItem vboonname
		{
			get{return this.Items["vboonname"];}
		}
		
		public	  EntityItem vdocuvchtype
		{
			get{return this.Items["vdocuvchtype"];}
		}
		
		public	  EntityItem vdocurelatable
		{
			get{return this.Items["vdocurelatable"];}
		}
		
		public	  EntityItem vpayvchtype
		{
			get{return this.Items["vpayvchtype"];}
		}
		
		public	  EntityItem vpayrelatable
		{
			get{return this.Items["vpayrelatable"];}
		}
		
		public	  EntityItem vmemo
		{
			get{return this.Items["vmemo"];}
		}
		
		public	  EntityItem bsysflag
		{
			get{return this.Items["bsysflag"];}
		}
		
		public	  EntityItem hrts
		{
			get{return this.Items["hrts"];}
		}
		
		/// <summary>
		/// This getter depends on no other; the order of properties in the class has no effect on
		/// any lookup.
		/// </summary>
		public	  EntityItem vPatchVchType
		{
			get{return this.Items["vPatchVchType"];}
		}
		#endregion
	}
}
