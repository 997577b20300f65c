using System;

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>A field as a piece-rate table shows it: its Excel column and default for imports, its formula and its manufacturing source.</summary>
    [Serializable]
    public class PRField : PRFieldBaseClass
    {
        public string ExcelCol = "";
        public string DefaultValue = "";
        public bool SelByImport;
        /// <summary>the formula of a calculated item</summary>
        public string Content = "";
        /// <summary>the manufacturing figure (report quantity) the field is taken from</summary>
        public string Manufacture = "";
        /// <summary>the manufacturing field the field is taken from</summary>
        public string ManufactureFld = "";
    }
}
