/*
 * Maps fifteen keys of one entity onto get-only properties. Each getter hands its literal key to
 * the inherited Items indexer, so the class keeps no state and nothing is cached between reads.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    /// <summary>
    /// No Serializable attribute is applied here, and it would not pass down from EntityManaged
    /// even if the base carried one.
    /// </summary>
    public class hr_pf_WordScore : EntityManaged {
        public EntityItem PK_hr_pf_WordScore { 
            get { return this.Items["PK_hr_pf_WordScore"]; } 
        } 
        public EntityItem fk_PK_hr_pf_Plan { 
            get { return this.Items["fk_PK_hr_pf_Plan"]; } 
        } 
        public EntityItem fk_PK_hr_pf_PfTable { 
            get { return this.Items["fk_PK_hr_pf_PfTable"]; } 
        } 
        public EntityItem cPsn_Num { 
            get { return this.Items["cPsn_Num"]; } 
        } 
        public EntityItem cDepCode { 
            get { return this.Items["cDepCode"]; } 
        } 
        public EntityItem rCheckPerson { 
            get { return this.Items["rCheckPerson"]; } 
        } 
        public EntityItem rCheckRelation { 
            get { return this.Items["rCheckRelation"]; } 
        } 
        public EntityItem nCalScore { 
            get { return this.Items["nCalScore"]; } 
        } 
        public EntityItem vEvaluate { 
            get { return this.Items["vEvaluate"]; } 
        } 
        public EntityItem bSubmitState { 
            get { return this.Items["bSubmitState"]; } 
        } 
        public EntityItem hrts { 
            get { return this.Items["hrts"]; } 
        } 
        /// <summary>
        /// nStatus2 and vStatus1 take a capital S here, but blastflag stays lower case. Each key is
        /// a literal, so a casing change alters which item is requested.
        /// </summary>
        public EntityItem nStatus2 { 
            get { return this.Items["nStatus2"]; } 
        } 
        public EntityItem vStatus1 { 
            get { return this.Items["vStatus1"]; } 
        } 
        public EntityItem iRecordID { 
            get { return this.Items["iRecordID"]; } 
        } 
        public EntityItem blastflag { 
            get { return this.Items["blastflag"]; } 
        } 
    }
}
