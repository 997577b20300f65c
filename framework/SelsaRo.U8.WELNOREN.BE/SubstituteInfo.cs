using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>
    /// What tells a substitute document (a substitute routing, ...) from the others of its part: the
    /// columns IdentCode and IdentDesc of its head row. A change is raised to the owner.
    /// </summary>
    [Serializable]
    public class SubstituteInfo : BusinessItem
    {
        public SubstituteInfo(DataRow data, string[] cols)
            : base("SubstituteInfo")
        {
            _Init(data);
        }

        public string IdentCode
        {
            get { return (string)_GetPropertyValue("IdentCode"); }
            set { _SetProperty("IdentCode", value); }
        }

        public string IdentDesc
        {
            get { return (string)_GetPropertyValue("IdentDesc"); }
            set { _SetProperty("IdentDesc", value); }
        }
    }
}
