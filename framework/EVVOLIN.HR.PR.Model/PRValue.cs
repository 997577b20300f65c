using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>The value of a reference field: the code stored and the name shown.</summary>
    [Serializable]
    public class PRValue
    {
        public string Value = "";
        public string Display = "";

        public override string ToString()
        {
            return Display;
        }
    }
}
