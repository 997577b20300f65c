/*
 * Each getter passes its own name as a literal key to the inherited Items indexer and returns the
 * EntityItem it gets. The class holds no state of its own and caches nothing between reads.
 */
namespace UFIDA.U8.HR.Framework.Entity
{
    using UFIDA.U8.HR.Framework.EM;

    public class hr_om_succession : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        public EntityItem pk_hr_om_succession
        {
            get { return this.Items["pk_hr_om_succession"]; }
        }
        public EntityItem cJobcode
        {
            get { return this.Items["cJobcode"]; }
        }
        public EntityItem iRecordID
        {
            get { return this.Items["iRecordID"]; }
        }
        /// <summary>
        /// Keys keep the exact casing written here, such as blastflag and nstatus2, while
        /// hr_tm_DayResult spells them bLastFlag and nStatus2. Copying a key between classes must
        /// keep each file's own spelling.
        /// </summary>
        public EntityItem blastflag
        {
            get { return this.Items["blastflag"]; }
        }
        public EntityItem vstatus1
        {
            get { return this.Items["vstatus1"]; }
        }
        public EntityItem nstatus2
        {
            get { return this.Items["nstatus2"]; }
        }
        public EntityItem cPsn_Num
        {
            get { return this.Items["cPsn_Num"]; }
        }
        public EntityItem rPossibility
        {
            get { return this.Items["rPossibility"]; }
        }
        public EntityItem bUrgency
        {
            get { return this.Items["bUrgency"]; }
        }

    }
}
