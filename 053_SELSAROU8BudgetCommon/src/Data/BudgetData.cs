/*
 * Builds a DataSet holding one budget table whose column names are the public constants below. The
 * constructor creates the table at once, so a new instance can take rows or be filled without
 * further setup. Each row has nine string key columns (item, target, three key/code pairs,
 * version) followed by twelve decimal period amounts. Because the constants match the column names
 * exactly, indexing rows by them keeps callers in step with the schema.
 */
namespace SELSARO.U8.Budget.Common.Data
{
    using System;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Serializable marks the class for runtime serialization; DesignerCategory("Code") makes
    /// Visual Studio open the class in code view instead of the component designer.
    /// </summary>
    [Serializable, DesignerCategory("Code")]
    public class BudgetData : DataSet
    {
        /// <summary>
        /// Name of the only table in this set, so Tables[TABLEAUTH_TABLE] finds it; changing the
        /// value renames the table.
        /// </summary>
        public const string TABLEAUTH_TABLE = "BG_FormBgDatas";
        public const string ItemCode_Field = "cItemCode";
        public const string TargetCode_Field = "cTargetCode";
        public const string CaliberKey1_Field = "cCaliberKey1";
        public const string CaliberCode1_Field = "cCaliberCode1";
        public const string CaliberKey2_Field = "cCaliberKey2";
        public const string CaliberCode2_Field = "cCaliberCode2";
        public const string CaliberKey3_Field = "cCaliberKey3";
        public const string CaliberCode3_Field = "cCaliberCode3";
        public const string VersionCode_Field = "cVersionCode";
        /// <summary>
        /// The twelve period columns are added in numeric order after the nine key columns, so
        /// fPeriod1 has ordinal 9 and fPeriod12 has ordinal 20.
        /// </summary>
        public const string fPeriod1_Field = "fPeriod1";
        public const string fPeriod2_Field = "fPeriod2";
        public const string fPeriod3_Field = "fPeriod3";
        public const string fPeriod4_Field = "fPeriod4";
        public const string fPeriod5_Field = "fPeriod5";
        public const string fPeriod6_Field = "fPeriod6";
        public const string fPeriod7_Field = "fPeriod7";
        public const string fPeriod8_Field = "fPeriod8";
        public const string fPeriod9_Field = "fPeriod9";
        public const string fPeriod10_Field = "fPeriod10";
        public const string fPeriod11_Field = "fPeriod11";
        public const string fPeriod12_Field = "fPeriod12";
        
        public BudgetData()
        {
            this.BuildDataTables();
        }

        private void BuildDataTables()
        {
            // All columns are added before the table joins the set, and the order of the Add calls
            // fixes each column's ordinal for callers that read by index.
            DataTable table = new DataTable(TABLEAUTH_TABLE);
            DataColumnCollection columns = table.Columns;
            columns.Add(ItemCode_Field, typeof(string));
            columns.Add(TargetCode_Field, typeof(string));
            columns.Add(CaliberKey1_Field, typeof(string));
            columns.Add(CaliberCode1_Field, typeof(string));
            columns.Add(CaliberKey2_Field, typeof(string));
            columns.Add(CaliberCode2_Field, typeof(string));
            columns.Add(CaliberKey3_Field, typeof(string));
            columns.Add(CaliberCode3_Field, typeof(string));
            columns.Add(VersionCode_Field, typeof(string));
            // Period amounts are typed decimal, so values assigned to these columns are converted
            // to decimal by the DataColumn rather than stored as given.
            columns.Add(fPeriod1_Field, typeof(decimal));
            columns.Add(fPeriod2_Field, typeof(decimal));
            columns.Add(fPeriod3_Field, typeof(decimal));
            columns.Add(fPeriod4_Field, typeof(decimal));
            columns.Add(fPeriod5_Field, typeof(decimal));
            columns.Add(fPeriod6_Field, typeof(decimal));
            columns.Add(fPeriod7_Field, typeof(decimal));
            columns.Add(fPeriod8_Field, typeof(decimal));
            columns.Add(fPeriod9_Field, typeof(decimal));
            columns.Add(fPeriod10_Field, typeof(decimal));
            columns.Add(fPeriod11_Field, typeof(decimal));
            columns.Add(fPeriod12_Field, typeof(decimal));
            this.Tables.Add(table);
        }
    }
}
