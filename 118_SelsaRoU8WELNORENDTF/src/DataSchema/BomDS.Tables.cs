/*
 * Builds the bill-of-materials DataSet. The constructor names the set and adds six tables, and
 * typed properties hand each table back by name. The Version, Parent and ComponentOpt tables here
 * rest on DTFDataTable, whose constructor turns each plain "Name" spec into a string column and
 * each "Name:int" spec into an int column. So BomId is the one int column in Version and Parent,
 * and every ComponentOpt column holds text. Each table's column properties look their column up by
 * name on every call, so those names must match the constructor lists exactly.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The DataSet itself and the tables its rows name that no piece holds: Version, Parent, Component, ComponentOpt, ComponentSub, ComponentLoc, named as the elements of the imported XML.
    /// </summary>
    public partial class BomDS : DataSet
    {
        /// <summary>
        /// DataSetName becomes the root element name when the set is written out with WriteXml.
        /// Tables are added in this order, so Tables[0] is Version and Tables[5] is ComponentLoc.
        /// Code that reads tables by position depends on this order; the properties below read by
        /// name instead.
        /// </summary>
        public BomDS()
        {
            DataSetName = "BomDS";
            Tables.Add(new VersionDataTable());
            Tables.Add(new ParentDataTable());
            Tables.Add(new ComponentDataTable());
            Tables.Add(new ComponentOptDataTable());
            Tables.Add(new ComponentSubDataTable());
            Tables.Add(new ComponentLocDataTable());
        }

        /// <summary>
        /// Looks the table up by its name "Version" and casts it. If no table of that name is in
        /// Tables, the lookup gives null, and so does this property, because a null reference casts
        /// without error.
        /// </summary>
        public VersionDataTable Version
        {
            get { return (VersionDataTable)Tables["Version"]; }
        }

        public ParentDataTable Parent
        {
            get { return (ParentDataTable)Tables["Parent"]; }
        }

        public ComponentDataTable Component
        {
            get { return (ComponentDataTable)Tables["Component"]; }
        }

        /// <summary>
        /// ComponentOpt is read the same way. Renaming the table in ComponentOptDataTable's
        /// constructor without changing this string makes the property return null.
        /// </summary>
        public ComponentOptDataTable ComponentOpt
        {
            get { return (ComponentOptDataTable)Tables["ComponentOpt"]; }
        }

        public ComponentSubDataTable ComponentSub
        {
            get { return (ComponentSubDataTable)Tables["ComponentSub"]; }
        }

        public ComponentLocDataTable ComponentLoc
        {
            get { return (ComponentLocDataTable)Tables["ComponentLoc"]; }
        }

        public partial class VersionDataTable : DTFDataTable<VersionRow>
        {
            /// <summary>
            /// Passes 27 column specs to DTFDataTable. Only "BomId:int" carries a type, so BomId
            /// becomes an int column and the other 26, VersionEffDate and ApplySeq among them,
            /// become string columns that keep the imported text unparsed. Column order in the
            /// table follows this list, with BomId at position 0.
            /// </summary>
            public VersionDataTable()
                : base("Version",
                    "BomId:int", "BomType", "Version", "VersionDesc", "VersionEffDate", "IdentCode", "IdentDesc", "Define_1", "Define_2", "Define_3", "Define_4", "Define_5", "Define_6", "Define_7", "Define_8", "Define_9", "Define_10", "Define_11", "Define_12", "Define_13", "Define_14", "Define_15", "Define_16", "ApplyCode", "ApplySeq", "Status", "OrgStatus")
            {
            }

            /// <summary>
            /// The lookup runs by name on every call instead of being cached in a field.
            /// DataColumnCollection returns null for a name it does not hold, so a typo here only
            /// surfaces when the null column is used.
            /// </summary>
            internal DataColumn BomIdColumn
            {
                get { return Columns["BomId"]; }
            }

            internal DataColumn BomTypeColumn
            {
                get { return Columns["BomType"]; }
            }

            /// <summary>
            /// Named "Version" like the table itself. Columns["Version"] searches only this table's
            /// columns, so the shared name causes no clash.
            /// </summary>
            internal DataColumn VersionColumn
            {
                get { return Columns["Version"]; }
            }

            internal DataColumn VersionDescColumn
            {
                get { return Columns["VersionDesc"]; }
            }

            /// <summary>
            /// VersionEffDate is a string column, so sorting or comparing on it is textual, not by
            /// date: "2/1" sorts after "10/1".
            /// </summary>
            internal DataColumn VersionEffDateColumn
            {
                get { return Columns["VersionEffDate"]; }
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
            /// Define_1Column to Define_16Column each wrap one of the sixteen Define columns from
            /// the constructor list, by the same name lookup.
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

            internal DataColumn ApplyCodeColumn
            {
                get { return Columns["ApplyCode"]; }
            }

            internal DataColumn ApplySeqColumn
            {
                get { return Columns["ApplySeq"]; }
            }

            /// <summary>
            /// Status and OrgStatus are separate string columns; nothing in this table ties one
            /// value to the other.
            /// </summary>
            internal DataColumn StatusColumn
            {
                get { return Columns["Status"]; }
            }

            internal DataColumn OrgStatusColumn
            {
                get { return Columns["OrgStatus"]; }
            }
        }

        public partial class ParentDataTable : DTFDataTable<ParentRow>
        {
            /// <summary>
            /// Builds Parent's 14 columns. BomId is the only int column; InvCode, the ten InvFree
            /// columns, ParentScrap and EngineerFigNo are strings, so ParentScrap stays text. No
            /// key or relation to Version's BomId is set up here.
            /// </summary>
            public ParentDataTable()
                : base("Parent",
                    "BomId:int", "InvCode", "InvFree_1", "InvFree_2", "InvFree_3", "InvFree_4", "InvFree_5", "InvFree_6", "InvFree_7", "InvFree_8", "InvFree_9", "InvFree_10", "ParentScrap", "EngineerFigNo")
            {
            }

            internal DataColumn BomIdColumn
            {
                get { return Columns["BomId"]; }
            }

            internal DataColumn InvCodeColumn
            {
                get { return Columns["InvCode"]; }
            }

            /// <summary>
            /// InvFree_1 to InvFree_10 follow one pattern. A column added to the constructor list
            /// needs its own property here before it can be reached by a typed name.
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

            internal DataColumn ParentScrapColumn
            {
                get { return Columns["ParentScrap"]; }
            }

            internal DataColumn EngineerFigNoColumn
            {
                get { return Columns["EngineerFigNo"]; }
            }
        }

        public partial class ComponentOptDataTable : DTFDataTable<ComponentOptRow>
        {
            /// <summary>
            /// None of the nine specs carries ":int", so OptionsId, Offset and PlanRate are string
            /// columns too, unlike BomId in the other two tables. Code that compares them as
            /// numbers must parse them first.
            /// </summary>
            public ComponentOptDataTable()
                : base("ComponentOpt",
                    "OptionsId", "Offset", "WIPType", "AccuCostFlag", "DeptCode", "WhCode", "OptionalFlag", "MutexRule", "PlanRate")
            {
            }

            /// <summary>
            /// OptionsId is text, so equality on it compares strings: "01" and "1" are different
            /// values.
            /// </summary>
            internal DataColumn OptionsIdColumn
            {
                get { return Columns["OptionsId"]; }
            }

            internal DataColumn OffsetColumn
            {
                get { return Columns["Offset"]; }
            }

            internal DataColumn WIPTypeColumn
            {
                get { return Columns["WIPType"]; }
            }

            internal DataColumn AccuCostFlagColumn
            {
                get { return Columns["AccuCostFlag"]; }
            }

            internal DataColumn DeptCodeColumn
            {
                get { return Columns["DeptCode"]; }
            }

            internal DataColumn WhCodeColumn
            {
                get { return Columns["WhCode"]; }
            }

            internal DataColumn OptionalFlagColumn
            {
                get { return Columns["OptionalFlag"]; }
            }

            internal DataColumn MutexRuleColumn
            {
                get { return Columns["MutexRule"]; }
            }

            internal DataColumn PlanRateColumn
            {
                get { return Columns["PlanRate"]; }
            }
        }
    }
}
