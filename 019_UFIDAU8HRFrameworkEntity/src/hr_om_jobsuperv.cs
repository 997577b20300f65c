/*
 * Wraps an EntityManaged record in ten read-only properties, each returning the EntityItem stored
 * under a key spelled like the property. Every access goes through the inherited Items collection,
 * and the class keeps no state of its own.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 岗位上下级关系
    /// </summary>
	#region hr_om_jobsuperv
    public class hr_om_jobsuperv :  EntityManaged
	{ 
        /// <summary>
        /// 主键
        /// </summary>
        public  EntityItem pk_hr_om_jobsuperv
        {
            get { return this.Items["pk_hr_om_jobsuperv"]; }
        }

        /// <summary>
        /// cJobcode
        /// </summary>
        public  EntityItem cJobcode
        {
            // cJobcode and rsuperJobcode are separate items. This class does not resolve one
            // against the other or check that they differ.
            get { return this.Items["cJobcode"]; }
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
        /// rsupervtype
        /// </summary>
        public  EntityItem rsupervtype
        {
            // rsupervtype is returned as it is; this class does not check its value against any
            // set of allowed values.
            get { return this.Items["rsupervtype"]; }
        }

        /// <summary>
        /// vworkdegree
        /// </summary>
        public  EntityItem vworkdegree
        {
            get { return this.Items["vworkdegree"]; }
        }

        /// <summary>
        /// rsuperJobcode
        /// </summary>
        public  EntityItem rsuperJobcode
        {
            get { return this.Items["rsuperJobcode"]; }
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
