// The parts of the typed DataSet MOProcessDCLData that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    public partial class MOProcessDCLData : global::System.Data.DataSet {
        
        /// <summary>
        /// The only table this DataSet wires up. InitClass assigns it when the DataSet is built,
        /// and InitVars assigns it again on a copy made by Clone. The MODCLData property reads this
        /// field instead of looking the table up by name.
        /// </summary>
        private MODCLDataDataTable tableMODCLData;
        
        /// <summary>
        /// Runs InitClass between BeginInit and EndInit, the DataSet's ISupportInitialize pair, so
        /// the table is created and added while the DataSet is marked as initializing, and EndInit
        /// completes any work deferred during that phase. A new instance therefore starts with one
        /// empty MODCLData table holding no rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MOProcessDCLData() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) hides this property from designer property grids. Callers get the typed
        /// table here instead of through Tables["MODCLData"], which returns a plain DataTable that
        /// needs a cast. It returns whatever the field holds, so on a copy it depends on InitVars
        /// having run.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MODCLDataDataTable MODCLData {
            get {
                return this.tableMODCLData;
            }
        }
        
        /// <summary>
        /// Clone copies the schema (tables, columns and constraints) but no rows, as DataSet.Clone
        /// does. base.Clone is typed as DataSet but builds an instance of this class, which is why
        /// the cast below succeeds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MOProcessDCLData cln = ((MOProcessDCLData)(base.Clone()));
            // base.Clone fills the copy's Tables collection with tables it builds itself, so the
            // copy's tableMODCLData field is re-read from that collection. Without this step the
            // copy's MODCLData property could return a table object that is not the one held in
            // the copy's Tables collection.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Re-binds the typed field to whichever table is stored under the name "MODCLData". It is
        /// internal, so other code in this assembly may call it as well; Clone is the caller here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            // The name must match the TableName set in the table's constructor. The indexer yields
            // null when no table has that name, and the check below handles that case. A table of
            // another class stored under that name makes the cast throw InvalidCastException.
            this.tableMODCLData = ((MODCLDataDataTable)(base.Tables["MODCLData"]));
            // When the name is absent the field stays null, the table's InitVars is skipped, and
            // MODCLData returns null.
            if ((this.tableMODCLData != null)) {
                this.tableMODCLData.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the DataSet-level metadata first and then creates the table, so everything is in
        /// place before EndInit runs in the constructor. Running it a second time on the same
        /// instance would try to add another table named "MODCLData", which the Tables collection
        /// rejects with DuplicateNameException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName and Prefix become the root element name and its prefix when the DataSet
            // is written with WriteXml or WriteXmlSchema. An empty Prefix means no prefix is
            // written.
            this.DataSetName = "MOProcessDCLData";
            this.Prefix = "";
            // The XML namespace of the DataSet's elements. WriteXml puts it on the output, and
            // ReadXml matches incoming elements by name together with this namespace.
            this.Namespace = "http://tempuri.org/MOProcessDCLData.xsd";
            // Fixes the culture used for string comparison, sorting and expression evaluation to
            // en-US, whatever the machine's culture is, so Select and sort results do not vary
            // between machines. Tables that do not set their own Locale take this one.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // With EnforceConstraints true, unique and foreign-key constraints are checked as rows
            // change, and a violating change throws ConstraintException. Setting it back to true
            // after it was false re-checks every row and throws if any constraint is broken.
            this.EnforceConstraints = true;
            // The table's constructor names it "MODCLData" before it is added, so the next line
            // registers it under that name and InitVars can find it again by the same name.
            this.tableMODCLData = new MODCLDataDataTable();
            // Adding through base.Tables places the table under this DataSet's Locale and
            // EnforceConstraints settings set above.
            base.Tables.Add(this.tableMODCLData);
        }
        public partial class MODCLDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// These are four delegate fields of type MODCLDataRowChangeEventHandler, one each for
            /// the changing, changed, deleting and deleted stages. Each holds the combined
            /// subscriber list for its stage and stays null while nothing is subscribed.
            /// </summary>
            private MODCLDataRowChangeEventHandler modclDataRowChanging;

            private MODCLDataRowChangeEventHandler modclDataRowChanged;

            private MODCLDataRowChangeEventHandler modclDataRowDeleting;

            private MODCLDataRowChangeEventHandler modclDataRowDeleted;

            /// <summary>
            /// Sets TableName first and then runs InitClass between BeginInit and EndInit, the
            /// DataTable's ISupportInitialize pair. The table therefore carries its final name
            /// before it joins a DataSet, and an instance created this way can also stand alone
            /// outside any DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MODCLDataDataTable() {
                // MOProcessDCLData.InitVars looks up exactly this name in Tables. Changing it here
                // without changing that lookup leaves the typed field null after Clone.
                this.TableName = "MODCLData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Each ...Column property returns the DataColumn object itself, not a cell value. Use
            /// it to index rows, as in row[table.MoIdColumn], which avoids a lookup by name, or
            /// read its ColumnName to build Select filters and sort strings. The field is returned
            /// as is, so the property gives null if the table's setup never assigned it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }

            /// <summary>
            /// Every accessor below follows the same pattern: a read-only getter over a private
            /// field. DebuggerNonUserCode makes the debugger step over it when Just My Code is on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoSeqColumn {
                get {
                    return this.columnMoSeq;
                }
            }

            /// <summary>
            /// In Select filter strings a date literal is written between # signs, for example
            /// "StartDate &gt;= #1/31/2020#", and the Locale set on the DataSet does not change
            /// that literal form.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MDeptColumn {
                get {
                    return this.columnMDept;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeptNameColumn {
                get {
                    return this.columnDeptName;
                }
            }

            /// <summary>
            /// Define1Column to Define16Column form a numbered run of sixteen accessors. They
            /// differ only in the field they return, and the number in each property name matches
            /// the number in its field name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define1Column {
                get {
                    return this.columnDefine1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define2Column {
                get {
                    return this.columnDefine2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define3Column {
                get {
                    return this.columnDefine3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define4Column {
                get {
                    return this.columnDefine4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define5Column {
                get {
                    return this.columnDefine5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define6Column {
                get {
                    return this.columnDefine6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define7Column {
                get {
                    return this.columnDefine7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define8Column {
                get {
                    return this.columnDefine8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define9Column {
                get {
                    return this.columnDefine9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define10Column {
                get {
                    return this.columnDefine10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define11Column {
                get {
                    return this.columnDefine11;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define12Column {
                get {
                    return this.columnDefine12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define13Column {
                get {
                    return this.columnDefine13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define14Column {
                get {
                    return this.columnDefine14;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define15Column {
                get {
                    return this.columnDefine15;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define16Column {
                get {
                    return this.columnDefine16;
                }
            }

            /// <summary>
            /// These accessors carry no data type of their own. Read DataType from the returned
            /// column before casting a cell value, because a wrong cast throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoDIdColumn {
                get {
                    return this.columnSoDId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoCodeColumn {
                get {
                    return this.columnSoCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoSeqColumn {
                get {
                    return this.columnSoSeq;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckTypeCodeColumn {
                get {
                    return this.columnCheckTypeCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcFlagColumn {
                get {
                    return this.columnQcFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContractStrCodeColumn {
                get {
                    return this.columnContractStrCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContractIDColumn {
                get {
                    return this.columnContractID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UrgentFlagColumn {
                get {
                    return this.columnUrgentFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByProductFlagColumn {
                get {
                    return this.columnByProductFlag;
                }
            }

            /// <summary>
            /// As with every accessor here, the returned column can serve as a sort key in
            /// DataView.Sort by its ColumnName, for example ColumnName + " ASC".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhNameColumn {
                get {
                    return this.columnWhName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MassDateColumn {
                get {
                    return this.columnMassDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MassUnitColumn {
                get {
                    return this.columnMassUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DMassUnitColumn {
                get {
                    return this.columnDMassUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartIdColumn {
                get {
                    return this.columnPartId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvNameColumn {
                get {
                    return this.columnInvName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvStdColumn {
                get {
                    return this.columnInvStd;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvAddCodeColumn {
                get {
                    return this.columnInvAddCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestStyleColumn {
                get {
                    return this.columnTestStyle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoLotCodeColumn {
                get {
                    return this.columnMoLotCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupCodeColumn {
                get {
                    return this.columnGroupCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupTypeColumn {
                get {
                    return this.columnGroupType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnitIdColumn {
                get {
                    return this.columnUnitId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnitCodeColumn {
                get {
                    return this.columnUnitCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxUnitNameColumn {
                get {
                    return this.columnAuxUnitName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }

            /// <summary>
            /// An empty cell reads as DBNull.Value, not null, so guard with
            /// row.IsNull(table.QtyColumn) before casting it to a numeric type; casting DBNull
            /// throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedInQtyColumn {
                get {
                    return this.columnQualifiedInQty;
                }
            }

            /// <summary>
            /// InvFree_1Column to InvFree_10Column form a run of ten accessors. Unlike the Define
            /// run above, these names put an underscore before the number, so code that builds
            /// names from a counter must use the matching form.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_1Column {
                get {
                    return this.columnInvFree_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_2Column {
                get {
                    return this.columnInvFree_2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_3Column {
                get {
                    return this.columnInvFree_3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_4Column {
                get {
                    return this.columnInvFree_4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_5Column {
                get {
                    return this.columnInvFree_5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_6Column {
                get {
                    return this.columnInvFree_6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_7Column {
                get {
                    return this.columnInvFree_7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_8Column {
                get {
                    return this.columnInvFree_8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_9Column {
                get {
                    return this.columnInvFree_9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_10Column {
                get {
                    return this.columnInvFree_10;
                }
            }

            /// <summary>
            /// InvDefine_1Column to InvDefine_15Column form a run of fifteen accessors in the
            /// underscore form, one fewer than the Define1 to Define16 run, so the two series
            /// cannot share one loop bound.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_1Column {
                get {
                    return this.columnInvDefine_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_2Column {
                get {
                    return this.columnInvDefine_2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_3Column {
                get {
                    return this.columnInvDefine_3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_4Column {
                get {
                    return this.columnInvDefine_4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_5Column {
                get {
                    return this.columnInvDefine_5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_6Column {
                get {
                    return this.columnInvDefine_6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_7Column {
                get {
                    return this.columnInvDefine_7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_8Column {
                get {
                    return this.columnInvDefine_8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_9Column {
                get {
                    return this.columnInvDefine_9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_10Column {
                get {
                    return this.columnInvDefine_10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_11Column {
                get {
                    return this.columnInvDefine_11;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_12Column {
                get {
                    return this.columnInvDefine_12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_13Column {
                get {
                    return this.columnInvDefine_13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_14Column {
                get {
                    return this.columnInvDefine_14;
                }
            }

            /// <summary>
            /// A column that has no accessor can still be reached through Columns by name. That
            /// indexer returns null for an unknown name instead of throwing, so check the result
            /// before use.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_15Column {
                get {
                    return this.columnInvDefine_15;
                }
            }
        }
    }
}
