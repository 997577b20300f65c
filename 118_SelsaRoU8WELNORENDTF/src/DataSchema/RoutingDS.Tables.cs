/*
 * Builds the routing DataSet and declares three of its table classes: RoutingInsp, Version and
 * Part. The constructor adds five tables in a fixed order, and a typed property on the DataSet
 * fetches each one by name. Each table class hands its table name and column list to the
 * DTFDataTable base. It then exposes internal DataColumn accessors that look the column up by name
 * again on every call. Because both layers resolve by name at run time, a name passed to a base
 * constructor must match the string in its getter exactly, or the getter quietly returns null.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The DataSet itself and the tables its rows name that no piece holds: RoutingDetail, RoutingRes, RoutingInsp, Version, Part, named as the elements of the imported XML.
    /// </summary>
    public partial class RoutingDS : DataSet
    {
        /// <summary>
        /// Adds the five tables in the order RoutingDetail, RoutingRes, RoutingInsp, Version, Part,
        /// which is their index order in Tables. The properties below look tables up by name, not
        /// by position.
        /// </summary>
        public RoutingDS()
        {
            // DataSetName is the root element name the DataSet uses when it writes or reads itself
            // as XML.
            DataSetName = "RoutingDS";
            Tables.Add(new RoutingDetailDataTable());
            Tables.Add(new RoutingResDataTable());
            Tables.Add(new RoutingInspDataTable());
            Tables.Add(new VersionDataTable());
            Tables.Add(new PartDataTable());
        }

        /// <summary>
        /// DataTableCollection's string indexer returns null when no table has the name. The cast
        /// of null succeeds, so a missing table reaches the caller as null rather than as an
        /// exception. A table of another type stored under this name would fail the cast with
        /// InvalidCastException.
        /// </summary>
        public RoutingDetailDataTable RoutingDetail
        {
            get { return (RoutingDetailDataTable)Tables["RoutingDetail"]; }
        }

        public RoutingResDataTable RoutingRes
        {
            get { return (RoutingResDataTable)Tables["RoutingRes"]; }
        }

        public RoutingInspDataTable RoutingInsp
        {
            get { return (RoutingInspDataTable)Tables["RoutingInsp"]; }
        }

        public VersionDataTable Version
        {
            get { return (VersionDataTable)Tables["Version"]; }
        }

        public PartDataTable Part
        {
            get { return (PartDataTable)Tables["Part"]; }
        }

        public partial class RoutingInspDataTable : DTFDataTable<RoutingInspRow>
        {
            /// <summary>
            /// All thirteen columns are given as bare names, without the ':int' suffix that
            /// PartDataTable puts on PRoutingId. Each of the thirteen has a matching accessor
            /// below.
            /// </summary>
            public RoutingInspDataTable()
                : base("RoutingInsp",
                    "PRoutinginspId", "QTMethod", "DtMethod", "DtRate", "DtNum", "DtStyle", "DtUnit", "QtLevel", "ProjectCode", "AqlVal", "OpTransType", "CruleCode", "ItestRule")
            {
            }

            /// <summary>
            /// Each accessor below resolves its column on every call through DataColumnCollection's
            /// string indexer. That indexer yields null, not an exception, when no column has the
            /// name, so a column renamed only in the base call shows up later as a null DataColumn.
            /// </summary>
            internal DataColumn PRoutinginspIdColumn
            {
                get { return Columns["PRoutinginspId"]; }
            }

            internal DataColumn QTMethodColumn
            {
                get { return Columns["QTMethod"]; }
            }

            internal DataColumn DtMethodColumn
            {
                get { return Columns["DtMethod"]; }
            }

            internal DataColumn DtRateColumn
            {
                get { return Columns["DtRate"]; }
            }

            internal DataColumn DtNumColumn
            {
                get { return Columns["DtNum"]; }
            }

            internal DataColumn DtStyleColumn
            {
                get { return Columns["DtStyle"]; }
            }

            internal DataColumn DtUnitColumn
            {
                get { return Columns["DtUnit"]; }
            }

            internal DataColumn QtLevelColumn
            {
                get { return Columns["QtLevel"]; }
            }

            internal DataColumn ProjectCodeColumn
            {
                get { return Columns["ProjectCode"]; }
            }

            internal DataColumn AqlValColumn
            {
                get { return Columns["AqlVal"]; }
            }

            internal DataColumn OpTransTypeColumn
            {
                get { return Columns["OpTransType"]; }
            }

            internal DataColumn CruleCodeColumn
            {
                get { return Columns["CruleCode"]; }
            }

            internal DataColumn ItestRuleColumn
            {
                get { return Columns["ItestRule"]; }
            }
        }

        public partial class VersionDataTable : DTFDataTable<VersionRow>
        {
            /// <summary>
            /// Twenty-nine columns in this order: Define_12 to Define_16, then the thirteen named
            /// fields from ApplyDId to IdentDesc, then Define_1 to Define_11. This order fixes
            /// their column index. PRoutingId is passed here without the ':int' suffix it carries
            /// in PartDataTable.
            /// </summary>
            public VersionDataTable()
                : base("Version",
                    "Define_12", "Define_13", "Define_14", "Define_15", "Define_16", "ApplyDId", "AuxUnitCode", "ChangeRate", "Status", "orgStatus", "PRoutingId", "RountingType", "Version", "VersionDesc", "VersionEffDate", "VersionEndDate", "IdentCode", "IdentDesc", "Define_1", "Define_2", "Define_3", "Define_4", "Define_5", "Define_6", "Define_7", "Define_8", "Define_9", "Define_10", "Define_11")
            {
            }

            internal DataColumn Define_12Column
            {
                get { return Columns["Define_12"]; }
            }

            internal DataColumn Define_13Column
            {
                get { return Columns["Define_13"]; }
            }

            internal DataColumn Define_14Column
            {
                get { return Columns["Define_14"]; }
            }

            internal DataColumn Define_15Column
            {
                get { return Columns["Define_15"]; }
            }

            internal DataColumn Define_16Column
            {
                get { return Columns["Define_16"]; }
            }

            internal DataColumn ApplyDIdColumn
            {
                get { return Columns["ApplyDId"]; }
            }

            internal DataColumn AuxUnitCodeColumn
            {
                get { return Columns["AuxUnitCode"]; }
            }

            internal DataColumn ChangeRateColumn
            {
                get { return Columns["ChangeRate"]; }
            }

            internal DataColumn StatusColumn
            {
                get { return Columns["Status"]; }
            }

            /// <summary>
            /// The getter repeats the lower-case spelling orgStatus used in the constructor list,
            /// as every getter must echo its listed name.
            /// </summary>
            internal DataColumn orgStatusColumn
            {
                get { return Columns["orgStatus"]; }
            }

            internal DataColumn PRoutingIdColumn
            {
                get { return Columns["PRoutingId"]; }
            }

            /// <summary>
            /// RountingType is spelled here exactly as in the constructor list. Correcting only one
            /// of the two spellings would make this getter return null.
            /// </summary>
            internal DataColumn RountingTypeColumn
            {
                get { return Columns["RountingType"]; }
            }

            /// <summary>
            /// This table is named Version and also holds a column named Version. The table is
            /// reached through Tables and the column through Columns, so the two names do not
            /// collide.
            /// </summary>
            internal DataColumn VersionColumn
            {
                get { return Columns["Version"]; }
            }

            internal DataColumn VersionDescColumn
            {
                get { return Columns["VersionDesc"]; }
            }

            internal DataColumn VersionEffDateColumn
            {
                get { return Columns["VersionEffDate"]; }
            }

            internal DataColumn VersionEndDateColumn
            {
                get { return Columns["VersionEndDate"]; }
            }

            internal DataColumn IdentCodeColumn
            {
                get { return Columns["IdentCode"]; }
            }

            internal DataColumn IdentDescColumn
            {
                get { return Columns["IdentDesc"]; }
            }

            /// <summary>
            /// The Define_1 to Define_11 accessors follow the order of the constructor list, which
            /// puts these columns after the named fields.
            /// </summary>
            internal DataColumn Define_1Column
            {
                get { return Columns["Define_1"]; }
            }

            internal DataColumn Define_2Column
            {
                get { return Columns["Define_2"]; }
            }

            internal DataColumn Define_3Column
            {
                get { return Columns["Define_3"]; }
            }

            internal DataColumn Define_4Column
            {
                get { return Columns["Define_4"]; }
            }

            internal DataColumn Define_5Column
            {
                get { return Columns["Define_5"]; }
            }

            internal DataColumn Define_6Column
            {
                get { return Columns["Define_6"]; }
            }

            internal DataColumn Define_7Column
            {
                get { return Columns["Define_7"]; }
            }

            internal DataColumn Define_8Column
            {
                get { return Columns["Define_8"]; }
            }

            internal DataColumn Define_9Column
            {
                get { return Columns["Define_9"]; }
            }

            internal DataColumn Define_10Column
            {
                get { return Columns["Define_10"]; }
            }

            internal DataColumn Define_11Column
            {
                get { return Columns["Define_11"]; }
            }
        }

        public partial class PartDataTable : DTFDataTable<PartRow>
        {
            /// <summary>
            /// PRoutingId is the only entry here with a ':int' suffix. The other twelve are bare
            /// names: InvCode, InvFree_1 to InvFree_10 and EngineerFigNo.
            /// </summary>
            public PartDataTable()
                : base("Part",
                    "PRoutingId:int", "InvCode", "InvFree_1", "InvFree_2", "InvFree_3", "InvFree_4", "InvFree_5", "InvFree_6", "InvFree_7", "InvFree_8", "InvFree_9", "InvFree_10", "EngineerFigNo")
            {
            }

            /// <summary>
            /// The getter looks up the bare name "PRoutingId" while the constructor passes
            /// "PRoutingId:int". It finds the column only if the base registers the column under
            /// the name without its suffix.
            /// </summary>
            internal DataColumn PRoutingIdColumn
            {
                get { return Columns["PRoutingId"]; }
            }

            internal DataColumn InvCodeColumn
            {
                get { return Columns["InvCode"]; }
            }

            /// <summary>
            /// The ten InvFree accessors run from 1 to 10, one per InvFree column in the
            /// constructor list.
            /// </summary>
            internal DataColumn InvFree_1Column
            {
                get { return Columns["InvFree_1"]; }
            }

            internal DataColumn InvFree_2Column
            {
                get { return Columns["InvFree_2"]; }
            }

            internal DataColumn InvFree_3Column
            {
                get { return Columns["InvFree_3"]; }
            }

            internal DataColumn InvFree_4Column
            {
                get { return Columns["InvFree_4"]; }
            }

            internal DataColumn InvFree_5Column
            {
                get { return Columns["InvFree_5"]; }
            }

            internal DataColumn InvFree_6Column
            {
                get { return Columns["InvFree_6"]; }
            }

            internal DataColumn InvFree_7Column
            {
                get { return Columns["InvFree_7"]; }
            }

            internal DataColumn InvFree_8Column
            {
                get { return Columns["InvFree_8"]; }
            }

            internal DataColumn InvFree_9Column
            {
                get { return Columns["InvFree_9"]; }
            }

            internal DataColumn InvFree_10Column
            {
                get { return Columns["InvFree_10"]; }
            }

            /// <summary>
            /// EngineerFigNo is the last column listed, so it has the highest column index in Part.
            /// </summary>
            internal DataColumn EngineerFigNoColumn
            {
                get { return Columns["EngineerFigNo"]; }
            }
        }
    }
}
