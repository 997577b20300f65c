using System;

namespace SelsaRo.U8.HR.Common
{
    /// <summary>
    /// Marks an assembly with the version (a GUID) of the table schema it was written against.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AssemblyDotNetSchemaXMLVersionAttribute : Attribute
    {
        private readonly string _version;

        public AssemblyDotNetSchemaXMLVersionAttribute(string version)
        {
            _version = version;
        }

        public string Version
        {
            get { return _version; }
        }
    }
}
