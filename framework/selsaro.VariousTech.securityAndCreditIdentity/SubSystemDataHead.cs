using System;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>A session's sign-in to a sub-system: whether it is a trial (IsDemo), its licence task, the sub-system's name.</summary>
    [Serializable]
    public class SubSystemDataHead
    {
        public string TaskID;
        public bool IsDemo;
        public string SubName;
    }
}
