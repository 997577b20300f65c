/*
 * Gives read-only, named access to nine items of an EntityManaged record. Each getter indexes the
 * inherited Items collection with a literal key equal to its name and returns the EntityItem,
 * making a new lookup on every call.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// 基础数据类，一个表对应一个基础数据类对象
	/// </summary>
	#region hr_om_dutypower
    public class hr_om_dutypower :  EntityManaged
	{ 
        /// <summary>
        /// pk_hr_om_dutypower
        /// </summary>
        public  EntityItem pk_hr_om_dutypower
        {
            // The key is the full string "pk_hr_om_dutypower"; this class neither generates nor
            // checks key values.
            get { return this.Items["pk_hr_om_dutypower"]; }
        }

        /// <summary>
        /// cDutycode
        /// </summary>
        public  EntityItem cDutycode
        {
            get { return this.Items["cDutycode"]; }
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
            // blastflag, vstatus1 and nstatus2 use the same lowercase keys as hr_om_jobsuperv,
            // hr_om_unitOrg and hr_wm_docu_wm16.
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
        /// vpowercode
        /// </summary>
        public  EntityItem vpowercode
        {
            // vpowercode and vpowername are read independently, and nothing here keeps them in
            // step.
            get { return this.Items["vpowercode"]; }
        }

        /// <summary>
        /// vpowername
        /// </summary>
        public  EntityItem vpowername
        {
            get { return this.Items["vpowername"]; }
        }

        /// <summary>
        /// vmemo
        /// </summary>
        public  EntityItem vmemo
        {
            get { return this.Items["vmemo"]; }
        }

    }
	#endregion
}
