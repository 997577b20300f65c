/*
 * Exposes twelve entries of an EntityManaged record as read-only properties, each indexing the
 * inherited Items collection with a key spelled like the property. Every read is a fresh lookup,
 * and the class holds no state of its own.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// [Serializable] is set here, but the class declares no fields, so serialization covers only
    /// what it inherits.
    /// </summary>
    [Serializable]
    public class hr_tm_OverTimeToRest : EntityManaged
    {
        
        public EntityItem PK_hr_tm_OverTimeToRest
        {
            get { return Items["PK_hr_tm_OverTimeToRest"];}
        }
        public EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"];}
        }
        public EntityItem dBeginDate
        {
            get { return Items["dBeginDate"];}
        }
        public EntityItem dEndDate
        {
            get { return Items["dEndDate"];}
        }
        public EntityItem nOTtoRest
        {
            get { return Items["nOTtoRest"];}
        }
        public EntityItem vApprover
        {
            get { return Items["vApprover"];}
        }
        public EntityItem vRemark
        {
            get { return Items["vRemark"];}
        }
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"];}
        }
        public EntityItem blastflag
        {
            get { return Items["blastflag"];}
        }
        public EntityItem vstatus1
        {
            get { return Items["vstatus1"];}
        }
        public EntityItem nstatus2
        {
            get { return Items["nstatus2"];}
        }
        /// <summary>
        /// iHourUsed and nOTtoRest are separate entries; nothing in this class compares them or
        /// keeps one within the other.
        /// </summary>
        public EntityItem iHourUsed
        {
            get { return Items["iHourUsed"];}
        }
       
    }
}
