// The permission flags of the manufacturing subsystems (accinformation, one row a portal module code),
// as SQLCMomParameter.GetCheckAuthFlag reads them; MParameters finds a subsystem's row by SysID.
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("MomCheckAuthDs")]
    public partial class MomCheckAuthDs : global::System.Data.DataSet {
        
        /// <summary>
        /// The cached CheckAuthFlag table. InitClass sets it when the set is built, InitVars sets
        /// it again after cloning, and the CheckAuthFlag property returns it without a lookup.
        /// </summary>
        private CheckAuthFlagDataTable tableCheckAuthFlag;
        
        /// <summary>
        /// InitClass runs between BeginInit and EndInit, the ISupportInitialize bracket that
        /// DataSet provides for building its schema in one step.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MomCheckAuthDs() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public CheckAuthFlagDataTable CheckAuthFlag {
            get {
                return this.tableCheckAuthFlag;
            }
        }
        
        /// <summary>
        /// base.Clone rebuilds the copy's tables from this schema. InitVars then points the cached
        /// field at the copy's own table; without it, CheckAuthFlag on the copy would not return
        /// the table the copy holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MomCheckAuthDs cln = ((MomCheckAuthDs)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Looks the table up by its name "CheckAuthFlag". If no table has that name, the field
        /// stays null and the column rebinding is skipped, so CheckAuthFlag returns null instead of
        /// throwing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableCheckAuthFlag = ((CheckAuthFlagDataTable)(base.Tables["CheckAuthFlag"]));
            if ((this.tableCheckAuthFlag != null)) {
                this.tableCheckAuthFlag.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName and the XML namespace below are used by WriteXml and ReadXml. XML
            // written under one namespace is not matched to these tables when it is read back
            // under another.
            this.DataSetName = "MomCheckAuthDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MomCheckAuthDs.xsd";
            // A fixed culture, so that string sorting, comparison and Select expressions behave
            // the same whatever the thread culture is.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // With constraints enforced, the primary key on SysID is checked on every add or
            // change, not only when EnforceConstraints is switched back on.
            this.EnforceConstraints = true;
            this.tableCheckAuthFlag = new CheckAuthFlagDataTable();
            base.Tables.Add(this.tableCheckAuthFlag);
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class CheckAuthFlagDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// The column fields are cached so that each row property indexes by DataColumn and
            /// does not look up a name on every read. InitClass sets them, and InitVars resets them
            /// on a clone.
            /// </summary>
            private global::System.Data.DataColumn columnSysID;
            private global::System.Data.DataColumn columnCheckMakerAuth;
            private global::System.Data.DataColumn columnCheckDepartAuth;
            private global::System.Data.DataColumn columnReferLikeMode;
            private global::System.Data.DataColumn columnInvRefMultiSelect;

            /// <summary>
            /// TableName is set before InitClass so the table already has the name that the
            /// DataSet's InitVars later searches for.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CheckAuthFlagDataTable() {
                this.TableName = "CheckAuthFlag";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SysIDColumn {
                get {
                    return this.columnSysID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckMakerAuthColumn {
                get {
                    return this.columnCheckMakerAuth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckDepartAuthColumn {
                get {
                    return this.columnCheckDepartAuth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferLikeModeColumn {
                get {
                    return this.columnReferLikeMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvRefMultiSelectColumn {
                get {
                    return this.columnInvRefMultiSelect;
                }
            }

            /// <summary>
            /// The number of rows in Rows, including rows marked Deleted but not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// DataRowCollection indexing, so a position outside 0 to Count-1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CheckAuthFlagRow this[int index] {
                get {
                    return ((CheckAuthFlagRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must come from NewCheckAuthFlagRow on this table. A row whose SysID is null,
            /// or equal to the SysID of a row already present, is rejected by the primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCheckAuthFlagRow(CheckAuthFlagRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached row with every column DBNull. SysID must be set before the row is
            /// added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CheckAuthFlagRow NewCheckAuthFlagRow() {
                return ((CheckAuthFlagRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Same rebinding as the DataSet Clone: the copy's cached column fields are pointed at
            /// its own columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CheckAuthFlagDataTable cln = ((CheckAuthFlagDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets Clone, Copy and GetChanges create this typed table instead of a plain
            /// DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CheckAuthFlagDataTable();
            }

            /// <summary>
            /// Rebinds by column name, so renaming a column in InitClass without changing the name
            /// here leaves that field null, and the row accessor that uses it then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSysID = base.Columns["SysID"];
                this.columnCheckMakerAuth = base.Columns["CheckMakerAuth"];
                this.columnCheckDepartAuth = base.Columns["CheckDepartAuth"];
                this.columnReferLikeMode = base.Columns["ReferLikeMode"];
                this.columnInvRefMultiSelect = base.Columns["InvRefMultiSelect"];
            }

            /// <summary>
            /// Every column is a string and maps to an XML element. The order of the Add calls
            /// fixes the column ordinals.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSysID = new global::System.Data.DataColumn("SysID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSysID);
                this.columnCheckMakerAuth = new global::System.Data.DataColumn("CheckMakerAuth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckMakerAuth);
                this.columnCheckDepartAuth = new global::System.Data.DataColumn("CheckDepartAuth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckDepartAuth);
                this.columnReferLikeMode = new global::System.Data.DataColumn("ReferLikeMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferLikeMode);
                this.columnInvRefMultiSelect = new global::System.Data.DataColumn("InvRefMultiSelect", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvRefMultiSelect);
                // The last argument makes this unique constraint the primary key. SysID therefore
                // cannot be null and cannot repeat, and Rows.Find can search on it.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnSysID}, true));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CheckAuthFlagRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CheckAuthFlagRow);
            }

            /// <summary>
            /// Looks up the primary key and returns null when no row matches. The comparison
            /// follows the table's case-sensitivity setting and its en-US locale, both inherited
            /// from the DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CheckAuthFlagRow FindBySysID(string SysID) {
                return ((CheckAuthFlagRow)(this.Rows.Find(new object[] {
                            SysID})));
            }
        }

        public partial class CheckAuthFlagRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cached when the row is built. Each property reads its column
            /// through this table's column fields.
            /// </summary>
            private CheckAuthFlagDataTable tableCheckAuthFlag;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CheckAuthFlagRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // A DataRowBuilder only comes from NewRow on this table, so the cast to
                // CheckAuthFlagDataTable always succeeds.
                this.tableCheckAuthFlag = ((CheckAuthFlagDataTable)(this.Table));
            }

            /// <summary>
            /// SysID is the primary key and so has no IsNull helper. A detached row from
            /// NewCheckAuthFlagRow still holds DBNull here, though, and reading it before
            /// assignment throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SysID {
                get {
                    try {
                        return ((string)(this[this.tableCheckAuthFlag.SysIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SysID\' in table \'CheckAuthFlag\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckAuthFlag.SysIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckMakerAuth {
                get {
                    try {
                        return ((string)(this[this.tableCheckAuthFlag.CheckMakerAuthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckMakerAuth\' in table \'CheckAuthFlag\' is DBNull.", e);
                    }
                }
                // Any string, including an empty one, is stored as given. To clear the flag,
                // assign DBNull.Value through the row indexer, because this table has no
                // Set...Null helper.
                set {
                    this[this.tableCheckAuthFlag.CheckMakerAuthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckDepartAuth {
                get {
                    try {
                        return ((string)(this[this.tableCheckAuthFlag.CheckDepartAuthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckDepartAuth\' in table \'CheckAuthFlag\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckAuthFlag.CheckDepartAuthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReferLikeMode {
                get {
                    try {
                        return ((string)(this[this.tableCheckAuthFlag.ReferLikeModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReferLikeMode\' in table \'CheckAuthFlag\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckAuthFlag.ReferLikeModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvRefMultiSelect {
                get {
                    try {
                        return ((string)(this[this.tableCheckAuthFlag.InvRefMultiSelectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvRefMultiSelect\' in table \'CheckAuthFlag\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckAuthFlag.InvRefMultiSelectColumn] = value;
                }
            }

            /// <summary>
            /// Test this before reading CheckMakerAuth, since the getter throws on DBNull. The
            /// other Is...Null methods below follow the same pattern for their own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckMakerAuthNull() {
                return this.IsNull(this.tableCheckAuthFlag.CheckMakerAuthColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckDepartAuthNull() {
                return this.IsNull(this.tableCheckAuthFlag.CheckDepartAuthColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReferLikeModeNull() {
                return this.IsNull(this.tableCheckAuthFlag.ReferLikeModeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvRefMultiSelectNull() {
                return this.IsNull(this.tableCheckAuthFlag.InvRefMultiSelectColumn);
            }
        }
    }
}
