using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Exposes six items of an EntityManaged record, each read from Items by its property name. Its
    /// flag key is spelled blastflag in lower case, whereas hr_dm_DormAssign uses bLastFlag.
    /// </summary>
    public class hr_dm_DormType : EntityManaged
    {
        public EntityItem TypeID { get { return Items["TypeID"]; } }
        public EntityItem TypeName { get { return Items["TypeName"]; } }
        public EntityItem blastflag { get { return Items["blastflag"]; } }
        public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
        public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
        public EntityItem iRecordID { get { return Items["iRecordID"]; } }
    }
}
