/*
 * Exposes twenty-one entries of an EntityManaged record as read-only properties, each indexing the
 * inherited Items collection with a key identical to the property name. The class adds no fields
 * or logic, so every read goes straight to Items on each call. Because no setter exists, any
 * change has to go through the EntityItem a getter returns.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_rt_abilwork : EntityManaged
    {
        public EntityItem PK_hr_rt_abilwork
        {
            get { return Items["PK_hr_rt_abilwork"];}
        }
        public EntityItem cAbBillNo
        {
            get { return Items["cAbBillNo"];}
        }

        public EntityItem cBusinessId
        {
            get { return Items["cBusinessId"];}
        }
        /// <summary>
        /// dBeginDate and dEndDate are looked up independently; nothing in this class enforces an
        /// order between them.
        /// </summary>
        public EntityItem dBeginDate
        {
            get { return Items["dBeginDate"];}
        }
        public EntityItem dEndDate
        {
            get { return Items["dEndDate"];}
        }
        public EntityItem vworkcorp
        {
            get { return Items["vworkcorp"];}
        }
        public EntityItem vworkdept
        {
            get { return Items["vworkdept"];}
        }
        public EntityItem vworkpost
        {
            get { return Items["vworkpost"];}
        }

        public EntityItem vworkjob
        {
            get { return Items["vworkjob"];}
        }

        public EntityItem vworkduty
        {
            get { return Items["vworkduty"];}
        }

        public EntityItem vworkachive
        {
            get { return Items["vworkachive"];}
        }
        public EntityItem vworkaddr
        {
            get { return Items["vworkaddr"];}
        }
        /// <summary>
        /// Key spellings such as vworkachive and vbackgroud are used exactly as written; altering a
        /// single letter would make the property read a different entry.
        /// </summary>
        public EntityItem vrelphone
        {
            get { return Items["vrelphone"];}
        }
        public EntityItem vdismismatter
        {
            get { return Items["vdismismatter"];}
        }
        public EntityItem vbackgroud
        {
            get { return Items["vbackgroud"];}
        }
        public EntityItem vcertifier
        {
            get { return Items["vcertifier"];}
        }
        public EntityItem vcertiphone
        {
            get { return Items["vcertiphone"];}
        }
        /// <summary>
        /// iRecordID, bLastFlag, vStatus1 and nStatus2 recur across several classes here, but each
        /// lookup is made on this instance's own Items.
        /// </summary>
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"];}
        }
        public EntityItem bLastFlag
        {
            get { return Items["bLastFlag"];}
        }
        public EntityItem vStatus1
        {
            get { return Items["vStatus1"];}
        }
        public EntityItem nStatus2
        {
            get { return Items["nStatus2"];}
        }
    }
}
