/*
 * Exposes one entity's stored fields as read-only EntityItem properties, each fetched from
 * base.Items by a key equal to the property name. The class is marked Serializable and overrides
 * ID with a fixed string equal to the class name. It keeps no state of its own, so everything it
 * serializes or returns comes from the EntityManaged base.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// The class declares no fields, so serialization covers what EntityManaged holds. That only
    /// works if the base class and its contents are themselves serializable.
    /// </summary>
    [Serializable]
    public class hr_hi_family : EntityManaged
    {
        /// <summary>
        /// ID is a constant and does not depend on any item value, so every instance reports the
        /// same ID.
        /// </summary>
        public override string ID
        {
            get
            {
                return "hr_hi_family";
            }
        }
        #region Properties
        /// <summary>
        /// The first six keys, from PK_hr_hi_family to nstatus2, follow the same pattern as
        /// hr_hi_paychange, hr_hi_pun and hr_hi_work, with the same lower-case blastflag, vstatus1
        /// and nstatus2. hr_pf_Principal and hr_rt_abiledu capitalise those keys differently.
        /// </summary>
        public EntityItem  PK_hr_hi_family
        {
            get
            {
             return base.Items["PK_hr_hi_family"];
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
        /// The remaining items are read one by one. There are no checks between them, such as on
        /// the birthday, and no formatting of contact fields.
        /// </summary>
        public EntityItem  rmem_relation
        {
            get
            {
             return base.Items["rmem_relation"];
            }
        }
        public EntityItem  vmem_name
        {
            get
            {
             return base.Items["vmem_name"];
            }
        }
        public EntityItem  dbirthday
        {
            get
            {
             return base.Items["dbirthday"];
            }
        }
        public EntityItem  vmem_corp
        {
            get
            {
             return base.Items["vmem_corp"];
            }
        }
        public EntityItem  vmem_job
        {
            get
            {
             return base.Items["vmem_job"];
            }
        }
        public EntityItem  vrelaaddr
        {
            get
            {
             return base.Items["vrelaaddr"];
            }
        }
        public EntityItem  vrelaphone
        {
            get
            {
             return base.Items["vrelaphone"];
            }
        }
        #endregion
    }
}
