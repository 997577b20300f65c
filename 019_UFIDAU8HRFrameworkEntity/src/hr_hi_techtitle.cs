/*
 * Presents the inherited Items entries of a technical title record as read-only properties. Each
 * getter indexes base.Items with a key equal to its property name, so the values live only in the
 * base collection.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_hi_techtitle, 专业技术职称情况
    /// </summary>
    public class hr_hi_techtitle : EntityManaged
    {
        /// <summary>
        /// Every property call performs a new indexer lookup, so code that reads one property often
        /// can keep the returned EntityItem.
        /// </summary>
        public EntityItem PK_hr_hi_Techtitle { get { return base.Items["PK_hr_hi_Techtitle"]; } }		
        public EntityItem cPsn_Num { get { return base.Items["cPsn_Num"]; } }		
        public EntityItem iRecordID { get { return base.Items["iRecordID"]; } }		
        public EntityItem blastflag { get { return base.Items["blastflag"]; } }		
        public EntityItem vstatus1 { get { return base.Items["vstatus1"]; } }		
        public EntityItem nstatus2 { get { return base.Items["nstatus2"]; } }		
        public EntityItem rtechposttitle { get { return base.Items["rtechposttitle"]; } }		
        public EntityItem rtechpostLev { get { return base.Items["rtechpostLev"]; } }		
        public EntityItem rgetway { get { return base.Items["rgetway"]; } }		
        public EntityItem vauthorg { get { return base.Items["vauthorg"]; } }		
        /// <summary>
        /// The key here is spelled dgetdate, while hr_hi_workqualify uses dgetDate, and each
        /// literal must match its own entity's Items.
        /// </summary>
        public EntityItem dgetdate { get { return base.Items["dgetdate"]; } }		
        public EntityItem vcertifcode { get { return base.Items["vcertifcode"]; } }		
        public EntityItem vsumm { get { return base.Items["vsumm"]; } }		
    }
}
