/*
 * Provides one read-only property per field name over the items of an EntityManaged record, from
 * PK_hr_om_unitOrg through vOrgEndUnit. Each getter looks the item up in the inherited Items
 * collection by a literal key equal to its own name and returns it. There is no caching,
 * conversion or validation.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 基础数据类，一个表对应一个基础数据类对象
	/// 
	/// 单位编制
	/// </summary>
	#region hr_om_unitOrg
    public class hr_om_unitOrg :  EntityManaged
	{ 
        /// <summary>
        /// PK_hr_om_unitOrg
        /// </summary>
        public  EntityItem PK_hr_om_unitOrg
        {
            // The key starts with an uppercase "PK_", unlike the "pk_" prefix in hr_om_dutypower
            // and hr_om_jobsuperv; the literal is passed exactly as written.
            get { return this.Items["PK_hr_om_unitOrg"]; }
        }

        /// <summary>
        /// cUnitCode
        /// </summary>
        public  EntityItem cUnitCode
        {
            get { return this.Items["cUnitCode"]; }
        }

        /// <summary>
        /// iRecordID
        /// </summary>
        public  EntityItem iRecordID
        {
            get { return this.Items["iRecordID"]; }
        }

        /// <summary>
        /// blastflag
        /// </summary>
        public  EntityItem blastflag
        {
            get { return this.Items["blastflag"]; }
        }

        /// <summary>
        /// vstatus1
        /// </summary>
        public  EntityItem vstatus1
        {
            get { return this.Items["vstatus1"]; }
        }

        /// <summary>
        /// nstatus2
        /// </summary>
        public  EntityItem nstatus2
        {
            get { return this.Items["nstatus2"]; }
        }

        /// <summary>
        /// vOrgBeginDoc
        /// </summary>
        public  EntityItem vOrgBeginDoc
        {
            // vOrgBeginDoc, vOrgBeginUnit, vOrgEndDoc and vOrgEndUnit are four separate lookups,
            // and this class does not pair them.
            get { return this.Items["vOrgBeginDoc"]; }
        }

        /// <summary>
        /// vOrgBeginUnit
        /// </summary>
        public  EntityItem vOrgBeginUnit
        {
            get { return this.Items["vOrgBeginUnit"]; }
        }

        /// <summary>
        /// vOrgName
        /// </summary>
        public  EntityItem vOrgName
        {
            get { return this.Items["vOrgName"]; }
        }

        /// <summary>
        /// iOrgNum
        /// </summary>
        public  EntityItem iOrgNum
        {
            // iOrgNum is returned as an EntityItem; no numeric conversion or range check happens
            // here.
            get { return this.Items["iOrgNum"]; }
        }

        /// <summary>
        /// rOrgGrade
        /// </summary>
        public  EntityItem rOrgGrade
        {
            get { return this.Items["rOrgGrade"]; }
        }

        /// <summary>
        /// vOrgEndDoc
        /// </summary>
        public  EntityItem vOrgEndDoc
        {
            get { return this.Items["vOrgEndDoc"]; }
        }

        /// <summary>
        /// vOrgEndUnit
        /// </summary>
        public  EntityItem vOrgEndUnit
        {
            get { return this.Items["vOrgEndUnit"]; }
        }

    }
	#endregion
}
