/*
 * Maps one entity's stored fields to read-only EntityItem properties, each a lookup in base.Items
 * under its own name. The class holds no state and applies no rules. It also has no ID override or
 * Serializable attribute.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_hi_pun : EntityManaged 
    { 
        #region Properties
        /// <summary>
        /// The first six keys match the common block used by the other hr_hi entities, including
        /// the lower-case blastflag, vstatus1 and nstatus2.
        /// </summary>
        public EntityItem  PK_hr_hi_pun
        {
            get
            {
             return base.Items["PK_hr_hi_pun"];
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
        /// Items prefixed r, such as rpunishtype and rpunishmatter, are fetched exactly like the
        /// others, and no translation of their values happens here.
        /// </summary>
        public EntityItem  rpunishtype
        {
            get
            {
             return base.Items["rpunishtype"];
            }
        }
        public EntityItem  vpunishorg
        {
            get
            {
             return base.Items["vpunishorg"];
            }
        }
        public EntityItem  vpunishmeas
        {
            get
            {
             return base.Items["vpunishmeas"];
            }
        }
        public EntityItem  dpunishdate
        {
            get
            {
             return base.Items["dpunishdate"];
            }
        }
        public EntityItem  rpunishmatter
        {
            get
            {
             return base.Items["rpunishmatter"];
            }
        }
        public EntityItem  vAuthorOrg
        {
            get
            {
             return base.Items["vAuthorOrg"];
            }
        }
        /// <summary>
        /// dpunishdate and dwithdrewDate are independent entries. The class never checks that one
        /// comes after the other, and either may hold no value.
        /// </summary>
        public EntityItem  dwithdrewDate
        {
            get
            {
             return base.Items["dwithdrewDate"];
            }
        }
        #endregion
    }
}
