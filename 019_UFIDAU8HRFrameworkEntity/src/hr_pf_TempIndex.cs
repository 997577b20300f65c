/*
 * Exposes fifteen columns as EntityItem properties, each a getter that indexes the inherited Items
 * collection with a key identical to its name; the class itself holds no fields.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_pf_TempIndex : EntityManaged
	{
		public EntityItem PK_hr_pf_TempIndex{ get{ return this.Items["PK_hr_pf_TempIndex"];}}
		public EntityItem rStandard{ get{ return this.Items["rStandard"];}}
		/// <summary>
		/// Six keys in a row, nStandardPower through nJuniorPower, share the Power suffix.
		/// </summary>
		public EntityItem nStandardPower{ get{ return this.Items["nStandardPower"];}}
		public EntityItem nIndirectSupPower{ get{ return this.Items["nIndirectSupPower"];}}
		public EntityItem nSuperiorPower{ get{ return this.Items["nSuperiorPower"];}}
		public EntityItem nHomopolarityPower{ get{ return this.Items["nHomopolarityPower"];}}
		public EntityItem nSelfPower{ get{ return this.Items["nSelfPower"];}}
		public EntityItem nJuniorPower{ get{ return this.Items["nJuniorPower"];}}
		/// <summary>
		/// nStatus2 and vStatus1 are capitalised as on hr_pf_GatherGrade, while blastflag below is
		/// all lower case.
		/// </summary>
		public EntityItem nStatus2{ get{ return this.Items["nStatus2"];}}
		public EntityItem vStatus1{ get{ return this.Items["vStatus1"];}}
		public EntityItem hrts{ get{ return this.Items["hrts"];}}
		public EntityItem rTopIndex{ get{ return this.Items["rTopIndex"];}}
		public EntityItem iRecordID{ get{ return this.Items["iRecordID"];}}
		public EntityItem blastflag{ get{ return this.Items["blastflag"];}}
		public EntityItem vGradeStd{ get{ return this.Items["vGradeStd"];}}

		public hr_pf_TempIndex()
		{

		}
	}

}
