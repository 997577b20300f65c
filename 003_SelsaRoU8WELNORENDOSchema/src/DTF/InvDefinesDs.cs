// The user-defined items of inventories that DACDTF reads to filter shop-made recipes: table
// Defines {InvCode (key), Define1..Define10}, plainest typed form.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.DTF
{
    /// <summary>
    /// Holds a single string table, Defines, keyed by InvCode, with ten free-text columns named
    /// Define1 to Define10, and looks rows up by that key. The table is created in the field
    /// initializer and added to the set in the constructor, so Defines and Tables["Defines"] are
    /// the same object. Rows have no typed accessors, so values are read by column name.
    /// </summary>
    [Serializable]
    public class InvDefinesDs : DataSet
    {
        private readonly DefinesDataTable __defines = new DefinesDataTable();

        public InvDefinesDs()
        {
            DataSetName = "InvDefinesDs";
            Tables.Add(__defines);
        }

        public DefinesDataTable Defines
        {
            get { return __defines; }
        }

        [Serializable]
        public class DefinesDataTable : DataTable
        {
            public DefinesDataTable()
                : base("Defines")
            {
                Columns.Add("InvCode", typeof(string));
                for (int i = 1; i <= 10; i++)
                {
                    Columns.Add("Define" + i, typeof(string));
                }
                // Making InvCode the key also makes it unique and non-null, so adding a second row
                // with the same code throws ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["InvCode"] };
            }

            public DefinesRow FindByInvCode(string invCode)
            {
                // Returns null when no row has that code.
                return (DefinesRow)Rows.Find(invCode);
            }

            protected override Type GetRowType()
            {
                return typeof(DefinesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DefinesRow(builder);
            }
        }

        public class DefinesRow : DataRow
        {
            internal DefinesRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }
    }
}
