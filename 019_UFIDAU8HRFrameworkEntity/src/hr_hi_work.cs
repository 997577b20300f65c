/*
 * Exposes one entity's stored fields as read-only EntityItem properties, each fetched from
 * base.Items by a key equal to the property name. It is marked Serializable and overrides ID with
 * a literal matching the class name, as hr_hi_family does. All data lives in the EntityManaged
 * base. The class itself only routes property access to the right key.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// The class has no fields of its own, so serialization depends on EntityManaged and its
    /// contents being serializable.
    /// </summary>
    [Serializable]
    public class hr_hi_work : EntityManaged
    {
        /// <summary>
        /// The returned string is fixed, so every instance has the same ID whatever its items
        /// contain.
        /// </summary>
        public override string ID
        {
            get
            {
                return "hr_hi_work";
            }
        }
        #region Properties
        /// <summary>
        /// The first six keys, from the primary key to nstatus2, follow the common hr_hi layout,
        /// spelled in lower case.
        /// </summary>
        public EntityItem  PK_hr_hi_work
        {
            get
            {
             return base.Items["PK_hr_hi_work"];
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
        /// dBeginDate and dEndDate are read separately, and nothing here checks that the end is on
        /// or after the beginning.
        /// </summary>
        public EntityItem  dBeginDate
        {
            get
            {
             return base.Items["dBeginDate"];
            }
        }
        public EntityItem  dEndDate
        {
            get
            {
             return base.Items["dEndDate"];
            }
        }
        public EntityItem  vworkcorp
        {
            get
            {
             return base.Items["vworkcorp"];
            }
        }
        public EntityItem  vworkdept
        {
            get
            {
             return base.Items["vworkdept"];
            }
        }
        public EntityItem  vworkpost
        {
            get
            {
             return base.Items["vworkpost"];
            }
        }
        public EntityItem  vworkduty
        {
            get
            {
             return base.Items["vworkduty"];
            }
        }
        public EntityItem  vworkachive
        {
            get
            {
             return base.Items["vworkachive"];
            }
        }
        /// <summary>
        /// vworkaddr, vrelphone and vcertiphone are returned as stored, with no formatting or
        /// validation of their contents.
        /// </summary>
        public EntityItem  vworkaddr
        {
            get
            {
             return base.Items["vworkaddr"];
            }
        }
        public EntityItem  vrelphone
        {
            get
            {
             return base.Items["vrelphone"];
            }
        }
        public EntityItem  vdismismatter
        {
            get
            {
             return base.Items["vdismismatter"];
            }
        }
        public EntityItem  vcertifier
        {
            get
            {
             return base.Items["vcertifier"];
            }
        }
        public EntityItem  vcertiphone
        {
            get
            {
             return base.Items["vcertiphone"];
            }
        }
        /// <summary>
        /// rtrade, rorgtype and rworktype are plain lookups like the rest, and any mapping of their
        /// values to display text happens elsewhere.
        /// </summary>
        public EntityItem  rtrade
        {
            get
            {
             return base.Items["rtrade"];
            }
        }
        public EntityItem  rorgtype
        {
            get
            {
             return base.Items["rorgtype"];
            }
        }
        public EntityItem  rworktype
        {
            get
            {
             return base.Items["rworktype"];
            }
        }
        #endregion
    }
}
