using System;
using System.Text;

namespace SelsaRo.U8.EX.Framework.ExceptionProNet
{
    /// <summary>
    /// One business error: its resource id, the name/value pairs (Args) that fill the resource's text,
    /// and the table, field and row it is about (HasRow: the row is meaningful).
    /// </summary>
    [Serializable]
    public class UFException
    {
        public string ResID;
        public string[] Args;
        public string Section;
        public string ColName;
        public int Row = -1;
        public bool HasRow;

        public UFException(string resId, string tableName, string fieldName, int row, bool hasRow)
            : this(resId, null, tableName, fieldName, row, hasRow)
        {
        }

        public UFException(string resId, string[] args, string tableName, string fieldName, int row, bool hasRow)
        {
            ResID = resId ?? string.Empty;
            Args = args;
            Section = tableName;
            ColName = fieldName;
            Row = row;
            HasRow = hasRow;
        }

        /// <summary>The resource id, then the arguments, the field and the row it is about.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(ResID.Trim());
            if (Args != null)
            {
                for (int i = 1; i < Args.Length; i += 2)
                {
                    sb.Append(" ").Append(Args[i - 1]).Append("=").Append(Args[i]);
                }
            }
            if (!string.IsNullOrEmpty(ColName))
            {
                sb.Append(" [").Append(Section).Append(".").Append(ColName);
                if (HasRow && Row >= 0)
                {
                    sb.Append(" row ").Append(Row + 1);
                }
                sb.Append("]");
            }
            return sb.ToString();
        }
    }
}
