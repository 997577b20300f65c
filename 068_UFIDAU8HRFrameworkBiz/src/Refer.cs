/*
 * Resolves a user-entered text for a reference field into the referenced row's key and display
 * text. LoadFrom reads the field's schema to find the reference table with its key and display
 * fields. It then queries that table and stores the match in Value and Text.
 */
using System.Text;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.DbAccess;
using System.Data;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class Refer : BizBase
    {
        private object _Value;

        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private string _Text;

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public void LoadFrom(string table, string code, string text)
        {
            IDbSession s=null;
            try
            {
                s = GetDbSession();
                s.Open();
                SchemaReader r = new SchemaReader(s);
                FieldSchema f = r.GetFieldSchema(table, code);
                string refTable = f.ReferenceTable;
                string refField = f.RefField;
                string refTextField=f.RefShowField;

                FieldSchema t = r.GetFieldSchema(refTable, refField);

                string sql="";
                // Key and display are both compared only when the key is not a GUID or text parses
                // as one. Otherwise only the display field is used, since SQL Server raises a
                // conversion error when comparing non-GUID text with a uniqueidentifier column.
                if (t.DataType!=FieldDataType.GUID || (t.DataType==FieldDataType.GUID && DataChecker.IsGuid(text)))
                {
                    sql = string.Format("SELECT {1},{2} FROM {0} WHERE {1}={3} OR {2}={3}", refTable, refField, refTextField, DataChecker.QuotedStr(text));
                }
                else
                {
                    sql = string.Format("SELECT {1},{2} FROM {0} WHERE {2}={3}", refTable, refField, refTextField, DataChecker.QuotedStr(text));
                }

                IDataReader reader = s.GetDataReader(sql);
                // Only the first matching row is read, and column 1 must hold a string for
                // GetString; no match throws RefNotExistException.
                if (reader.Read())
                {
                    _Text = reader.GetString(1);
                    _Value = reader.GetValue(0);
                }
                else
                {
                    throw new RefNotExistException(string.Format("指定的参照[{0}]不存在。", text));
                }
            }
            finally
            {
                s.Close();
            }
        }
    }
}
