/*
 * Holds work-hour notes in a DataSet of four tables: WorkhrNote, WorkhrNoteDetail, WorkhrNoteSum
 * and WorkhrNoteReason. The constructor adds them in that order. Each typed accessor finds its
 * table by name on every call and casts it, so a table under another name gives null. The sum and
 * reason tables are declared on DTFDataTable<TRow> with a list of column specs, and their internal
 * column accessors look columns up by name each time instead of caching them. A reason row matches
 * its sum row only by an equal WorkHrSumId value, because no DataRelation or constraint is set up
 * here.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The DataSet itself and the tables its rows name that no piece holds: WorkhrNote, WorkhrNoteDetail, WorkhrNoteSum, WorkhrNoteReason, named as the elements of the imported XML.
    /// </summary>
    public partial class WorkHrNoteDS : DataSet
    {
        public WorkHrNoteDS()
        {
            // The set name is fixed before any table is added, and XML written from the set uses
            // it as the root element name.
            DataSetName = "WorkHrNoteDS";
            // Tables[0] to Tables[3] follow this order of additions. The accessors below find
            // these tables by the keys WorkhrNote through WorkhrNoteReason, so each table's name
            // must equal its key or that accessor returns null.
            Tables.Add(new WorkhrNoteDataTable());
            Tables.Add(new WorkhrNoteDetailDataTable());
            Tables.Add(new WorkhrNoteSumDataTable());
            Tables.Add(new WorkhrNoteReasonDataTable());
        }

        /// <summary>
        /// The table is not cached, so each call searches Tables. DataTableCollection returns null
        /// for an unknown name and the cast lets null through, so a missing table gives null rather
        /// than an exception. A table with this name but of another class throws
        /// InvalidCastException.
        /// </summary>
        public WorkhrNoteDataTable WorkhrNote
        {
            get { return (WorkhrNoteDataTable)Tables["WorkhrNote"]; }
        }

        public WorkhrNoteDetailDataTable WorkhrNoteDetail
        {
            get { return (WorkhrNoteDetailDataTable)Tables["WorkhrNoteDetail"]; }
        }

        /// <summary>
        /// The key here is the same name that the WorkhrNoteSumDataTable constructor passes to its
        /// base, so renaming one without the other makes this accessor return null.
        /// </summary>
        public WorkhrNoteSumDataTable WorkhrNoteSum
        {
            get { return (WorkhrNoteSumDataTable)Tables["WorkhrNoteSum"]; }
        }

        public WorkhrNoteReasonDataTable WorkhrNoteReason
        {
            get { return (WorkhrNoteReasonDataTable)Tables["WorkhrNoteReason"]; }
        }

        public partial class WorkhrNoteSumDataTable : DTFDataTable<WorkhrNoteSumRow>
        {
            /// <summary>
            /// Passes the table name and the column specs to DTFDataTable. Only WorkHrSumId and
            /// WorkHrId carry the ':int' suffix, and every other spec, Define_22 through Define_37
            /// included, has none. The order of this list is the only place the column order is
            /// stated.
            /// </summary>
            public WorkhrNoteSumDataTable()
                : base("WorkhrNoteSum",
                    "WorkHrSumId:int", "WorkHrId:int", "SortSeq", "OpSeq", "AuxUnitCode", "ChangeRate", "PerWorkHr", "QualifiedQty", "ScrapQty", "RefusedQty", "WorkHr", "Remark", "Define_22", "Define_23", "Define_24", "Define_25", "Define_26", "Define_27", "Define_28", "Define_29", "Define_30", "Define_31", "Define_32", "Define_33", "Define_34", "Define_35", "Define_36", "Define_37")
            {
            }

            /// <summary>
            /// Each column accessor searches Columns by name on every call and returns null when
            /// the spec list above lacks that name. When renaming a column, change the string key
            /// and the spec together.
            /// </summary>
            internal DataColumn WorkHrSumIdColumn
            {
                get { return Columns["WorkHrSumId"]; }
            }

            /// <summary>
            /// No relation is declared for WorkHrId, so nothing in this set checks its value
            /// against another table.
            /// </summary>
            internal DataColumn WorkHrIdColumn
            {
                get { return Columns["WorkHrId"]; }
            }

            internal DataColumn SortSeqColumn
            {
                get { return Columns["SortSeq"]; }
            }

            internal DataColumn OpSeqColumn
            {
                get { return Columns["OpSeq"]; }
            }

            internal DataColumn AuxUnitCodeColumn
            {
                get { return Columns["AuxUnitCode"]; }
            }

            internal DataColumn ChangeRateColumn
            {
                get { return Columns["ChangeRate"]; }
            }

            internal DataColumn PerWorkHrColumn
            {
                get { return Columns["PerWorkHr"]; }
            }

            internal DataColumn QualifiedQtyColumn
            {
                get { return Columns["QualifiedQty"]; }
            }

            internal DataColumn ScrapQtyColumn
            {
                get { return Columns["ScrapQty"]; }
            }

            internal DataColumn RefusedQtyColumn
            {
                get { return Columns["RefusedQty"]; }
            }

            internal DataColumn WorkHrColumn
            {
                get { return Columns["WorkHr"]; }
            }

            internal DataColumn RemarkColumn
            {
                get { return Columns["Remark"]; }
            }

            /// <summary>
            /// Define_22 to Define_37 are sixteen columns (22 through 37 inclusive). The reason
            /// table repeats them under the same names, so code that copies them between the two
            /// tables can match by name.
            /// </summary>
            internal DataColumn Define_22Column
            {
                get { return Columns["Define_22"]; }
            }

            internal DataColumn Define_23Column
            {
                get { return Columns["Define_23"]; }
            }

            internal DataColumn Define_24Column
            {
                get { return Columns["Define_24"]; }
            }

            internal DataColumn Define_25Column
            {
                get { return Columns["Define_25"]; }
            }

            internal DataColumn Define_26Column
            {
                get { return Columns["Define_26"]; }
            }

            internal DataColumn Define_27Column
            {
                get { return Columns["Define_27"]; }
            }

            internal DataColumn Define_28Column
            {
                get { return Columns["Define_28"]; }
            }

            internal DataColumn Define_29Column
            {
                get { return Columns["Define_29"]; }
            }

            internal DataColumn Define_30Column
            {
                get { return Columns["Define_30"]; }
            }

            internal DataColumn Define_31Column
            {
                get { return Columns["Define_31"]; }
            }

            internal DataColumn Define_32Column
            {
                get { return Columns["Define_32"]; }
            }

            internal DataColumn Define_33Column
            {
                get { return Columns["Define_33"]; }
            }

            internal DataColumn Define_34Column
            {
                get { return Columns["Define_34"]; }
            }

            internal DataColumn Define_35Column
            {
                get { return Columns["Define_35"]; }
            }

            internal DataColumn Define_36Column
            {
                get { return Columns["Define_36"]; }
            }

            internal DataColumn Define_37Column
            {
                get { return Columns["Define_37"]; }
            }
        }

        public partial class WorkhrNoteReasonDataTable : DTFDataTable<WorkhrNoteReasonRow>
        {
            /// <summary>
            /// WorkHrReasonDId and WorkHrSumId are the only specs with ':int'. After SortSeq the
            /// list repeats the sum table's quantity columns, WorkHr and Define_22 to Define_37,
            /// but it has ReasonCode where the sum table has OpSeq, AuxUnitCode, ChangeRate,
            /// PerWorkHr and Remark.
            /// </summary>
            public WorkhrNoteReasonDataTable()
                : base("WorkhrNoteReason",
                    "WorkHrReasonDId:int", "WorkHrSumId:int", "SortSeq", "QualifiedQty", "ScrapQty", "RefusedQty", "WorkHr", "ReasonCode", "Define_22", "Define_23", "Define_24", "Define_25", "Define_26", "Define_27", "Define_28", "Define_29", "Define_30", "Define_31", "Define_32", "Define_33", "Define_34", "Define_35", "Define_36", "Define_37")
            {
            }

            internal DataColumn WorkHrReasonDIdColumn
            {
                get { return Columns["WorkHrReasonDId"]; }
            }

            /// <summary>
            /// This column has the same name as a sum-table column. The set declares no
            /// DataRelation, so pairing reason rows with sum rows means comparing these values
            /// directly.
            /// </summary>
            internal DataColumn WorkHrSumIdColumn
            {
                get { return Columns["WorkHrSumId"]; }
            }

            internal DataColumn SortSeqColumn
            {
                get { return Columns["SortSeq"]; }
            }

            internal DataColumn QualifiedQtyColumn
            {
                get { return Columns["QualifiedQty"]; }
            }

            internal DataColumn ScrapQtyColumn
            {
                get { return Columns["ScrapQty"]; }
            }

            internal DataColumn RefusedQtyColumn
            {
                get { return Columns["RefusedQty"]; }
            }

            internal DataColumn WorkHrColumn
            {
                get { return Columns["WorkHr"]; }
            }

            /// <summary>
            /// ReasonCode and WorkHrReasonDId are the only specs this table has that the sum table
            /// lacks.
            /// </summary>
            internal DataColumn ReasonCodeColumn
            {
                get { return Columns["ReasonCode"]; }
            }

            internal DataColumn Define_22Column
            {
                get { return Columns["Define_22"]; }
            }

            internal DataColumn Define_23Column
            {
                get { return Columns["Define_23"]; }
            }

            internal DataColumn Define_24Column
            {
                get { return Columns["Define_24"]; }
            }

            internal DataColumn Define_25Column
            {
                get { return Columns["Define_25"]; }
            }

            internal DataColumn Define_26Column
            {
                get { return Columns["Define_26"]; }
            }

            internal DataColumn Define_27Column
            {
                get { return Columns["Define_27"]; }
            }

            internal DataColumn Define_28Column
            {
                get { return Columns["Define_28"]; }
            }

            internal DataColumn Define_29Column
            {
                get { return Columns["Define_29"]; }
            }

            internal DataColumn Define_30Column
            {
                get { return Columns["Define_30"]; }
            }

            internal DataColumn Define_31Column
            {
                get { return Columns["Define_31"]; }
            }

            internal DataColumn Define_32Column
            {
                get { return Columns["Define_32"]; }
            }

            internal DataColumn Define_33Column
            {
                get { return Columns["Define_33"]; }
            }

            internal DataColumn Define_34Column
            {
                get { return Columns["Define_34"]; }
            }

            internal DataColumn Define_35Column
            {
                get { return Columns["Define_35"]; }
            }

            internal DataColumn Define_36Column
            {
                get { return Columns["Define_36"]; }
            }

            internal DataColumn Define_37Column
            {
                get { return Columns["Define_37"]; }
            }
        }

        public partial class WorkhrNoteDataTable
        {
            /// <summary>
            /// Returning the Rows enumerator lets foreach walk the WorkhrNote table directly, in
            /// row order. Items come back typed as object, and because the method is virtual a
            /// subclass can supply another enumerator.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }
        }
    }
}
