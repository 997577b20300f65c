using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>An import setting a user keeps for a table (the XML of an Excel or data import), with its description.</summary>
    [Serializable]
    public class XmlImporter
    {
        public string Key = "";
        public string UserID = "";
        public string TableKey = "";
        public int Type;
        public string Desc = "";
        public string Xml = "";
        public OperateType Operate = OperateType.None;
    }
}
