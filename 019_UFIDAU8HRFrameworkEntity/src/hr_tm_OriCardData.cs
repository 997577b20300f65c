/*
 * Gives typed read-only access to the entries of a raw card-data record kept in the inherited
 * Items collection. Each getter indexes base.Items with a key equal to its own property name, so
 * no value is held in this class and every read is a fresh lookup. The class carries its own
 * serializable mark, since that attribute does not pass to derived types.
 */
using System;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework;

namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable()]
    public class hr_tm_OriCardData : EntityManaged
    {
        /// <summary>
        /// uRecordId and iRecordID are distinct keys, and the two are never read through each
        /// other.
        /// </summary>
        public EntityItem uRecordId { get { return base.Items["uRecordId"]; } }		
        public EntityItem cPsn_Num { get { return base.Items["cPsn_Num"]; } }		
        public EntityItem vCardNo { get { return base.Items["vCardNo"]; } }		
        public EntityItem dDateTime { get { return base.Items["dDateTime"]; } }		
        public EntityItem bDuty { get { return base.Items["bDuty"]; } }		
        public EntityItem bOverTime { get { return base.Items["bOverTime"]; } }		
        public EntityItem bManual { get { return base.Items["bManual"]; } }		
        public EntityItem iPeriodId { get { return base.Items["iPeriodId"]; } }		
        public EntityItem iFlag { get { return base.Items["iFlag"]; } }		
        public EntityItem cOptPsn_Num { get { return base.Items["cOptPsn_Num"]; } }		
        public EntityItem dSysTime { get { return base.Items["dSysTime"]; } }		
        public EntityItem vRemark { get { return base.Items["vRemark"]; } }		
        public EntityItem vReason { get { return base.Items["vReason"]; } }		
        /// <summary>
        /// dOldDateTime and dDateTime are separate entries, and each property returns only its own.
        /// </summary>
        public EntityItem dOldDateTime { get { return base.Items["dOldDateTime"]; } }		
        public EntityItem iRecordID { get { return base.Items["iRecordID"]; } }		
        public EntityItem bLastFlag { get { return base.Items["bLastFlag"]; } }		
        public EntityItem vStatus1 { get { return base.Items["vStatus1"]; } }		
        public EntityItem nStatus2 { get { return base.Items["nStatus2"]; } }		
        /// <summary>
        /// bEffect is the last key, and its literal must match the entry name as written.
        /// </summary>
        public EntityItem bEffect { get { return base.Items["bEffect"]; } }
    }
}
