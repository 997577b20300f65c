/*
 * Exposes forty-three entries of an EntityManaged record as read-only properties. Each property
 * returns the EntityItem that the inherited Items collection holds under a key spelled exactly
 * like the property name. The class declares no fields and adds no logic, so every getter performs
 * a fresh lookup and reflects Items at that moment. Related entries, such as start and end pairs
 * or the year, season and month keys, are never checked against one another here.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_tr_activity : EntityManaged
    {
        /// <summary>
        /// No setter is declared for any property in this class; a caller can use the returned
        /// EntityItem but cannot replace the entry through the property.
        /// </summary>
        public EntityItem vtraincode
        {
            get { return Items["vtraincode"];}
        }
        public EntityItem vtrainname
        {
            get { return Items["vtrainname"];}
        }
        public EntityItem rtrainlevel
        {
            get { return Items["rtrainlevel"];}
        }
        public EntityItem rtraindpt
        {
            get { return Items["rtraindpt"];}
        }
        /// <summary>
        /// itrainyear, itrainseason and itrainmonth are three independent keys; this class does not
        /// derive one from another or check that they agree with dtrainstart.
        /// </summary>
        public EntityItem itrainyear
        {
            get { return Items["itrainyear"];}
        }
        public EntityItem itrainseason
        {
            get { return Items["itrainseason"];}
        }
        public EntityItem itrainmonth
        {
            get { return Items["itrainmonth"];}
        }
        public EntityItem rtraintype
        {
            get { return Items["rtraintype"];}
        }
        public EntityItem rtrainmode
        {
            get { return Items["rtrainmode"];}
        }
        public EntityItem vtrainaim
        {
            get { return Items["vtrainaim"];}
        }
        public EntityItem vtraincontent
        {
            get { return Items["vtraincontent"];}
        }
        public EntityItem vtrainsubject
        {
            get { return Items["vtrainsubject"];}
        }
        public EntityItem rtrainitem
        {
            get { return Items["rtrainitem"];}
        }
        /// <summary>
        /// dtrainstart and dtrainend, like dsignupstart and dsignupend further down, are read
        /// separately, and nothing here checks their order.
        /// </summary>
        public EntityItem dtrainstart
        {
            get { return Items["dtrainstart"];}
        }
        public EntityItem dtrainend
        {
            get { return Items["dtrainend"];}
        }
        public EntityItem ntrainperiod
        {
            get { return Items["ntrainperiod"];}
        }
        public EntityItem vtrainobject
        {
            get { return Items["vtrainobject"];}
        }
        public EntityItem itrainpsnnum
        {
            get { return Items["itrainpsnnum"];}
        }
        /// <summary>
        /// ntrainbudget and nactualcharge are distinct entries, and nothing in this class compares
        /// them.
        /// </summary>
        public EntityItem ntrainbudget
        {
            get { return Items["ntrainbudget"];}
        }
        public EntityItem nactualcharge
        {
            get { return Items["nactualcharge"];}
        }
        public EntityItem vdutyattach
        {
            get { return Items["vdutyattach"];}
        }
        public EntityItem rtrainprincipal
        {
            get { return Items["rtrainprincipal"];}
        }
        public EntityItem vconnectway
        {
            get { return Items["vconnectway"];}
        }
        public EntityItem vchargeUnit
        {
            get { return Items["vchargeUnit"];}
        }
        public EntityItem rorgname
        {
            get { return Items["rorgname"];}
        }
        public EntityItem vtrainaddress
        {
            get { return Items["vtrainaddress"];}
        }
        public EntityItem dsignupstart
        {
            get { return Items["dsignupstart"];}
        }
        public EntityItem dsignupend
        {
            get { return Items["dsignupend"];}
        }
        public EntityItem vsignuparrange
        {
            get { return Items["vsignuparrange"];}
        }
        /// <summary>
        /// Each qpb-suffixed key is an entry separate from the same key without the suffix, so
        /// vsignuparrange and vsignuparrangeqpb can hold different values.
        /// </summary>
        public EntityItem vsignuparrangeqpb
        {
            get { return Items["vsignuparrangeqpb"];}
        }
        public EntityItem vsignupPsnrange
        {
            get { return Items["vsignupPsnrange"];}
        }
        public EntityItem vsignupPsnrangeqpb
        {
            get { return Items["vsignupPsnrangeqpb"];}
        }
        public EntityItem rorganizer
        {
            get { return Items["rorganizer"];}
        }
        public EntityItem dauthorize
        {
            get { return Items["dauthorize"];}
        }
        public EntityItem hrts
        {
            get { return Items["hrts"];}
        }
        public EntityItem vremark
        {
            get { return Items["vremark"];}
        }
        public EntityItem benvelop
        {
            get { return Items["benvelop"];}
        }
        /// <summary>
        /// This class spells the key irecordid in lower case, unlike the iRecordID used in
        /// hr_rt_abilwork and others; the literal written here is what reaches Items.
        /// </summary>
        public EntityItem irecordid
        {
            get { return Items["irecordid"];}
        }
        public EntityItem blastflag
        {
            get { return Items["blastflag"];}
        }
        public EntityItem bsendMessage
        {
            get { return Items["bsendMessage"];}
        }
        public EntityItem nstatus2
        {
            get { return Items["nstatus2"];}
        }
        public EntityItem vstatus1
        {
            get { return Items["vstatus1"];}
        }
        /// <summary>
        /// This primary-key property is declared last, while the other classes here declare theirs
        /// first; declaration order has no effect on which entry a getter reads.
        /// </summary>
        public EntityItem PK_hr_tr_activity
        {
            get { return Items["PK_hr_tr_activity"];}
        }
        

    }
}
