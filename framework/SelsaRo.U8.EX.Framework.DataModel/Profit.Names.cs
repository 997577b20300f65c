/*
 * Gives ProfitMain, LocalProfit and ForeignProfit a DefaultTableName and a nested Const class of
 * column-name strings, so other code can name these tables and columns without repeating literals.
 * Each DefaultTableName equals the name that table's NewTable gives its DataTable, which is also
 * the name Profit uses to find the table.
 */
namespace SelsaRo.U8.EX.Framework.DataModel
{
    public partial class ProfitMain
    {
        /// <summary>
        /// Because this is a const, the value is copied into every assembly that reads it, so a
        /// change only reaches those assemblies when they are rebuilt.
        /// </summary>
        public const string DefaultTableName = "ProfitMain";

        /// <summary>The columns of ProfitMain the profit calculation reacts to.</summary>
        public sealed class Const
        {
            public const string cexpcname = "cexpcname";
            public const string factualdrawback = "factualdrawback";
            public const string fcargocost = "fcargocost";
            public const string fcharge = "fcharge";
            public const string fdrawback = "fdrawback";
            public const string fforeigncharge = "fforeigncharge";
            public const string fnatactualdrawback = "fnatactualdrawback";
            public const string fnatcargocost = "fnatcargocost";
            public const string fnatdrawback = "fnatdrawback";
            public const string fsaleincome = "fsaleincome";
        }
    }

    public partial class LocalProfit
    {
        public const string DefaultTableName = "LocalProfit";

        /// <summary>The columns of LocalProfit the profit calculation reacts to.</summary>
        public sealed class Const
        {
            /// <summary>
            /// cexpccode and cexpcode also appear in ForeignProfit.Const with the same strings, and
            /// each equals the column of that name in its table's NewTable.
            /// </summary>
            public const string cexpccode = "cexpccode";
            public const string cexpcode = "cexpcode";
            public const string fnatmoney = "fnatmoney";
        }
    }

    public partial class ForeignProfit
    {
        public const string DefaultTableName = "ForeignProfit";

        /// <summary>The columns of ForeignProfit the profit calculation reacts to.</summary>
        public sealed class Const
        {
            public const string cexch_code = "cexch_code";
            public const string cexpccode = "cexpccode";
            public const string cexpcode = "cexpcode";
            public const string fexchrate = "fexchrate";
            public const string fmoney = "fmoney";
        }
    }
}
