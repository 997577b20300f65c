using System;

namespace SelsaRo.U8.EX.Framework.Auth
{
    /// <summary>Which archives a module (IM) puts under data permission control, from its own system options.</summary>
    [Serializable]
    public class AuthOption
    {
        public bool bOperatorControl;
        public bool bDepartmentControl;
        public bool bInventoryControl;
        public bool bPersonControl;
        public bool bVendorControl;
        public bool bDJMBControl;
    }
}
