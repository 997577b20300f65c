using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>An accounting month: year and month as text.</summary>
    [Serializable]
    public class Month
    {
        public string AccYear = "";
        public string AccMonth = "";
    }
}
