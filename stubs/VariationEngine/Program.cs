// Stand-in for the change-history engine (outside this program) that hosts the bill-type providers of
// part 123. It does the engine's part for one bill: signs in through the sign-in stand-in (settings in
// VariationEngine.exe.config), creates the provider by its class name (BO and MOM register their
// tracked tables and fields then), reads two versions of the bill's history rows (DataSet XML files,
// tables named as the tracked tables), shows per display category the rows added, deleted and the
// comparable fields changed (matched by the key field), saves the second version's changed rows
// through the provider's <Prefix>HistorySaver and hands their variation logs (Id, newest first) to its
// <Prefix>AfterAnalysis. Everything runs on the signed-in account database.
// Usage: VariationEngine <provider class> <version 1 file> <version 2 file>
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Selsaro.U8.Framework.VMG;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.Framework.Login.UI;

namespace VariationEngine
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: VariationEngine <provider class> <version 1 file> <version 2 file>");
                return 2;
            }
            clsLogin login = new clsLogin();
            if (!login.login("MO"))
            {
                Console.Error.WriteLine("sign-in failed: " + login.ErrDescript);
                return 1;
            }
            SqlConnectionStringBuilder account = new SqlConnectionStringBuilder(ConnectionCourier.ConnectionString);
            Console.WriteLine("signed in; account database " + account.InitialCatalog + " on " + account.DataSource);
            Type type = Type.GetType(args[0] + ", SelsaRo.U8.Variation.History", true);
            DataSet before = new DataSet(), after = new DataSet();
            before.ReadXml(args[1]);
            after.ReadXml(args[2]);
            try
            {
                DBVariationBillType bill = (DBVariationBillType)Activator.CreateInstance(type);
                DataTable log = new DataTable("variationlog");
                log.Columns.Add("Id", typeof(int));
                using (SqlConnection connection = new SqlConnection(ConnectionCourier.ConnectionString))
                {
                    connection.Open();
                    SQLHistorySaver saver = (SQLHistorySaver)Create(type, "HistorySaver") ?? new SQLHistorySaver();
                    saver.Connection = connection;
                    foreach (IVariationDisplayCategory category in bill.DisplayCategories)
                    {
                        Console.WriteLine("== " + category.Caption + " (" + category.Table.TableName + ")");
                        DataTable changed = Compare(category.Table, before.Tables[category.Table.TableName], after.Tables[category.Table.TableName]);
                        foreach (DataRow row in changed.Rows)
                        {
                            int id = Convert.ToInt32(row["VariationLogId"]);
                            if (log.Select("Id = " + id).Length == 0) log.Rows.Add(id);
                        }
                        Console.WriteLine(saver.Save(changed) + " history rows saved");
                    }
                    SQLAfterAnalysis analysis = (SQLAfterAnalysis)Create(type, "AfterAnalysis");
                    if (analysis != null)
                    {
                        analysis.Connection = connection;
                        analysis.BillProcess(new DataView(log, "", "Id desc", DataViewRowState.CurrentRows));
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                Exception inner = e.InnerException ?? e;
                Console.WriteLine("change history failed: " + inner.GetType().FullName + ": " + inner.Message);
                return 1;
            }
        }

        /// <summary>The provider's class of the given kind (BOVariationBillType: BOHistorySaver); null when it has none.</summary>
        private static object Create(Type billType, string kind)
        {
            Type type = billType.Assembly.GetType(billType.FullName.Replace("VariationBillType", kind));
            return type == null ? null : Activator.CreateInstance(type);
        }

        /// <summary>Prints the differences of one table; the rows of version 2 that were added or changed.</summary>
        private static DataTable Compare(IVariationBillTable table, DataTable v1, DataTable v2)
        {
            DataTable changed = v2 == null ? new DataTable(table.TableName) : v2.Clone();
            if (v2 == null) return changed;
            string key = null;
            foreach (VariationBillField field in table.Fields) if (field.IsKey) key = field.FieldName;
            Hashtable old = new Hashtable();
            if (v1 != null) foreach (DataRow row in v1.Rows) old[Convert.ToString(row[key])] = row;
            foreach (DataRow row in v2.Rows)
            {
                string id = Convert.ToString(row[key]);
                DataRow was = (DataRow)old[id];
                old.Remove(id);
                bool differs = was == null;
                if (was == null) Console.WriteLine(key + "=" + id + ": added");
                else
                {
                    foreach (VariationBillField field in table.Fields)
                    {
                        if (!field.Comparable || !v2.Columns.Contains(field.FieldName)) continue;
                        string a = Convert.ToString(was[field.FieldName]), b = Convert.ToString(row[field.FieldName]);
                        if (a == b) continue;
                        Console.WriteLine(key + "=" + id + ": " + field.FieldName + " " + a + " -> " + b);
                        differs = true;
                    }
                }
                if (differs) changed.ImportRow(row);
            }
            foreach (string id in old.Keys) Console.WriteLine(key + "=" + id + ": deleted");
            return changed;
        }
    }
}
