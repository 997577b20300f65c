using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>
    /// The version of a versioned document (a standard routing, ...): the columns Version,
    /// VersionDesc and VersionEffDate of its head row. A change is raised to the owner, whose
    /// __CheckChildFactor&lt;column&gt; checks it.
    /// </summary>
    [Serializable]
    public class VersionInfo : BusinessItem
    {
        public VersionInfo(DataRow data, string[] cols)
            : base("VersionInfo")
        {
            _Init(data);
        }

        public int Version
        {
            get { return (int)_DataSource["Version"]; }
            set { _SetProperty("Version", value); }
        }

        public string VersionDesc
        {
            get { return (string)_GetPropertyValue("VersionDesc"); }
            set { _SetProperty("VersionDesc", value); }
        }

        public DateTime VersionEffDate
        {
            get { return (DateTime)_DataSource["VersionEffDate"]; }
            set { _SetProperty("VersionEffDate", value); }
        }

        public DateTime VersionEndDate
        {
            get { return (DateTime)_DataSource["VersionEndDate"]; }
            set { _SetProperty("VersionEndDate", value); }
        }
    }
}
