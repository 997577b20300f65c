/*
 * Gathers members of WorkhrNoteDataTable, WorkhrNoteRow and WorkhrNoteDetailDataTable. The table
 * keeps a private DataColumn field per column and public properties that hand those fields back,
 * with no lookup by name. It also keeps four row-event handler fields, a constructor, a Count
 * property and an indexer. Each WorkhrNoteRow caches its table as a WorkhrNoteDataTable and
 * reaches its cells through that table's column properties. So row access depends on the column
 * fields having been assigned by InitClass, which the table constructor runs between BeginInit and
 * EndInit. The detail table's overrides make DataTable create WorkhrNoteDetailRow instances.
 */
namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The members the pieces of WorkHrNoteDS use that none of them holds: column fields and properties,
    /// row events, constructors, and the table set-up where a piece lacks it.
    /// </summary>
    public partial class WorkHrNoteDS
    {
        public partial class WorkhrNoteDataTable
        {
            /// <summary>
            /// The column fields stay null until the table's set-up assigns them, and the
            /// properties return them as they are. Reading a column property before set-up gives
            /// null.
            /// </summary>
            private global::System.Data.DataColumn columnDefine_1;
            private global::System.Data.DataColumn columnDefine_10;
            private global::System.Data.DataColumn columnDefine_11;
            private global::System.Data.DataColumn columnDefine_12;
            private global::System.Data.DataColumn columnDefine_13;
            private global::System.Data.DataColumn columnDefine_14;
            private global::System.Data.DataColumn columnDefine_15;
            private global::System.Data.DataColumn columnDefine_16;
            private global::System.Data.DataColumn columnDefine_2;
            private global::System.Data.DataColumn columnDefine_3;
            private global::System.Data.DataColumn columnDefine_4;
            private global::System.Data.DataColumn columnDefine_5;
            private global::System.Data.DataColumn columnDefine_6;
            private global::System.Data.DataColumn columnDefine_7;
            private global::System.Data.DataColumn columnDefine_8;
            private global::System.Data.DataColumn columnDefine_9;
            private global::System.Data.DataColumn columnDocCode;
            private global::System.Data.DataColumn columnDocDate;
            private global::System.Data.DataColumn columnMoCode;
            private global::System.Data.DataColumn columnMoSeq;
            private global::System.Data.DataColumn columnReasonCode;
            private global::System.Data.DataColumn columnWorkHrId;

            /// <summary>
            /// One delegate field for each row-event stage the names give: changing, changed,
            /// deleting and deleted.
            /// </summary>
            private WorkhrNoteRowChangeEventHandler workhrNoteRowChangingHandler;

            private WorkhrNoteRowChangeEventHandler workhrNoteRowChangedHandler;

            private WorkhrNoteRowChangeEventHandler workhrNoteRowDeletingHandler;

            private WorkhrNoteRowChangeEventHandler workhrNoteRowDeletedHandler;
        }

        public partial class WorkhrNoteRow
        {
            private WorkhrNoteDataTable tableWorkhrNote;

            internal WorkhrNoteRow(global::System.Data.DataRowBuilder rb)
                : base(rb)
            {
                // base(rb) attaches the row to its table, so Table is already set here. Caching
                // the typed table once lets every property below reach the column fields without
                // recasting. A builder from a table of another type would make this cast throw
                // InvalidCastException.
                this.tableWorkhrNote = ((WorkhrNoteDataTable)(this.Table));
            }
        }

        public partial class WorkhrNoteDataTable
        {

            /// <summary>
            /// Each column property returns its stored DataColumn directly, unlike the name lookups
            /// of the other schema classes.
            /// </summary>
            public global::System.Data.DataColumn Define_1Column
            {
                get { return this.columnDefine_1; }
            }

            public global::System.Data.DataColumn Define_10Column
            {
                get { return this.columnDefine_10; }
            }

            public global::System.Data.DataColumn Define_11Column
            {
                get { return this.columnDefine_11; }
            }

            public global::System.Data.DataColumn Define_12Column
            {
                get { return this.columnDefine_12; }
            }

            public global::System.Data.DataColumn Define_13Column
            {
                get { return this.columnDefine_13; }
            }

            public global::System.Data.DataColumn Define_14Column
            {
                get { return this.columnDefine_14; }
            }

            public global::System.Data.DataColumn Define_15Column
            {
                get { return this.columnDefine_15; }
            }

            public global::System.Data.DataColumn Define_16Column
            {
                get { return this.columnDefine_16; }
            }

            public global::System.Data.DataColumn Define_2Column
            {
                get { return this.columnDefine_2; }
            }

            public global::System.Data.DataColumn Define_3Column
            {
                get { return this.columnDefine_3; }
            }

            public global::System.Data.DataColumn Define_4Column
            {
                get { return this.columnDefine_4; }
            }

            public global::System.Data.DataColumn Define_5Column
            {
                get { return this.columnDefine_5; }
            }

            public global::System.Data.DataColumn Define_6Column
            {
                get { return this.columnDefine_6; }
            }

            public global::System.Data.DataColumn Define_7Column
            {
                get { return this.columnDefine_7; }
            }

            public global::System.Data.DataColumn Define_8Column
            {
                get { return this.columnDefine_8; }
            }

            public global::System.Data.DataColumn Define_9Column
            {
                get { return this.columnDefine_9; }
            }

            public global::System.Data.DataColumn ReasonCodeColumn
            {
                get { return this.columnReasonCode; }
            }
        }

        public partial class WorkhrNoteDataTable
        {
            public WorkhrNoteDataTable()
            {
                // TableName is set before initialisation begins, so the table already has its name
                // while InitClass builds it.
                this.TableName = "WorkhrNote";
                // BeginInit and EndInit bracket InitClass, and DataTable defers parts of its
                // set-up until EndInit. InitClass must therefore run between the two calls.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public int Count
            {
                // DataRowCollection still holds rows marked Deleted until AcceptChanges, so this
                // count includes them.
                get { return this.Rows.Count; }
            }

            public WorkhrNoteRow this[int index]
            {
                // DataRowCollection throws IndexOutOfRangeException for an index outside 0 to
                // Count-1. The cast assumes every row in the table is a WorkhrNoteRow.
                get { return ((WorkhrNoteRow)(this.Rows[index])); }
            }
        }

        public partial class WorkhrNoteDetailDataTable
        {
            /// <summary>
            /// DataTable uses GetRowType and NewRowFromBuilder together when it creates rows. With
            /// both overrides, NewRow and loaded rows come out as WorkhrNoteDetailRow.
            /// </summary>
            protected override global::System.Type GetRowType()
            {
                return typeof(WorkhrNoteDetailRow);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new WorkhrNoteDetailRow(builder);
            }
        }

        public partial class WorkhrNoteRow
        {
            public int WorkHrId
            {
                // The indexer takes the cached DataColumn rather than a name. The int unboxing
                // throws InvalidCastException on DBNull or on any non-int value.
                get { return ((int)(this[this.tableWorkhrNote.WorkHrIdColumn])); }
                set { this[this.tableWorkhrNote.WorkHrIdColumn] = value; }
            }

            public string DocCode
            {
                get { return ((string)(this[this.tableWorkhrNote.DocCodeColumn])); }
                set { this[this.tableWorkhrNote.DocCodeColumn] = value; }
            }

            public string DocDate
            {
                // DocDate is typed and cast as a string here, not a DateTime, so any date parsing
                // falls to the caller.
                get { return ((string)(this[this.tableWorkhrNote.DocDateColumn])); }
                set { this[this.tableWorkhrNote.DocDateColumn] = value; }
            }

            public string MoCode
            {
                get { return ((string)(this[this.tableWorkhrNote.MoCodeColumn])); }
                set { this[this.tableWorkhrNote.MoCodeColumn] = value; }
            }

            /// <summary>
            /// MoSeq is read as a string too. Casting DBNull.Value to string throws
            /// InvalidCastException, as it does for every string property here.
            /// </summary>
            public string MoSeq
            {
                get { return ((string)(this[this.tableWorkhrNote.MoSeqColumn])); }
                set { this[this.tableWorkhrNote.MoSeqColumn] = value; }
            }

            public string ReasonCode
            {
                get { return ((string)(this[this.tableWorkhrNote.ReasonCodeColumn])); }
                set { this[this.tableWorkhrNote.ReasonCodeColumn] = value; }
            }

        }

        public partial class WorkhrNoteDataTable
        {

            /// <summary>
            /// These five properties cover the columns not exposed in the earlier block. Together
            /// the two blocks expose every column field declared above except none, so each field
            /// has one public property.
            /// </summary>
            public global::System.Data.DataColumn DocCodeColumn
            {
                get { return this.columnDocCode; }
            }

            public global::System.Data.DataColumn DocDateColumn
            {
                get { return this.columnDocDate; }
            }

            public global::System.Data.DataColumn MoCodeColumn
            {
                get { return this.columnMoCode; }
            }

            public global::System.Data.DataColumn MoSeqColumn
            {
                get { return this.columnMoSeq; }
            }

            public global::System.Data.DataColumn WorkHrIdColumn
            {
                get { return this.columnWorkHrId; }
            }
        }
    }
}
