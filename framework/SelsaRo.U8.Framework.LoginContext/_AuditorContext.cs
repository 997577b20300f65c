using System;

namespace SelsaRo.U8.Framework.LoginContext
{
    /// <summary>The workflow auditor acting for the signed-in user, when a workflow is in control.</summary>
    [Serializable]
    public class _AuditorContext
    {
        public string AuditorId;
        public string AuditorName;
    }
}
