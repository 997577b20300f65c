// The version and identification columns of a routing head that the engineering change screens read.
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {

    public partial class PRoutingDs {

        public partial class ProutingRow {

            /// <summary>
            /// Reads the cell by column name and unboxes it. A null cell holds DBNull.Value, so the
            /// cast throws InvalidCastException; call IsNull("Version") first.
            /// </summary>
            public int Version {
                get { return (int)this["Version"]; }
                set { this["Version"] = value; }
            }

            /// <summary>
            /// The string getters below cast the same way and throw on a null cell. Each setter
            /// writes through the row indexer, so the table's column-change events run.
            /// </summary>
            public string VersionDesc {
                get { return (string)this["VersionDesc"]; }
                set { this["VersionDesc"] = value; }
            }

            public string IdentCode {
                get { return (string)this["IdentCode"]; }
                set { this["IdentCode"] = value; }
            }

            public string IdentDesc {
                get { return (string)this["IdentDesc"]; }
                set { this["IdentDesc"] = value; }
            }
        }
    }
}
