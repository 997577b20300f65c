using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.IM.Server.BusinessFacade;

namespace SelsaRo.U8.IM.Client.Enum
{
    /// <summary>
    /// The choice lists of the IM vouchers: the list a voucher field takes its values from, the header column
    /// that keeps the chosen id, and the values (id, value) of a list, read once through the facade and kept
    /// until Remove.
    /// </summary>
    public class EnumService
    {
        private static readonly Hashtable lists = Hashtable.Synchronized(new Hashtable());

        /// <summary>field: list, id column.</summary>
        private static readonly string[,] fields =
        {
            { "cbatchshipping", "ex_allow", "ibatchshippingid" },
            { "ctransport", "ex_allow", "itransportid" },
            { "ccancel", "ex_boolean", "icancelid" },
            { "cconvert", "ex_boolean", "iconvertid" },
            { "cpaystyle", "ex_paystyle", "ipaystyle" },
            { "cpayday", "ex_payday", "ipayday" },
            { "cbustype", "ex_bustype", "ibustypeid" },
            { "iimbustype", "im_bustype", "iimbustype" },
            { "cimbustype", "im_bustype", "iimbustype" },
            { "cinvoicetypecode", "im_invoicetype", "cinvoicetypecode" },
            { "cinvoicetypename", "im_invoicetype", "cinvoicetypecode" },
        };

        private static int Field(string fieldName)
        {
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                if (string.Equals(fields[i, 0], fieldName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The list the field takes its values from; "" for a field that has none.</summary>
        public string GetEnumTableName(string objectId, string fieldName)
        {
            int i = Field(fieldName);
            return i < 0 ? string.Empty : fields[i, 1];
        }

        /// <summary>The header column that keeps the id of the field's value.</summary>
        public string GetIDField(string objectId, string tableName, string fieldName)
        {
            int i = Field(fieldName);
            return i < 0 ? string.Empty : fields[i, 2];
        }

        private DataTable List(string tableName)
        {
            DataTable list = lists[tableName] as DataTable;
            if (list == null)
            {
                EnumBF bf = new EnumBF();
                SelsaRo.U8.IM.Client.LoginProductContext.SetContext(bf);
                list = bf.GetEnumData(tableName).Tables[0];
                lists[tableName] = list;
            }
            return list;
        }

        /// <summary>The id of a value; "" when the list has no such value.</summary>
        public string GetEnumDataID(string tableName, string value)
        {
            foreach (DataRow row in List(tableName).Rows)
            {
                if (Convert.ToString(row["value"]) == value)
                {
                    return Convert.ToString(row["id"]);
                }
            }
            return string.Empty;
        }

        /// <summary>The value of an id; "" when the list has no such id.</summary>
        public string GetEnumDataValue(string tableName, string id)
        {
            foreach (DataRow row in List(tableName).Rows)
            {
                if (Convert.ToString(row["id"]) == id)
                {
                    return Convert.ToString(row["value"]);
                }
            }
            return string.Empty;
        }

        /// <summary>The values of the list in the order of their ids, for a drop-down.</summary>
        public string[] GetComboxContext(string tableName)
        {
            return GetEnumDataArrySortByKey(tableName);
        }

        public string[] GetEnumDataArrySortByKey(string tableName)
        {
            DataRow[] rows = List(tableName).Select("", "id");
            string[] values = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                values[i] = Convert.ToString(rows[i]["value"]);
            }
            return values;
        }

        /// <summary>Adds a value typed on a screen to the list (kept in the account).</summary>
        public void SaveArcToDB(string tableName, string value)
        {
            EnumBF bf = new EnumBF();
            SelsaRo.U8.IM.Client.LoginProductContext.SetContext(bf);
            bf.SaveArcToDB(tableName, value);
        }

        /// <summary>Forgets the list, so the next use reads it again.</summary>
        public void Remove(string tableName)
        {
            lists.Remove(tableName);
        }
    }
}
