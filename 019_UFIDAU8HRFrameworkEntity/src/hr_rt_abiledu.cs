/*
 * Exposes one entity's stored fields as read-only EntityItem properties, each returned from
 * base.Items under a key equal to its name. There is no ID override, no attribute and no logic of
 * its own. Its key list ends with iRecordID, bLastFlag, vStatus1 and nStatus2. These are
 * capitalised differently from the blastflag, vstatus1 and nstatus2 keys of the hr_hi entities, so
 * the two sets are not interchangeable strings.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_rt_abiledu : EntityManaged 
    { 
        #region Properties
        public EntityItem  PK_hr_rt_abiledu
        {
            get
            {
             return base.Items["PK_hr_rt_abiledu"];
            }
        }
        /// <summary>
        /// This entity has cAbBillNo and cbusinessid among its keys but no cPsn_Num key, unlike the
        /// hr_hi entities.
        /// </summary>
        public EntityItem  cAbBillNo
        {
            get
            {
             return base.Items["cAbBillNo"];
            }
        }
        public EntityItem  cbusinessid
        {
            get
            {
             return base.Items["cbusinessid"];
            }
        }
        /// <summary>
        /// dentranceDate, dgrduateDate and ddegreedate are independent items, and nothing here
        /// checks their order. The key dgrduateDate is spelled exactly as the property.
        /// </summary>
        public EntityItem  dentranceDate
        {
            get
            {
             return base.Items["dentranceDate"];
            }
        }
        public EntityItem  dgrduateDate
        {
            get
            {
             return base.Items["dgrduateDate"];
            }
        }
        public EntityItem  vschool
        {
            get
            {
             return base.Items["vschool"];
            }
        }
        public EntityItem  rmajor
        {
            get
            {
             return base.Items["rmajor"];
            }
        }
        /// <summary>
        /// nedusystem and the r-prefixed items are returned as stored, with no range check or
        /// lookup of their meaning.
        /// </summary>
        public EntityItem  nedusystem
        {
            get
            {
             return base.Items["nedusystem"];
            }
        }
        public EntityItem  rstudymode
        {
            get
            {
             return base.Items["rstudymode"];
            }
        }
        public EntityItem  reducation
        {
            get
            {
             return base.Items["reducation"];
            }
        }
        public EntityItem  rdegree
        {
            get
            {
             return base.Items["rdegree"];
            }
        }
        public EntityItem  ddegreedate
        {
            get
            {
             return base.Items["ddegreedate"];
            }
        }
        public EntityItem  vdegreeunit
        {
            get
            {
             return base.Items["vdegreeunit"];
            }
        }
        public EntityItem  vcertifcode
        {
            get
            {
             return base.Items["vcertifcode"];
            }
        }
        public EntityItem  vmemo
        {
            get
            {
             return base.Items["vmemo"];
            }
        }
        /// <summary>
        /// These four trailing keys use the capitalisation shown here. Code that shares key strings
        /// with the hr_hi entities must use these exact spellings when it addresses this entity.
        /// </summary>
        public EntityItem  iRecordID
        {
            get
            {
             return base.Items["iRecordID"];
            }
        }
        public EntityItem  bLastFlag
        {
            get
            {
             return base.Items["bLastFlag"];
            }
        }
        public EntityItem  vStatus1
        {
            get
            {
             return base.Items["vStatus1"];
            }
        }
        public EntityItem  nStatus2
        {
            get
            {
             return base.Items["nStatus2"];
            }
        }
        #endregion
    }
}
