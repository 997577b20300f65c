/*
 * Provides typed, read-only access to one entity's stored fields. Each property returns the
 * EntityItem held in base.Items under a key identical to its own name. Unlike hr_hi_family and
 * hr_hi_work, this class is not marked Serializable and does not override ID, so it reports
 * whatever ID EntityManaged supplies.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_hi_paychange : EntityManaged 
    { 
        #region Properties
        /// <summary>
        /// The leading six keys, from the primary key through nstatus2, share their spelling with
        /// the other hr_hi entities in this namespace.
        /// </summary>
        public EntityItem  PK_hr_hi_paychange
        {
            get
            {
             return base.Items["PK_hr_hi_paychange"];
            }
        }
        public EntityItem  cPsn_Num
        {
            get
            {
             return base.Items["cPsn_Num"];
            }
        }
        public EntityItem  iRecordID
        {
            get
            {
             return base.Items["iRecordID"];
            }
        }
        public EntityItem  blastflag
        {
            get
            {
             return base.Items["blastflag"];
            }
        }
        public EntityItem  vstatus1
        {
            get
            {
             return base.Items["vstatus1"];
            }
        }
        public EntityItem  nstatus2
        {
            get
            {
             return base.Items["nstatus2"];
            }
        }
        /// <summary>
        /// dpaychangedate and dstartdate are separate items, and nothing here orders or compares
        /// them.
        /// </summary>
        public EntityItem  dpaychangedate
        {
            get
            {
             return base.Items["dpaychangedate"];
            }
        }
        public EntityItem  cpaychangetype
        {
            get
            {
             return base.Items["cpaychangetype"];
            }
        }
        public EntityItem  cchangereason
        {
            get
            {
             return base.Items["cchangereason"];
            }
        }
        public EntityItem  cdeplayfile
        {
            get
            {
             return base.Items["cdeplayfile"];
            }
        }
        /// <summary>
        /// naddlevels, naddgrade, nchangeamt, cchgpaylevel, cchgpaygrade and nchgeditemamt are each
        /// stored on their own. None is derived from another, so an amount and the level or grade
        /// changes can disagree unless the writer keeps them in step.
        /// </summary>
        public EntityItem  naddlevels
        {
            get
            {
             return base.Items["naddlevels"];
            }
        }
        public EntityItem  naddgrade
        {
            get
            {
             return base.Items["naddgrade"];
            }
        }
        public EntityItem  nchangeamt
        {
            get
            {
             return base.Items["nchangeamt"];
            }
        }
        public EntityItem  cchgpaylevel
        {
            get
            {
             return base.Items["cchgpaylevel"];
            }
        }
        public EntityItem  cchgpaygrade
        {
            get
            {
             return base.Items["cchgpaygrade"];
            }
        }
        public EntityItem  dstartdate
        {
            get
            {
             return base.Items["dstartdate"];
            }
        }
        /// <summary>
        /// cdeplayfile and cpassfile are plain items, and no file is opened or checked here.
        /// </summary>
        public EntityItem  cpassfile
        {
            get
            {
             return base.Items["cpassfile"];
            }
        }
        public EntityItem  nchgeditemamt
        {
            get
            {
             return base.Items["nchgeditemamt"];
            }
        }
        #endregion
    }
}
