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

        /// <summary>As TraceWriteException(e, position) with the positions (method names, values) joined.</summary>
        public static void TraceWriteException(Exception e, params string[] positions)
        {
            TraceWriteException(e, string.Join(", ", positions));
        }

        /// <summary>The sign-in's OLE DB (ADO) connection string in the form SqlClient takes: without its provider.</summary>
        public static string ConvertADOConnectionStringToDotNet(string adoConnectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = adoConnectionString;
            builder.Remove("Provider");
            return builder.ConnectionString;
        }

        /// <summary>Whether the text is a date (and time) as the screens enter them; an empty text (clearing the date) passes.</summary>
        public static bool IsDateTimeString(string text)
        {
            return IsDateTimeString(text, true);
        }

        /// <summary>Whether the text is a date (and time); an empty text passes when allowEmpty says so.</summary>
        public static bool IsDateTimeString(string text, bool allowEmpty)
        {
            DateTime value;
            if (text == null) return false;
            if (text.Length == 0) return allowEmpty;
            return DateTime.TryParse(text, out value);
        }

        /// <summary>Whether the text is a sequence number (operation sequence, ...): digits only, or empty.</summary>
        public static bool IsValidNum(string text)
        {
            if (text == null) return false;
            foreach (char c in text)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }

        /// <summary>A sequence number as it is stored: four digits, zeros in front ("10" is "0010"); empty stays empty.</summary>
        public static string GetFormatNum(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            return text.Trim().PadLeft(4, '0');
        }
    }
}
