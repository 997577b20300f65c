using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///计算规则取值表实体
	///</summary>	
	public class HR_BD_CalcRuleObjReg : EntityManaged
	{		
		///<summary>
		///cTableCode
		///</summary>
		public EntityItem cTableCode{ get { return Items["cTableCode"]; } }
		///<summary>
		///iMode
		///</summary>
		public EntityItem iMode{ get { return Items["iMode"]; } }
		/// <summary>
		/// Holds only a table code and a mode; no key property is exposed.
		/// </summary>
		public HR_BD_CalcRuleObjReg()
			:base()
		{
		}
	}
}
