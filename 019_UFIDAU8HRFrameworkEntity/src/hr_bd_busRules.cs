/*
 * Maps nine columns to EntityItem properties over the inherited Items collection; each getter uses
 * a key identical to its name and stores nothing locally.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_bd_busRules : EntityManaged
	{
		/// <summary>
		/// This key is all lower case while the class name has a capital R, so the two are not
		/// spelled alike.
		/// </summary>
		public EntityItem pk_hr_bd_busrules{ get{ return this.Items["pk_hr_bd_busrules"];}}
		public EntityItem cBusinessID{ get{ return this.Items["cBusinessID"];}}
		public EntityItem iRuleNo{ get{ return this.Items["iRuleNo"];}}
		public EntityItem cTableCode{ get{ return this.Items["cTableCode"];}}
		public EntityItem iOpType{ get{ return this.Items["iOpType"];}}
		public EntityItem cItemCode{ get{ return this.Items["cItemCode"];}}
		public EntityItem cOperator{ get{ return this.Items["cOperator"];}}
		public EntityItem cRuleValue{ get{ return this.Items["cRuleValue"];}}
		public EntityItem iSysFlag{ get{ return this.Items["iSysFlag"];}}

		public hr_bd_busRules()
		{

		}
	}

}
