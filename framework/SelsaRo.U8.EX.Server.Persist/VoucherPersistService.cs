using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// Persistence the vouchers share, by voucher type (objectId): their tables, ufts, audit state,
    /// draft errors, numbers and attachments, templates, and the EX enum values.
    /// </summary>
    public class VoucherPersistService : PersistBase
    {
        private static readonly Hashtable tables = new Hashtable(StringComparer.OrdinalIgnoreCase);

        static VoucherPersistService()
        {
            tables["EX20"] = new string[] { "ex_pricearchive", "ex_pricearchivedetail" };
            tables["EX22"] = new string[] { "ex_quotation", "ex_quotationdetail" };
            tables["EX23"] = new string[] { "ex_order", "ex_orderdetail" };
            tables["EX24"] = new string[] { "ex_consignment", "ex_consignmentdetail" };
            tables["EX25"] = new string[] { "ex_consignment", "ex_consignmentdetail" };
            tables["EX26"] = new string[] { "ex_invoice", "ex_invoicedetail" };
            tables["EX27"] = new string[] { "ex_invoice", "ex_invoicedetail" };
            tables["EX28"] = new string[] { "ex_credit", "ex_creditdetail" };
            tables["EX29"] = new string[] { "ex_fare", "ex_faredetail" };
            tables["EX30"] = new string[] { "ex_stockup", "ex_stockupdetail" };
            tables["EX31"] = new string[] { "ex_packing", "ex_packingdetail" };
        }

        public VoucherPersistService(LoginService login)
            : base(login)
        {
        }

        /// <summary>The header and line tables of a voucher type.</summary>
        public static string[] Tables(string objectId)
        {
            string[] names = tables[objectId ?? string.Empty] as string[];
            if (names == null)
            {
                throw new ArgumentException("no EX voucher type " + objectId, "objectId");
            }
            return names;
        }

        public string QueryUfts(int id, string objectId)
        {
            object ufts = Scalar("select convert(nvarchar(30), convert(money, ufts), 2) from " + Tables(objectId)[0] + " where id = @p0", id);
            return ufts == null || ufts == DBNull.Value ? string.Empty : ufts.ToString();
        }

        public string QueryDetailUfts(string objectId, int autoid)
        {
            object ufts = Scalar("select convert(nvarchar(30), convert(money, ufts), 2) from " + Tables(objectId)[1] + " where autoid = @p0", autoid);
            return ufts == null || ufts == DBNull.Value ? string.Empty : ufts.ToString();
        }

        /// <summary>
        /// Moves the ufts of a header (level 0, key id) or a line (level 1, key autoid) if it is still the
        /// one given; the number of rows moved (0: someone else changed it).
        /// </summary>
        public int DBLockByUfts(int key, string ufts, string objectId, int level)
        {
            string table = Tables(objectId)[level == 0 ? 0 : 1];
            string column = level == 0 ? "id" : "autoid";
            return Execute("update " + table + " set " + column + " = " + column + " where " + column + " = @p0 and convert(nvarchar(30), convert(money, ufts), 2) = @p1", key, ufts);
        }

        /// <summary>Moves the voucher's ufts if it is still the one given (and gives the new one); the number of rows moved.</summary>
        public int UpdateVoucherUfts(int id, string objectId, ref string ufts)
        {
            int count = DBLockByUfts(id, ufts, objectId, 0);
            if (count > 0)
            {
                ufts = QueryUfts(id, objectId);
            }
            return count;
        }

        /// <summary>The audit state, verifier, date and ufts of a voucher; null when it does not exist.</summary>
        public DataRow QueryAuditInfo(int id, string objectId)
        {
            DataTable table = Query("select iverifystate, cverifier, dverifydate, convert(nvarchar(30), convert(money, ufts), 2) as ufts from " + Tables(objectId)[0] + " where id = @p0", id);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        #region draft errors
        public void InsertDraftErr(string objectId, int id, string message)
        {
            Execute("insert into ex_drafterr (cobjectid, id, cerrmsg) values (@p0, @p1, @p2)", objectId, id, message);
        }

        public void UpdateDraftErr(string objectId, int id, string message)
        {
            if (Execute("update ex_drafterr set cerrmsg = @p2 where cobjectid = @p0 and id = @p1", objectId, id, message) == 0)
            {
                InsertDraftErr(objectId, id, message);
            }
        }

        public void DeleteDraftErr(string objectId, int id)
        {
            Execute("delete from ex_drafterr where cobjectid = @p0 and id = @p1", objectId, id);
        }
        #endregion

        #region numbers, attachments, templates
        public void SaveCode(string dbTable, string keyField, int id, string code)
        {
            Execute("update " + dbTable + " set ccode = @p0 where " + keyField + " = @p1", code, id);
        }

        /// <summary>Replaces a voucher's attachments with those listed ("name|path" a line).</summary>
        public void SaveAccessory(string objectId, int id, string accessory)
        {
            Execute("delete from ex_accessory where cobjectid = @p0 and id = @p1", objectId, id);
            foreach (string line in accessory.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split('|');
                Execute("insert into ex_accessory (cobjectid, id, cname, cpath) values (@p0, @p1, @p2, @p3)", objectId, id, parts[0], parts.Length > 1 ? parts[1] : string.Empty);
            }
        }

        /// <summary>The default voucher template of a voucher type; 0 when it has none.</summary>
        public int GetDefaultVtid(string objectId)
        {
            object vtid = Scalar("select DEF_ID from vouchers where cardnumber = @p0", objectId);
            return vtid == null || vtid == DBNull.Value ? 0 : Convert.ToInt32(vtid);
        }

        /// <summary>The voucher templates (vt_id, vt_name) of a card number: display templates (mode 0), else print templates (mode 1).</summary>
        public UFDataSet GetVtids(string cardNumber, bool display)
        {
            DataSet data = new DataSet();
            Fill(data, "Vtids", "select vt_id, vt_name from vouchertemplates where vt_cardnumber = @p0 and vt_templatemode = @p1 order by vt_id", cardNumber, display ? 0 : 1);
            return new UFDataSet(data);
        }

        /// <summary>The items of the templates of a card number.</summary>
        public UFDataSet GetTemplateItems(string cardNumber)
        {
            DataSet data = new DataSet();
            Fill(data, "Items", "select * from voucheritems where cardnum = @p0", cardNumber);
            return new UFDataSet(data);
        }

        /// <summary>The free items ("cfree1,cfree3") that must be entered for an inventory: those its bconfigfree flags set.</summary>
        public string GetMustInputConfigFree(string cinvcode)
        {
            DataTable inv = Query("select * from inventory where cinvcode = @p0", cinvcode);
            System.Collections.ArrayList frees = new System.Collections.ArrayList();
            for (int i = 1; inv.Rows.Count > 0 && i <= 10; i++)
            {
                string flag = "bconfigfree" + i;
                if (inv.Columns.Contains(flag) && inv.Rows[0][flag] != DBNull.Value && Convert.ToBoolean(inv.Rows[0][flag]))
                {
                    frees.Add("cfree" + i);
                }
            }
            return string.Join(",", (string[])frees.ToArray(typeof(string)));
        }

        /// <summary>
        /// The values ("cfree1=a,cfree2=b") of the columns (fieldNames, comma separated) of the row of a
        /// source voucher's table whose key column holds the guid; the empty ones are left out, "" when none is filled.
        /// </summary>
        public string GetSourceVoucherFree(string tableName, string fieldNames, string keyFieldName, string guid)
        {
            if (!IsName(tableName) || !IsName(keyFieldName))
            {
                throw new ArgumentException("not a table or column name");
            }
            System.Collections.ArrayList columns = new System.Collections.ArrayList();
            foreach (string field in fieldNames.Split(','))
            {
                if (!IsName(field.Trim()))
                {
                    throw new ArgumentException("not a column name: " + field);
                }
                columns.Add(field.Trim());
            }
            DataTable row = Query("select " + string.Join(", ", (string[])columns.ToArray(typeof(string))) + " from " + tableName + " where " + keyFieldName + " = @p0", guid);
            System.Collections.ArrayList values = new System.Collections.ArrayList();
            foreach (string column in columns)
            {
                if (row.Rows.Count > 0 && row.Rows[0][column] != DBNull.Value && row.Rows[0][column].ToString().Trim().Length > 0)
                {
                    values.Add(column + "=" + row.Rows[0][column].ToString().Trim());
                }
            }
            return string.Join(",", (string[])values.ToArray(typeof(string)));
        }

        private static bool IsName(string name)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(name ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>The process plan of an order (by code): process guid, code, name and the order; null when it has none.</summary>
        public DataRow QueryOrderProcess(string cordercode)
        {
            DataTable table = Query("select top 1 processguid, cprocesscode, cprocessname, cordercode from ex_processplan where cordercode = @p0", cordercode);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        /// <summary>Whether one of the inventories is a model (configured to order).</summary>
        public bool HasModelInventory(string[] codes)
        {
            foreach (string code in codes)
            {
                if (Convert.ToInt32(Scalar("select count(*) from inventory where cinvcode = @p0 and isnull(binvmodel, 0) = 1", code)) > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>The values of an EX enum (id, value) in a language (0 simplified Chinese, 1 traditional Chinese, 2 English).</summary>
        public UFDataSet GetEnumData(int langId, string enumTable)
        {
            DataSet data = new DataSet("EnumData");
            Fill(data, "EnumData", "select id, value from ex_enum where cenumtype = @p0 and ilangid = @p1 order by id", enumTable, langId);
            return new UFDataSet(data);
        }
    }
}
