using System;
using System.Data;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.Persist
{
    /// <summary>The checks the business objects ask before a change: existence, uniqueness, references, concurrent changes, base codes.</summary>
    public partial class PersistBase
    {
        /// <summary>Whether table has a row whose column equals value.</summary>
        public bool ValidateExsit(string table, string column, object value)
        {
            return ValidateExsit(table, column, value, null);
        }

        /// <summary>Whether table has a row whose column equals value and that meets the further condition (SQL) where.</summary>
        public bool ValidateExsit(string table, string column, object value, string where)
        {
            if (value == null)
            {
                return false;
            }
            string sql = "SELECT COUNT(*) FROM " + Name(table) + " WHERE " + Name(column) + " = @p0";
            if (where != null && where.Trim().Length > 0)
            {
                sql += " AND (" + where + ")";
            }
            return Convert.ToInt32(Scalar(sql, value)) > 0;
        }

        /// <summary>Whether no row of table (but those the condition except leaves out) has this value in the column.</summary>
        public bool ValidateUnique(string table, string column, object value)
        {
            return ValidateUnique(table, column, value, null);
        }

        public bool ValidateUnique(string table, string column, object value, string except)
        {
            return !ValidateExsit(table, column, value, except);
        }

        /// <summary>
        /// Whether the row (table, key column = key) was changed by someone else since it was read:
        /// its timestamp is no longer ufts. A row that is gone counts as changed when missingIsChanged.
        /// </summary>
        public bool ValidateIntercurrent(string table, string keyColumn, object key, byte[] ufts, bool missingIsChanged)
        {
            DataTable rows = Query("SELECT ufts FROM " + Name(table) + " WHERE " + Name(keyColumn) + " = @p0", key);
            if (rows.Rows.Count == 0)
            {
                return missingIsChanged;
            }
            byte[] now = rows.Rows[0][0] as byte[];
            if (now == null || ufts == null || now.Length != ufts.Length)
            {
                return true;
            }
            for (int i = 0; i < now.Length; i++)
            {
                if (now[i] != ufts[i]) return true;
            }
            return false;
        }

        /// <summary>
        /// The tables whose rows refer (by foreign key) to the row of table whose column equals value:
        /// one error "Referenced" per referring table, its name as the message; only the first unless showAll.
        /// </summary>
        public MessageErrors ValidateReferenced(string table, string column, object value, bool showAll)
        {
            MessageErrors errors = new MessageErrors();
            DataTable refs = Query(
                "SELECT OBJECT_NAME(fkc.parent_object_id), pc.name FROM sys.foreign_key_columns fkc " +
                "JOIN sys.columns pc ON pc.object_id = fkc.parent_object_id AND pc.column_id = fkc.parent_column_id " +
                "JOIN sys.columns rc ON rc.object_id = fkc.referenced_object_id AND rc.column_id = fkc.referenced_column_id " +
                "WHERE fkc.referenced_object_id = OBJECT_ID(@p0) AND rc.name = @p1", table, column);
            foreach (DataRow row in refs.Rows)
            {
                string child = (string)row[0];
                if (ValidateExsit(child, (string)row[1], value))
                {
                    errors.AddError("Referenced", new MessageError(child));
                    if (!showAll) break;
                }
            }
            return errors;
        }

        /// <summary>The ID of the base code (Crm_BaseCode) of this type and code; 0 when there is none.</summary>
        public int GetBaseCodeID(string type, string code)
        {
            object id = Scalar("SELECT ID FROM Crm_BaseCode WHERE cType = @p0 AND cCode = @p1", type, code);
            return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
        }

        /// <summary>The code of the base code with this ID; null when there is none.</summary>
        public string GetBaseCodeCode(int id)
        {
            object code = Scalar("SELECT cCode FROM Crm_BaseCode WHERE ID = @p0", id);
            return code == null || code == DBNull.Value ? null : (string)code;
        }
    }
}
