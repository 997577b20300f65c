/*
 * Holds imported forecast versions in a single ForecastVS table built on DTFDataTable. None of its
 * four specs has ":int", so Version, Description, MpsFlag and DefVersionFlag are all string
 * columns. ForecastVSRow wraps them with typed properties whose string casts throw on DBNull.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported forecast versions, one ForecastVS row each.
    /// </summary>
    public class ForecastVSesDS : DataSet
    {
        public ForecastVSesDS()
        {
            DataSetName = "ForecastVSesDS";
            Tables.Add(new ForecastVSDataTable());
        }

        public ForecastVSDataTable ForecastVS
        {
            get { return (ForecastVSDataTable)Tables["ForecastVS"]; }
        }

        public class ForecastVSDataTable : DTFDataTable<ForecastVSRow>
        {
            public ForecastVSDataTable()
                : base("ForecastVS", "Version", "Description", "MpsFlag", "DefVersionFlag")
            {
            }
        }

        public class ForecastVSRow : DataRow
        {
            /// <summary>
            /// DTFDataTable reaches this internal constructor through reflection; its
            /// DataRowBuilder parameter must stay.
            /// </summary>
            internal ForecastVSRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string Version
            {
                get { return (string)this["Version"]; }
                set { this["Version"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public string MpsFlag
            {
                get { return (string)this["MpsFlag"]; }
                set { this["MpsFlag"] = value; }
            }

            public string DefVersionFlag
            {
                get { return (string)this["DefVersionFlag"]; }
                set { this["DefVersionFlag"] = value; }
            }

            /// <summary>
            /// Only DefVersionFlag has a null check here, so call it before reading DefVersionFlag;
            /// the other three getters expect a value.
            /// </summary>
            public bool IsDefVersionFlagNull()
            {
                return IsNull("DefVersionFlag");
            }
        }
    }
}
