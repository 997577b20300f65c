using System;
using System.Data.Common;
using System.Diagnostics;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Tracing of exceptions that the caller handles itself; connection strings for .NET.</summary>
    public sealed class Utils
    {
        private Utils() { }

        /// <summary>Writes the exception with the place it was caught to the trace listeners.</summary>
        public static void TraceWriteException(Exception e, string position)
        {
            Trace.WriteLine(position + ": " + e.ToString());
        }

        /// <summary>The sign-in's OLE DB (ADO) connection string in the form SqlClient takes: without its provider.</summary>
        public static string ConvertADOConnectionStringToDotNet(string adoConnectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = adoConnectionString;
            builder.Remove("Provider");
            return builder.ConnectionString;
        }
    }
}
