/*
 * Looks up records of the account's common archives through a name-keyed table of table name, code
 * column and default condition. GetArchive and GetDefault resolve the name through Archive, fill a
 * DataSet named after the archive and wrap it in a UFDataSet. GetExchDefault finds a currency's
 * rate for a date's year and period. CheckBasPartExist counts base parts matching an inventory and
 * its ten free items.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist.CommonArchives
{
    /// <summary>
    /// The common archives of the account (customers, inventories, departments, ...): a record by its
    /// code (or a list of codes "a,b"), within the user's permission condition (authString, "" for
    /// none), and an archive's default record.
    /// </summary>
    public class CommonArchivePersist : PersistBase, ICommonArchivesPersist
    {
        /// <summary>
        /// Keys compare ordinal-ignoring-case, so "Customer" and "customer" find the same entry;
        /// the static constructor fills it once.
        /// </summary>
        private static readonly Hashtable archives = new Hashtable(StringComparer.OrdinalIgnoreCase);

        static CommonArchivePersist()
        {
            // archive name: table, code column, default condition
            archives["bank"] = new string[] { "Bank", "cBCode", "isnull(bBDefault, 0) = 1" };
            archives["company"] = new string[] { "UA_Account", "cAcc_Id", "1 = 1" };
            archives["computationunit"] = new string[] { "ComputationUnit", "cComunitCode", "isnull(bMainUnit, 0) = 1" };
            // The default condition "1 = 0" matches nothing, so GetDefault returns an empty table
            // for this and the other such archives.
            archives["customer"] = new string[] { "Customer", "cCusCode", "1 = 0" };
            archives["department"] = new string[] { "Department", "cDepCode", "1 = 0" };
            archives["foreigncurrency"] = new string[] { "foreigncurrency", "cexch_name", "isnull(iotherused, 0) = -1" };
            archives["inventory"] = new string[] { "Inventory", "cInvCode", "1 = 0" };
            archives["paycondition"] = new string[] { "PayCondition", "cPayCode", "1 = 0" };
            archives["person"] = new string[] { "Person", "cPersonCode", "1 = 0" };
            archives["saletype"] = new string[] { "SaleType", "cSTCode", "isnull(bDefault, 0) = 1" };
            archives["settlestyle"] = new string[] { "SettleStyle", "cSSCode", "1 = 0" };
            archives["shippingchoice"] = new string[] { "ShippingChoice", "cSCCode", "1 = 0" };
            archives["ua_user"] = new string[] { "UA_User", "cUser_Id", "1 = 0" };
            archives["vendor"] = new string[] { "Vendor", "cVenCode", "1 = 0" };
            archives["warehouse"] = new string[] { "Warehouse", "cWhCode", "1 = 0" };
        }

        public CommonArchivePersist(LoginService login)
            : base(login)
        {
        }

        private static string[] Archive(string name)
        {
            string[] archive = archives[name] as string[];
            if (archive == null)
            {
                // An unknown name throws ArgumentException before any query runs.
                throw new ArgumentException("no common archive " + name, "name");
            }
            return archive;
        }

        /// <summary>The records of the codes (one code, or "a,b") the user may see.</summary>
        public UFDataSet GetArchive(string archiveName, string authString, string codes)
        {
            string[] archive = Archive(archiveName);
            // Both the column and the list are wrapped in commas so only whole codes match.
            // Example: codes "A1,B2" finds A1 and B2, but not a record coded A. A null list
            // becomes empty text and matches no non-empty code.
            string sql = "select * from " + archive[0] + " where charindex(',' + " + archive[1] + " + ',', ',' + @p0 + ',') > 0";
            // The permission condition is appended as SQL text, and only when it is not blank.
            if (!string.IsNullOrEmpty(authString) && authString.Trim().Length > 0)
            {
                sql += " and " + authString;
            }
            DataSet data = new DataSet(archiveName);
            Fill(data, archiveName, sql, codes ?? string.Empty);
            return new UFDataSet(data);
        }

        /// <summary>The archive's default record (none for archives without one).</summary>
        public UFDataSet GetDefault(string archiveName)
        {
            string[] archive = Archive(archiveName);
            DataSet data = new DataSet(archiveName);
            // top 1 has no order by, so when several records meet the default condition, which one
            // comes back is left to the database.
            Fill(data, archiveName, "select top 1 * from " + archive[0] + " where " + archive[2]);
            return new UFDataSet(data);
        }

        /// <summary>The exchange rate of a currency for a date: the rate of the date's period.</summary>
        public UFDataSet GetExchDefault(string ccode, DateTime ddate)
        {
            DataSet data = new DataSet("exch");
            // The latest period up to the date's month wins. Example: a date in month 5 with rates
            // for periods 2 and 4 gives period 4's rate. A year with no rate up to that month
            // gives an empty table.
            Fill(data, "exch", "select top 1 * from exch where cexch_name = @p0 and iYear = @p1 and iperiod <= @p2 order by iperiod desc", ccode, ddate.Year, ddate.Month);
            return new UFDataSet(data);
        }

        /// <summary>Whether the inventory has a base part for the configured free items.</summary>
        public bool CheckBasPartExist(string cinvcode, string free1, string free2, string free3, string free4, string free5,
            string free6, string free7, string free8, string free9, string free10)
        {
            // Nulls on both sides become empty text, so a free item left null in bas_part matches
            // one passed as null or "".
            return Convert.ToInt32(Scalar("select count(*) from bas_part where InvCode = @p0 and isnull(Free1, '') = @p1 and isnull(Free2, '') = @p2"
                + " and isnull(Free3, '') = @p3 and isnull(Free4, '') = @p4 and isnull(Free5, '') = @p5 and isnull(Free6, '') = @p6"
                + " and isnull(Free7, '') = @p7 and isnull(Free8, '') = @p8 and isnull(Free9, '') = @p9 and isnull(Free10, '') = @p10",
                cinvcode, free1 ?? "", free2 ?? "", free3 ?? "", free4 ?? "", free5 ?? "", free6 ?? "", free7 ?? "", free8 ?? "", free9 ?? "", free10 ?? "")) > 0;
        }
    }
}
