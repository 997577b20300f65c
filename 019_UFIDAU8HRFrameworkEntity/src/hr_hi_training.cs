/*
 * Gives an entity a constant ID string plus thirty-seven get-only properties, each passing its own
 * name as the key to the inherited Items indexer. The ID override is the only member that does not
 * touch Items. Nothing here stores state, so every property read is a fresh lookup in the base
 * collection and reflects its current contents.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    [Serializable()]
    public class hr_hi_training : EntityManaged {
        /// <summary>
        /// Overriding ID fixes it to the literal hr_hi_training, equal to the class name. Among
        /// these classes, only this one and hr_rt_request override ID. Renaming the class does not
        /// change this string.
        /// </summary>
        public override string ID {
            get { return "hr_hi_training"; }
        }
        /// <summary>
        /// The key PK_hr_hi_training starts with upper-case PK, while hr_hi_busData spells its key
        /// pk_hr_hi_busData. Match each literal exactly when reading or adding items.
        /// </summary>
        public EntityItem PK_hr_hi_training { 
            get { return this.Items["PK_hr_hi_training"]; } 
        } 
        public EntityItem cPsn_Num { 
            get { return this.Items["cPsn_Num"]; } 
        } 
        public EntityItem iRecordID { 
            get { return this.Items["iRecordID"]; } 
        } 
        /// <summary>
        /// blastflag, vstatus1 and nstatus2 are lower case here, whereas hr_rt_abilfami uses
        /// bLastFlag, vStatus1 and nStatus2. Each class declares its own properties, so no shared
        /// constant keeps these keys aligned.
        /// </summary>
        public EntityItem blastflag { 
            get { return this.Items["blastflag"]; } 
        } 
        public EntityItem vstatus1 { 
            get { return this.Items["vstatus1"]; } 
        } 
        public EntityItem nstatus2 { 
            get { return this.Items["nstatus2"]; } 
        } 
        public EntityItem rtra_Type { 
            get { return this.Items["rtra_Type"]; } 
        } 
        public EntityItem rtra_chara { 
            get { return this.Items["rtra_chara"]; } 
        } 
        public EntityItem rtra_mode { 
            get { return this.Items["rtra_mode"]; } 
        } 
        public EntityItem dbegindate { 
            get { return this.Items["dbegindate"]; } 
        } 
        public EntityItem denddate { 
            get { return this.Items["denddate"]; } 
        } 
        public EntityItem itra_time { 
            get { return this.Items["itra_time"]; } 
        } 
        public EntityItem vtra_content { 
            get { return this.Items["vtra_content"]; } 
        } 
        public EntityItem vtra_className { 
            get { return this.Items["vtra_className"]; } 
        } 
        public EntityItem vtra_act { 
            get { return this.Items["vtra_act"]; } 
        } 
        public EntityItem ntra_cost { 
            get { return this.Items["ntra_cost"]; } 
        } 
        public EntityItem ntra_score { 
            get { return this.Items["ntra_score"]; } 
        } 
        public EntityItem rtra_result { 
            get { return this.Items["rtra_result"]; } 
        } 
        public EntityItem vChargeUnit { 
            get { return this.Items["vChargeUnit"]; } 
        } 
        public EntityItem rcuType { 
            get { return this.Items["rcuType"]; } 
        } 
        public EntityItem vStudyUnit { 
            get { return this.Items["vStudyUnit"]; } 
        } 
        public EntityItem rsuType { 
            get { return this.Items["rsuType"]; } 
        } 
        /// <summary>
        /// fk_PK_hr_tr_activity is exposed only as a plain item. This class does not load or
        /// navigate any related entity, unlike hr_rt_request, which reaches child entities through
        /// SubEntitySets.
        /// </summary>
        public EntityItem fk_PK_hr_tr_activity { 
            get { return this.Items["fk_PK_hr_tr_activity"]; } 
        } 
        public EntityItem rtrainitem { 
            get { return this.Items["rtrainitem"]; } 
        } 
        public EntityItem rtrainlevel { 
            get { return this.Items["rtrainlevel"]; } 
        } 
        public EntityItem rtraindpt { 
            get { return this.Items["rtraindpt"]; } 
        }
        public EntityItem itrainyear { 
            get { return this.Items["itrainyear"]; } 
        } 
        public EntityItem itrainseason
        {
            get { return this.Items["itrainseason"]; }
        }
        public EntityItem vtrainsubject { 
            get { return this.Items["vtrainsubject"]; } 
        } 
        public EntityItem vtrainaim { 
            get { return this.Items["vtrainaim"]; } 
        } 
        public EntityItem vtraincertificate { 
            get { return this.Items["vtraincertificate"]; } 
        } 
        public EntityItem rorgname { 
            get { return this.Items["rorgname"]; } 
        } 
        public EntityItem vtrainaddress { 
            get { return this.Items["vtrainaddress"]; } 
        } 
        public EntityItem vtrainprotocalnum { 
            get { return this.Items["vtrainprotocalnum"]; } 
        } 
        public EntityItem btrainafterunit { 
            get { return this.Items["btrainafterunit"]; } 
        } 
        public EntityItem vremark { 
            get { return this.Items["vremark"]; } 
        } 
        /// <summary>
        /// hrts, the final key, is read through Items like every other, with no conversion, and the
        /// EntityItem comes back exactly as the indexer returns it.
        /// </summary>
        public EntityItem hrts { 
            get { return this.Items["hrts"]; } 
        } 
    }
}
