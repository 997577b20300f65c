using System;
using System.IO;
using System.Reflection;

namespace SelsaRo.U8.WELNOREN.UIP.Schema
{
    /// <summary>
    /// The parts of the ADO rowset XML that screens return: the head that opens the document with
    /// its namespaces, and the layout schema of a screen part, which the module's screen assembly
    /// SelsaRo.U8.&lt;module&gt;.UIP carries as the resource SelsaRo.U8.&lt;module&gt;.UIP.Schema.&lt;name&gt;.scm.
    /// </summary>
    public sealed class SchemaReader
    {
        public const string SchemaHead =
            "<xml xmlns:s='uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882' xmlns:dt='uuid:C2F41010-65B3-11d1-A29F-00AA00C14882' " +
            "xmlns:rs='urn:schemas-microsoft-com:rowset' xmlns:z='#RowsetSchema'>\r\n";

        private SchemaReader() { }

        public static string ReadSchema(string moduleName, string schemaName)
        {
            string assemblyName = "SelsaRo.U8." + moduleName + ".UIP";
            string resourceName = assemblyName + ".Schema." + schemaName + ".scm";
            Stream stream = Assembly.Load(assemblyName).GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                throw new ArgumentException("No screen schema " + resourceName + ".", "schemaName");
            }
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
