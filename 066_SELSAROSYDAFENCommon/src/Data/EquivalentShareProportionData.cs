/*
 * Builds a one-table dataset that pairs a firm with another firm and a share proportion between
 * them, with codes and names as strings and the proportion as decimal. The table is created empty
 * in the only constructor, so every instance starts with it.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    [DesignerCategory("Code")]
    public class EquivalentShareProportionData : DataBase
    {
        public const string EQUIVALENTSHAREPROPORTION_TABLENAME = "RESTable";
        public const string SELFFIRMCODE = "SelfFirmCode";
        public const string OTHERFIRMCODE = "OtherFirmCode";
        public const string SELFFIRMNAME = "SelfFirmName";
        public const string OTHERFIRMNAME = "OtherFirmName";
        public const string SHAREPROPORTION = "ShareProportion";

        public EquivalentShareProportionData()
        {
            BuildTable();
        }

        private void BuildTable()
        {
            DataTable theTable = new DataTable(EQUIVALENTSHAREPROPORTION_TABLENAME);
            theTable.Columns.Add(SELFFIRMCODE, typeof(string));
            theTable.Columns.Add(OTHERFIRMCODE, typeof(string));
            theTable.Columns.Add(SELFFIRMNAME, typeof(string));
            theTable.Columns.Add(OTHERFIRMNAME, typeof(string));
            // Decimal storage keeps proportions such as 0.35 exact rather than binary-rounded.
            theTable.Columns.Add(SHAREPROPORTION, typeof(decimal));

            this.Tables.Add(theTable);
        }
    }
}
