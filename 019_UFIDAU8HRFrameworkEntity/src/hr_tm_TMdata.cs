/*
 * Exposes seven items of an EntityManaged record through getters keyed by their own names.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Serializable is not inherited, so it covers this class only. Since the class declares no
    /// fields, its serialized state is whatever the base holds.
    /// </summary>
    [Serializable()]
    public class hr_tm_TMdata : EntityManaged
    {
        public EntityItem cpsn_num { get { return Items["cpsn_num"]; } }
        public EntityItem iMachineNO { get { return Items["iMachineNO"]; } }
        public EntityItem iFingerprintNO { get { return Items["iFingerprintNO"]; } }
        public EntityItem bFingerprint { get { return Items["bFingerprint"]; } }
        public EntityItem nPassword { get { return Items["nPassword"]; } }
        public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
        public EntityItem nstatus2 { get { return Items["nstatus2"]; } }

    }
}
