/*
 * Marks a three-entry EntityManaged record as [Serializable] and gives read-only access to cCode,
 * vName and bSumTimes, each looked up in the inherited Items by its own name.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    [Serializable]
    public class HR_TM_SignCardReason : EntityManaged
    {
        public EntityItem cCode
        {
            get { return Items["cCode"];}
        }
        public EntityItem vName
        {
            get { return Items["vName"];}
        }
        public EntityItem bSumTimes
        {
            get { return Items["bSumTimes"];}
        }
    }
}
