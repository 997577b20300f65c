// DataSets of this namespace that other parts name and 003 does not ship: plainest form, typed
// tables are added where a job reads them.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.BAS
{
    [Serializable]
    public partial class PartDs : DataSet
    {
    }

    [Serializable]
    public partial class InventoryDs : DataSet
    {
    }

    [Serializable]
    public partial class MetricDs : DataSet
    {
    }

    [Serializable]
    public partial class BomDs : DataSet
    {
    }

    /// <summary>User-defined item values: table UserDefines {Id, Value, Alias}.</summary>
    [Serializable]
    public partial class UserDefineDs : DataSet
    {
        /// <summary>
        /// Set by both constructors and returned by UserDefines, so the table is not looked up by
        /// name on each use.
        /// </summary>
        private UserDefinesDataTable __userDefines;

        public UserDefineDs()
        {
            __userDefines = new UserDefinesDataTable();
            // A new set always holds an empty UserDefines table.
            Tables.Add(__userDefines);
        }

        protected UserDefineDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // If the base restored no tables, the typed table is created first, so
            // GetSerializationData fills it rather than a plain one. Otherwise the existing table
            // is taken by name, and one of another type would make the cast throw.
            if (Tables.Count == 0)
            {
                __userDefines = new UserDefinesDataTable();
                Tables.Add(__userDefines);
                GetSerializationData(info, context);
            }
            else
            {
                __userDefines = (UserDefinesDataTable)Tables["UserDefines"];
            }
        }

        public UserDefinesDataTable UserDefines
        {
            get { return __userDefines; }
        }

        [Serializable]
        public class UserDefinesDataTable : DataTable
        {
            /// <summary>
            /// This name is what the deserializing constructor looks up.
            /// </summary>
            public UserDefinesDataTable()
                : base("UserDefines")
            {
                Columns.Add("Id", typeof(string));
                Columns.Add("Value", typeof(string));
                Columns.Add("Alias", typeof(string));
            }

            /// <summary>
            /// Columns come from the serialized data, not from the lines above.
            /// </summary>
            protected UserDefinesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Casts the row; an index outside Rows throws.
            /// </summary>
            public UserDefinesRow this[int index]
            {
                get { return (UserDefinesRow)Rows[index]; }
            }

            /// <summary>
            /// Together with NewRowFromBuilder, makes new and loaded rows UserDefinesRow instances,
            /// which the indexer's cast relies on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(UserDefinesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserDefinesRow(builder);
            }
        }

        public class UserDefinesRow : DataRow
        {
            /// <summary>
            /// Internal, so rows are made only through the table's NewRowFromBuilder.
            /// </summary>
            internal UserDefinesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Only Value has a typed accessor; Id and Alias are read by column name.
            /// </summary>
            public string Value
            {
                // A DBNull value makes this cast throw, so a row without a value must not be read
                // through it.
                get { return (string)this["Value"]; }
                set { this["Value"] = value; }
            }
        }
    }

    [Serializable]
    public partial class RoutingDs : DataSet
    {
    }

    [Serializable]
    public partial class TrdSalesOrderDs : DataSet
    {
    }

    [Serializable]
    public partial class ResRefDs : DataSet
    {
    }

    [Serializable]
    public partial class QCheckProjectDs : DataSet
    {
    }

    [Serializable]
    public partial class PlanCodeRefDs : DataSet
    {
    }

    [Serializable]
    public partial class MachineDs : DataSet
    {
    }

    [Serializable]
    public partial class EcnApplyDetailDs : DataSet
    {
    }

    [Serializable]
    public partial class ATPRuleRefDs : DataSet
    {
    }

    [Serializable]
    public partial class WarehouseDs : DataSet
    {
    }

    [Serializable]
    public partial class UserDs : DataSet
    {
    }

    [Serializable]
    public partial class ScaleDs : DataSet
    {
    }

    [Serializable]
    public partial class ReasonRefDs : DataSet
    {
    }

    [Serializable]
    public partial class InvFreeDs : DataSet
    {
    }

    [Serializable]
    public partial class EmployeeDs : DataSet
    {
    }

    [Serializable]
    public partial class DigestRefDs : DataSet
    {
    }

    [Serializable]
    public partial class DepartmentDs : DataSet
    {
    }

    [Serializable]
    public partial class CruleRefDs : DataSet
    {
    }

    [Serializable]
    public partial class CodeRefDs : DataSet
    {
    }

}
