/*
 * Supplies members shared by the partial RoutingDS classes. RoutingDetailDataTable gets its
 * private DataColumn fields, column accessors, row-event delegate fields and constructor.
 * RoutingResDataTable gets its column set-up, row type and row factory, and VersionRow gets its
 * constructor and typed properties. Unlike the DataSets that pass column names to a base class,
 * these tables keep one DataColumn object per column, and VersionRow indexes its fields by those
 * objects rather than by name. Columns must exist before rows are built or read, which is why the
 * table constructor runs InitClass between BeginInit and EndInit and VersionRow captures its table
 * when it is constructed.
 */
namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// The members the pieces of RoutingDS use that none of them holds: column fields and properties,
    /// row events, constructors, and the table set-up where a piece lacks it.
    /// </summary>
    public partial class RoutingDS
    {
        public partial class RoutingDetailDataTable
        {
            /// <summary>
            /// Each field holds a column object so the accessors can return it without a name
            /// lookup. Until a field is assigned it is null, and its accessor returns that null.
            /// </summary>
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnBFFlag;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnDefine_22;
            private global::System.Data.DataColumn columnDefine_23;
            private global::System.Data.DataColumn columnDefine_24;
            private global::System.Data.DataColumn columnDefine_25;
            private global::System.Data.DataColumn columnDefine_26;
            private global::System.Data.DataColumn columnDefine_27;
            private global::System.Data.DataColumn columnDefine_28;
            private global::System.Data.DataColumn columnDefine_29;
            private global::System.Data.DataColumn columnDefine_30;
            private global::System.Data.DataColumn columnDefine_31;
            private global::System.Data.DataColumn columnDefine_32;
            private global::System.Data.DataColumn columnDefine_33;
            private global::System.Data.DataColumn columnDefine_34;
            private global::System.Data.DataColumn columnDefine_35;
            private global::System.Data.DataColumn columnDefine_36;
            private global::System.Data.DataColumn columnDefine_37;
            private global::System.Data.DataColumn columnDeliveryDays;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnEffBegDate;
            private global::System.Data.DataColumn columnEffEndDate;
            private global::System.Data.DataColumn columnFeeFlag;
            private global::System.Data.DataColumn columnLtPercent;
            private global::System.Data.DataColumn columnOpCode;
            private global::System.Data.DataColumn columnOpSeq;
            private global::System.Data.DataColumn columnPRoutingDId;
            private global::System.Data.DataColumn columnPRoutingId;
            private global::System.Data.DataColumn columnPRoutingInspId;
            private global::System.Data.DataColumn columnPlanSubFlag;
            private global::System.Data.DataColumn columnRemark;
            private global::System.Data.DataColumn columnReportFlag;
            private global::System.Data.DataColumn columnRltOptionFlag;
            private global::System.Data.DataColumn columnSVendorCode;
            private global::System.Data.DataColumn columnSubFlag;
            private global::System.Data.DataColumn columnWcCode;

            /// <summary>
            /// Each accessor hands out the DataColumn itself, which a row indexer accepts in place
            /// of the name. Using a column object that belongs to another table makes the indexer
            /// throw ArgumentException.
            /// </summary>
            public global::System.Data.DataColumn Define_22Column
            {
                get { return this.columnDefine_22; }
            }

            public global::System.Data.DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public global::System.Data.DataColumn EffBegDateColumn
            {
                get { return this.columnEffBegDate; }
            }

            public global::System.Data.DataColumn EffEndDateColumn
            {
                get { return this.columnEffEndDate; }
            }

            public global::System.Data.DataColumn LtPercentColumn
            {
                get { return this.columnLtPercent; }
            }

            public global::System.Data.DataColumn OpCodeColumn
            {
                get { return this.columnOpCode; }
            }

            public global::System.Data.DataColumn OpSeqColumn
            {
                get { return this.columnOpSeq; }
            }

            /// <summary>
            /// PRoutingDId is also a column of RoutingResDataTable, and resource rows match detail
            /// rows through it. No relation enforces that match.
            /// </summary>
            public global::System.Data.DataColumn PRoutingDIdColumn
            {
                get { return this.columnPRoutingDId; }
            }

            public global::System.Data.DataColumn PRoutingIdColumn
            {
                get { return this.columnPRoutingId; }
            }

            public global::System.Data.DataColumn PRoutingInspIdColumn
            {
                get { return this.columnPRoutingInspId; }
            }

            public global::System.Data.DataColumn RemarkColumn
            {
                get { return this.columnRemark; }
            }

            public global::System.Data.DataColumn RltOptionFlagColumn
            {
                get { return this.columnRltOptionFlag; }
            }

            public global::System.Data.DataColumn SVendorCodeColumn
            {
                get { return this.columnSVendorCode; }
            }

            public global::System.Data.DataColumn SubFlagColumn
            {
                get { return this.columnSubFlag; }
            }

            public global::System.Data.DataColumn WcCodeColumn
            {
                get { return this.columnWcCode; }
            }

            /// <summary>
            /// These delegate fields hold the handlers for row changing, changed, deleting and
            /// deleted. Each stays null while no handler is attached.
            /// </summary>
            private RoutingDetailRowChangeEventHandler routingDetailRowChanging;

            private RoutingDetailRowChangeEventHandler routingDetailRowChanged;

            private RoutingDetailRowChangeEventHandler routingDetailRowDeleting;

            private RoutingDetailRowChangeEventHandler routingDetailRowDeleted;
        }

        public partial class RoutingResDataTable
        {

            /// <summary>
            /// Builds twelve columns, adding each one right after it is created, so the ordinals
            /// follow this order: PRoutingResId 0, PRoutingDId 1, ResSeq 2, up to FeeType 11.
            /// Columns.Add throws DuplicateNameException for a name already present, so running
            /// this twice on one table fails at the first column.
            /// </summary>
            private void InitClass()
            {
                // A null expression makes this a plain stored column rather than a computed one.
                // MappingType.Element writes it as a child element in XML output.
                this.columnPRoutingResId = new global::System.Data.DataColumn("PRoutingResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingResId);
                this.columnPRoutingDId = new global::System.Data.DataColumn("PRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingDId);
                // The first three columns are typed int. Every column from ResCode on is typed
                // string, including BaseQtyN, BaseQtyD, ResQty and EffRate, so those quantities
                // are stored as text.
                this.columnResSeq = new global::System.Data.DataColumn("ResSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResSeq);
                this.columnResCode = new global::System.Data.DataColumn("ResCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResCode);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnPlanFlag = new global::System.Data.DataColumn("PlanFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanFlag);
                this.columnResActivity = new global::System.Data.DataColumn("ResActivity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResActivity);
                this.columnResQty = new global::System.Data.DataColumn("ResQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResQty);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnFeeType = new global::System.Data.DataColumn("FeeType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeType);
            }
        }

        public partial class VersionRow
        {
            private VersionDataTable tableVersion;

            /// <summary>
            /// base(rb) has already attached the row to its table when this body runs, so
            /// this.Table is set.
            /// </summary>
            internal VersionRow(global::System.Data.DataRowBuilder rb)
                : base(rb)
            {
                // The cast throws InvalidCastException if the row was built by a table that is not
                // a VersionDataTable. Caching it once spares every property from recasting Table.
                this.tableVersion = ((VersionDataTable)(this.Table));
            }
        }

        public partial class RoutingResDataTable
        {
            protected override global::System.Type GetRowType()
            {
                // DataTable uses this type when it allocates arrays of rows, so it must name the
                // same class that NewRowFromBuilder creates.
                return typeof(RoutingResRow);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                // NewRow on this table reaches this factory, so every row it creates is a
                // RoutingResRow and casting its rows to that type succeeds.
                return new RoutingResRow(builder);
            }
        }

        public partial class RoutingDetailDataTable
        {
            public RoutingDetailDataTable()
            {
                // The table name is set before any columns are built. BeginInit and EndInit
                // bracket InitClass so the column set-up is treated as one initialization of the
                // table.
                this.TableName = "RoutingDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        }

        public partial class VersionRow
        {
            public string PRoutingId
            {
                // Each property indexes by the column object cached through tableVersion. Reading
                // a field that holds DBNull throws InvalidCastException at the string cast.
                get { return ((string)(this[this.tableVersion.PRoutingIdColumn])); }
                set { this[this.tableVersion.PRoutingIdColumn] = value; }
            }

            public string RountingType
            {
                // RountingType reads RountingTypeColumn, so the property depends on the table
                // accessor keeping that exact spelling.
                get { return ((string)(this[this.tableVersion.RountingTypeColumn])); }
                set { this[this.tableVersion.RountingTypeColumn] = value; }
            }

            public string Version
            {
                get { return ((string)(this[this.tableVersion.VersionColumn])); }
                set { this[this.tableVersion.VersionColumn] = value; }
            }

            public string VersionDesc
            {
                get { return ((string)(this[this.tableVersion.VersionDescColumn])); }
                set { this[this.tableVersion.VersionDescColumn] = value; }
            }

            public string VersionEffDate
            {
                // VersionEffDate is stored and returned as a string, not a DateTime, so comparing
                // two values compares their text.
                get { return ((string)(this[this.tableVersion.VersionEffDateColumn])); }
                set { this[this.tableVersion.VersionEffDateColumn] = value; }
            }

            public string IdentCode
            {
                get { return ((string)(this[this.tableVersion.IdentCodeColumn])); }
                set { this[this.tableVersion.IdentCodeColumn] = value; }
            }

            public string IdentDesc
            {
                get { return ((string)(this[this.tableVersion.IdentDescColumn])); }
                set { this[this.tableVersion.IdentDescColumn] = value; }
            }
        }
    }
}
