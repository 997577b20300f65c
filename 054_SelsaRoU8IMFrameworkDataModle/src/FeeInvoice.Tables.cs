// The parts of the typed DataSet FeeInvoice that its shipped pieces lack (the DataSet body, table
// constructors, column fields and properties, events and the accessors a table has no piece for),
// written in the plain form of the generated code from the columns its InitClass adds.
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class FeeInvoice {
        
        /// <summary>
        /// Typed handle to the table named FeeInvoiceHeader inside base.Tables. InitClass fills it
        /// when the DataSet is built, and InitVars refreshes it by name. It goes stale if code
        /// removes or replaces that table in Tables without calling InitVars afterwards; the
        /// FeeInvoiceHeader property would then keep returning the detached table.
        /// </summary>
        private FeeInvoiceHeaderDataTable tableFeeInvoiceHeader;
        
        /// <summary>
        /// Same role as the header field, for the table named FeeInvoiceDetail. The two fields are
        /// independent: InitVars sets each from its own name lookup, so one can be null while the
        /// other is set when Tables holds only one of the two names.
        /// </summary>
        private FeeInvoiceDetailDataTable tableFeeInvoiceDetail;
        
        /// <summary>
        /// Builds an empty DataSet with both typed tables in place and no rows. The calls run in a
        /// fixed order: BeginInit first, then InitClass to set properties and add the tables, then
        /// EndInit. That order makes the schema complete before EndInit applies whatever the
        /// DataSet deferred during initialization.
        /// </summary>
        public FeeInvoice() {
            // BeginInit puts the DataSet into its initializing state, in which work that
            // ISupportInitialize lets it defer, such as ranges of tables or relations added during
            // that phase, waits for EndInit. The tables and settings that InitClass adds are
            // therefore in place before that deferred work is finished.
            this.BeginInit();
            // InitClass runs exactly once per instance here. Calling it again would try to add
            // second tables with the same names, and Tables.Add would throw
            // DuplicateNameException.
            this.InitClass();
            // EndInit ends the initializing state and must pair with the BeginInit above. Code
            // placed between the two that reads the tables sees them before deferred work is
            // applied.
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) keeps this property out of designer property grids. The getter does no
        /// lookup and only returns the cached field, so it is cheap, but it reflects the last
        /// InitClass or InitVars rather than the current contents of Tables.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public FeeInvoiceHeaderDataTable FeeInvoiceHeader {
            get {
                return this.tableFeeInvoiceHeader;
            }
        }
        
        /// <summary>
        /// Returns the cached detail table. It is null if the last InitVars found no table named
        /// FeeInvoiceDetail, so callers that work on clones or rebuilt schemas should not assume a
        /// non-null result.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public FeeInvoiceDetailDataTable FeeInvoiceDetail {
            get {
                return this.tableFeeInvoiceDetail;
            }
        }
        
        /// <summary>
        /// Copies the schema, not the data: the result has both tables and their columns but no
        /// rows. Overriding keeps the return a FeeInvoice whose typed table fields point at its own
        /// tables, rather than at the ones it was copied from or ones dropped while copying.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            // base.Clone creates the new instance through this object's runtime type, which runs
            // its parameterless constructor, and then rebuilds the tables from this DataSet's
            // schema. The cast holds because that instance has the same runtime type. At this
            // point the copy's typed fields may not name the tables now in its Tables collection.
            FeeInvoice cln = ((FeeInvoice)(base.Clone()));
            // Rebinds the copy's typed fields to the tables its Tables collection holds after
            // copying. Without this, cln.FeeInvoiceHeader and cln.FeeInvoiceDetail could return
            // tables that are not part of cln.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Re-reads both typed table fields from base.Tables by name and lets each table that is
        /// found run its own InitVars. It is internal, so code in this assembly can call it after
        /// changing the set of tables. It never adds tables: a missing name leaves the field null
        /// instead of recreating the table.
        /// </summary>
        internal void InitVars() {
            // The lookup key must equal the TableName that the header table's constructor sets. If
            // Tables holds no table of that name, the indexer yields null and the cast of null
            // succeeds. A table of that name that is not a FeeInvoiceHeaderDataTable makes the
            // cast throw InvalidCastException.
            this.tableFeeInvoiceHeader = ((FeeInvoiceHeaderDataTable)(base.Tables["FeeInvoiceHeader"]));
            // The null check guards the call below. A DataSet whose Tables lacks this name still
            // finishes InitVars, with the header field null and the detail step still run.
            if ((this.tableFeeInvoiceHeader != null)) {
                // Calls the header table's own InitVars only once the field holds a real table.
                // The header table gets its turn before the detail table is looked up.
                this.tableFeeInvoiceHeader.InitVars();
            }
            // Same lookup for the detail table, keyed by the name its constructor sets. The header
            // and detail steps do not depend on each other, so failing to find one does not stop
            // the other.
            this.tableFeeInvoiceDetail = ((FeeInvoiceDetailDataTable)(base.Tables["FeeInvoiceDetail"]));
            if ((this.tableFeeInvoiceDetail != null)) {
                this.tableFeeInvoiceDetail.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the DataSet-wide properties, then creates and adds the two tables. It adds no
        /// DataRelation and no constraint between them, so nothing in this DataSet ties a
        /// FeeInvoiceDetail row to a FeeInvoiceHeader row, even though both tables have an id
        /// column.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written to or read
            // from XML, so changing this string changes the XML shape.
            this.DataSetName = "FeeInvoice";
            this.Prefix = "";
            // The zh-CN culture drives string comparison in the tables: DataView sorting, Select
            // filters and unique checks on string columns compare by this culture's rules. Tables
            // added below take this locale unless they set one of their own.
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            // True is also the DataSet default. With it on, each row change is checked against the
            // constraints defined on the tables, and a violation throws ConstraintException at
            // once rather than when constraints are switched back on.
            this.EnforceConstraints = true;
            // The table's own constructor names and initializes it, so it arrives in the DataSet
            // already complete.
            this.tableFeeInvoiceHeader = new FeeInvoiceHeaderDataTable();
            // After this the table is reachable both through the typed field and through
            // base.Tables under its name. Tables.Add throws DuplicateNameException if a table with
            // that name is already present, and ArgumentException if the table already belongs to
            // another DataSet.
            base.Tables.Add(this.tableFeeInvoiceHeader);
            // The detail table is added second, so it sits at index 1 of Tables with the header at
            // index 0. Code that walks Tables by position sees the header first.
            this.tableFeeInvoiceDetail = new FeeInvoiceDetailDataTable();
            base.Tables.Add(this.tableFeeInvoiceDetail);
        }
        
        public partial class FeeInvoiceHeaderDataTable {
            
            /// <summary>
            /// Each columnX field in this class holds the DataColumn that its matching XColumn
            /// property returns. The row's Is...Null and Set...Null helpers index the row through
            /// those properties, so each field must be the very column present in this table's
            /// Columns. A null field makes DataRow.IsNull throw ArgumentNullException, and a column
            /// from another table makes the row indexer throw ArgumentException.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            /// <summary>
            /// The fields are declared in the same order as their Column properties below. Matching
            /// a field to its property by position therefore works across both lists.
            /// </summary>
            private global::System.Data.DataColumn columnguid;
            
            private global::System.Data.DataColumn columnccode;
            
            private global::System.Data.DataColumn columnddate;
            
            private global::System.Data.DataColumn columncoriinvno;
            
            private global::System.Data.DataColumn columncgeneralordercode;
            
            private global::System.Data.DataColumn columndcreatedate;
            
            private global::System.Data.DataColumn columncvencode;
            
            private global::System.Data.DataColumn columncvenname;
            
            private global::System.Data.DataColumn columncvenabbname;
            
            private global::System.Data.DataColumn columncVenEnName;
            
            private global::System.Data.DataColumn columncinsteadcode;
            
            private global::System.Data.DataColumn columncinsteadname;
            
            private global::System.Data.DataColumn columncdepcode;
            
            private global::System.Data.DataColumn columncdepname;
            
            private global::System.Data.DataColumn columncpersoncode;
            
            private global::System.Data.DataColumn columncpersonname;
            
            private global::System.Data.DataColumn columniimbustype;
            
            private global::System.Data.DataColumn columncimbustype;
            
            private global::System.Data.DataColumn columncptcode;
            
            private global::System.Data.DataColumn columncptname;
            
            private global::System.Data.DataColumn columncinvoicetypecode;
            
            private global::System.Data.DataColumn columncinvoicetypename;
            
            private global::System.Data.DataColumn columnctmcode;
            
            private global::System.Data.DataColumn columnctmname;
            
            private global::System.Data.DataColumn columnctransordercode;
            
            private global::System.Data.DataColumn columncincotermcode;
            
            private global::System.Data.DataColumn columnccreditcode;
            
            private global::System.Data.DataColumn columndcreditdate;
            
            private global::System.Data.DataColumn columnccreditbankaccount;
            
            private global::System.Data.DataColumn columncpaycode;
            
            private global::System.Data.DataColumn columncpayname;
            
            private global::System.Data.DataColumn columncgatheringplan;
            
            private global::System.Data.DataColumn columnicreditdays;
            
            private global::System.Data.DataColumn columndcreditstart;
            
            private global::System.Data.DataColumn columndgatheringdate;
            
            private global::System.Data.DataColumn columndportdate;
            
            private global::System.Data.DataColumn columncexch_code;
            
            private global::System.Data.DataColumn columncexch_name;
            
            private global::System.Data.DataColumn columnfexchrate;
            
            private global::System.Data.DataColumn columnidec;
            
            private global::System.Data.DataColumn columnbcal;
            
            private global::System.Data.DataColumn columnbcostsettle;
            
            private global::System.Data.DataColumn columnccostsettle;
            
            private global::System.Data.DataColumn columncsportcode;
            
            private global::System.Data.DataColumn columncsportname;
            
            private global::System.Data.DataColumn columnisportid;
            
            private global::System.Data.DataColumn columncsportenglish;
            
            private global::System.Data.DataColumn columncaportcode;
            
            private global::System.Data.DataColumn columncaportname;
            
            private global::System.Data.DataColumn columniaportid;
            
            private global::System.Data.DataColumn columncaportenglish;
            
            private global::System.Data.DataColumn columncarrivalplace;
            
            private global::System.Data.DataColumn columncmemo;
            
            private global::System.Data.DataColumn columndpayment;
            
            private global::System.Data.DataColumn columndcalc;
            
            private global::System.Data.DataColumn columncoperatorcode;
            
            /// <summary>
            /// From this field on, each column has a matching Is...Null and Set...Null pair on
            /// FeeInvoiceHeaderRow further down, in the same order as these declarations;
            /// columncoperatorcode just above has its Set...Null there. Renaming or removing one of
            /// these fields means changing its property and both helpers together.
            /// </summary>
            private global::System.Data.DataColumn columncmaker;
            
            private global::System.Data.DataColumn columncverifier;
            
            private global::System.Data.DataColumn columndverifierdate;
            
            private global::System.Data.DataColumn columniverifystate;
            
            private global::System.Data.DataColumn columnivtid;
            
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columncvouchtype;
            
            private global::System.Data.DataColumn columniCalcMark;
            
            private global::System.Data.DataColumn columnbiminit;
            
            private global::System.Data.DataColumn columnbapinit;
            
            private global::System.Data.DataColumn columniorderid;
            
            private global::System.Data.DataColumn columnipayment;
            
            private global::System.Data.DataColumn columncpayment;
            
            private global::System.Data.DataColumn columncsccode;
            
            private global::System.Data.DataColumn columncscname;
            
            private global::System.Data.DataColumn columncscenname;
            
            private global::System.Data.DataColumn columncsscode;
            
            private global::System.Data.DataColumn columncssname;
            
            private global::System.Data.DataColumn columnccancelno;
            
            /// <summary>
            /// columncdefine1 through columncdefine16 form one numbered run of sixteen fields. Each
            /// has its own cdefineNColumn property and its own Is/Set pair on the row. The run is
            /// declared field by field rather than as an array, so each column is reached only
            /// through its own named members.
            /// </summary>
            private global::System.Data.DataColumn columncdefine1;
            
            private global::System.Data.DataColumn columncdefine2;
            
            private global::System.Data.DataColumn columncdefine3;
            
            private global::System.Data.DataColumn columncdefine4;
            
            private global::System.Data.DataColumn columncdefine5;
            
            private global::System.Data.DataColumn columncdefine6;
            
            private global::System.Data.DataColumn columncdefine7;
            
            private global::System.Data.DataColumn columncdefine8;
            
            private global::System.Data.DataColumn columncdefine9;
            
            private global::System.Data.DataColumn columncdefine10;
            
            private global::System.Data.DataColumn columncdefine11;
            
            private global::System.Data.DataColumn columncdefine12;
            
            private global::System.Data.DataColumn columncdefine13;
            
            private global::System.Data.DataColumn columncdefine14;
            
            private global::System.Data.DataColumn columncdefine15;
            
            private global::System.Data.DataColumn columncdefine16;
            
            /// <summary>
            /// This field sits between the two numbered runs, and its Column property and row
            /// helpers sit in the same place among theirs.
            /// </summary>
            private global::System.Data.DataColumn columnbGeneFollowVoucher;
            
            /// <summary>
            /// columncvendefine1 through columncvendefine16 form a second run of sixteen. Their
            /// Column properties and row helpers follow the same order, so the three lists can be
            /// checked against each other line by line.
            /// </summary>
            private global::System.Data.DataColumn columncvendefine1;
            
            private global::System.Data.DataColumn columncvendefine2;
            
            private global::System.Data.DataColumn columncvendefine3;
            
            private global::System.Data.DataColumn columncvendefine4;
            
            private global::System.Data.DataColumn columncvendefine5;
            
            private global::System.Data.DataColumn columncvendefine6;
            
            private global::System.Data.DataColumn columncvendefine7;
            
            private global::System.Data.DataColumn columncvendefine8;
            
            private global::System.Data.DataColumn columncvendefine9;
            
            private global::System.Data.DataColumn columncvendefine10;
            
            private global::System.Data.DataColumn columncvendefine11;
            
            private global::System.Data.DataColumn columncvendefine12;
            
            private global::System.Data.DataColumn columncvendefine13;
            
            private global::System.Data.DataColumn columncvendefine14;
            
            private global::System.Data.DataColumn columncvendefine15;
            
            private global::System.Data.DataColumn columncvendefine16;
            
            /// <summary>
            /// The last four fields end the header's column list. Their properties and null helpers
            /// are also the last of their kind, so a column added at the end of this list belongs
            /// after them in each of the three places.
            /// </summary>
            private global::System.Data.DataColumn columndmodifydate;
            
            private global::System.Data.DataColumn columncmodifier;
            
            private global::System.Data.DataColumn columndcreatesystime;
            
            private global::System.Data.DataColumn columndmodifysystime;
            
            /// <summary>
            /// Backing delegate for the FeeInvoiceHeaderRowChanging event; it is null while no
            /// handler is attached. The event below declares explicit add and remove accessors over
            /// this field, so code raising the event has to read this field and test it for null
            /// first.
            /// </summary>
            private FeeInvoiceHeaderRowChangeEventHandler feeInvoiceHeaderRowChanging;
            
            /// <summary>
            /// Explicit accessors replace the compiler-made ones so that each can carry the
            /// Synchronized attribute. Subscribers still use += and -= on the event as usual.
            /// </summary>
            public event FeeInvoiceHeaderRowChangeEventHandler FeeInvoiceHeaderRowChanging {
                // MethodImplOptions.Synchronized makes the accessor lock on this table instance
                // while it runs, so concurrent subscriptions cannot lose a handler. All eight
                // accessors of the four events here share that one lock, and any other lock taken
                // on the table object contends with them.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Delegate combination appends value to the invocation list. Attaching the
                    // same handler twice makes it run twice per event, and adding to a null field
                    // simply stores value.
                    this.feeInvoiceHeaderRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    // Removal drops the last occurrence of value from the list. Removing a handler
                    // that was never added leaves the field unchanged, and removing the only
                    // handler sets it back to null.
                    this.feeInvoiceHeaderRowChanging -= value;
                }
            }
            
            /// <summary>
            /// Backing delegate for FeeInvoiceHeaderRowChanged, kept apart from the Changing one so
            /// the two handler lists never mix. The same null-when-empty rule applies.
            /// </summary>
            private FeeInvoiceHeaderRowChangeEventHandler feeInvoiceHeaderRowChanged;
            
            public event FeeInvoiceHeaderRowChangeEventHandler FeeInvoiceHeaderRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.feeInvoiceHeaderRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.feeInvoiceHeaderRowChanged -= value;
                }
            }
            
            /// <summary>
            /// Backing delegate for the Deleting event. Each of the four events has a private field
            /// of its own, so a handler must be removed from the same event it was added to.
            /// </summary>
            private FeeInvoiceHeaderRowChangeEventHandler feeInvoiceHeaderRowDeleting;
            
            public event FeeInvoiceHeaderRowChangeEventHandler FeeInvoiceHeaderRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.feeInvoiceHeaderRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.feeInvoiceHeaderRowDeleting -= value;
                }
            }
            
            /// <summary>
            /// Backing delegate for the Deleted event, the last of the four. Like the others it
            /// starts null, and only the add and remove accessors below change it.
            /// </summary>
            private FeeInvoiceHeaderRowChangeEventHandler feeInvoiceHeaderRowDeleted;
            
            public event FeeInvoiceHeaderRowChangeEventHandler FeeInvoiceHeaderRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.feeInvoiceHeaderRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.feeInvoiceHeaderRowDeleted -= value;
                }
            }
            
            /// <summary>
            /// Builds a header table with no rows. The name is set before BeginInit, so the table
            /// already has its final TableName while InitClass runs and when the DataSet's
            /// InitClass adds it. That name is also the key InitVars uses to find the table again.
            /// </summary>
            public FeeInvoiceHeaderDataTable() {
                // This string must stay equal to the one FeeInvoice.InitVars looks up. If the two
                // differ, InitVars leaves the DataSet's header field null, for example on a clone.
                this.TableName = "FeeInvoiceHeader";
                // BeginInit on the table holds back work that DataTable defers during
                // initialization, such as constraints or column ranges given then, until the
                // EndInit two lines down.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// The Column properties return the cached DataColumn objects, so callers can index
            /// rows with them or read their ColumnName for sort and filter strings without a
            /// lookup. Because the row helpers index by object, a change to a column's ColumnName
            /// does not break them. Swapping in a different DataColumn instance does break them
            /// unless the field follows.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            public global::System.Data.DataColumn guidColumn {
                get {
                    return this.columnguid;
                }
            }
            
            public global::System.Data.DataColumn ccodeColumn {
                get {
                    return this.columnccode;
                }
            }
            
            public global::System.Data.DataColumn ddateColumn {
                get {
                    return this.columnddate;
                }
            }
            
            public global::System.Data.DataColumn coriinvnoColumn {
                get {
                    return this.columncoriinvno;
                }
            }
            
            public global::System.Data.DataColumn cgeneralordercodeColumn {
                get {
                    return this.columncgeneralordercode;
                }
            }
            
            public global::System.Data.DataColumn dcreatedateColumn {
                get {
                    return this.columndcreatedate;
                }
            }
            
            public global::System.Data.DataColumn cvencodeColumn {
                get {
                    return this.columncvencode;
                }
            }
            
            public global::System.Data.DataColumn cvennameColumn {
                get {
                    return this.columncvenname;
                }
            }
            
            public global::System.Data.DataColumn cvenabbnameColumn {
                get {
                    return this.columncvenabbname;
                }
            }
            
            public global::System.Data.DataColumn cVenEnNameColumn {
                get {
                    return this.columncVenEnName;
                }
            }
            
            public global::System.Data.DataColumn cinsteadcodeColumn {
                get {
                    return this.columncinsteadcode;
                }
            }
            
            public global::System.Data.DataColumn cinsteadnameColumn {
                get {
                    return this.columncinsteadname;
                }
            }
            
            public global::System.Data.DataColumn cdepcodeColumn {
                get {
                    return this.columncdepcode;
                }
            }
            
            public global::System.Data.DataColumn cdepnameColumn {
                get {
                    return this.columncdepname;
                }
            }
            
            public global::System.Data.DataColumn cpersoncodeColumn {
                get {
                    return this.columncpersoncode;
                }
            }
            
            public global::System.Data.DataColumn cpersonnameColumn {
                get {
                    return this.columncpersonname;
                }
            }
            
            public global::System.Data.DataColumn iimbustypeColumn {
                get {
                    return this.columniimbustype;
                }
            }
            
            public global::System.Data.DataColumn cimbustypeColumn {
                get {
                    return this.columncimbustype;
                }
            }
            
            public global::System.Data.DataColumn cptcodeColumn {
                get {
                    return this.columncptcode;
                }
            }
            
            public global::System.Data.DataColumn cptnameColumn {
                get {
                    return this.columncptname;
                }
            }
            
            public global::System.Data.DataColumn cinvoicetypecodeColumn {
                get {
                    return this.columncinvoicetypecode;
                }
            }
            
            public global::System.Data.DataColumn cinvoicetypenameColumn {
                get {
                    return this.columncinvoicetypename;
                }
            }
            
            public global::System.Data.DataColumn ctmcodeColumn {
                get {
                    return this.columnctmcode;
                }
            }
            
            public global::System.Data.DataColumn ctmnameColumn {
                get {
                    return this.columnctmname;
                }
            }
            
            public global::System.Data.DataColumn ctransordercodeColumn {
                get {
                    return this.columnctransordercode;
                }
            }
            
            public global::System.Data.DataColumn cincotermcodeColumn {
                get {
                    return this.columncincotermcode;
                }
            }
            
            public global::System.Data.DataColumn ccreditcodeColumn {
                get {
                    return this.columnccreditcode;
                }
            }
            
            public global::System.Data.DataColumn dcreditdateColumn {
                get {
                    return this.columndcreditdate;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankaccountColumn {
                get {
                    return this.columnccreditbankaccount;
                }
            }
            
            public global::System.Data.DataColumn cpaycodeColumn {
                get {
                    return this.columncpaycode;
                }
            }
            
            public global::System.Data.DataColumn cpaynameColumn {
                get {
                    return this.columncpayname;
                }
            }
            
            public global::System.Data.DataColumn cgatheringplanColumn {
                get {
                    return this.columncgatheringplan;
                }
            }
            
            public global::System.Data.DataColumn icreditdaysColumn {
                get {
                    return this.columnicreditdays;
                }
            }
            
            public global::System.Data.DataColumn dcreditstartColumn {
                get {
                    return this.columndcreditstart;
                }
            }
            
            public global::System.Data.DataColumn dgatheringdateColumn {
                get {
                    return this.columndgatheringdate;
                }
            }
            
            public global::System.Data.DataColumn dportdateColumn {
                get {
                    return this.columndportdate;
                }
            }
            
            public global::System.Data.DataColumn cexch_codeColumn {
                get {
                    return this.columncexch_code;
                }
            }
            
            public global::System.Data.DataColumn cexch_nameColumn {
                get {
                    return this.columncexch_name;
                }
            }
            
            public global::System.Data.DataColumn fexchrateColumn {
                get {
                    return this.columnfexchrate;
                }
            }
            
            public global::System.Data.DataColumn idecColumn {
                get {
                    return this.columnidec;
                }
            }
            
            public global::System.Data.DataColumn bcalColumn {
                get {
                    return this.columnbcal;
                }
            }
            
            public global::System.Data.DataColumn bcostsettleColumn {
                get {
                    return this.columnbcostsettle;
                }
            }
            
            public global::System.Data.DataColumn ccostsettleColumn {
                get {
                    return this.columnccostsettle;
                }
            }
            
            public global::System.Data.DataColumn csportcodeColumn {
                get {
                    return this.columncsportcode;
                }
            }
            
            public global::System.Data.DataColumn csportnameColumn {
                get {
                    return this.columncsportname;
                }
            }
            
            public global::System.Data.DataColumn isportidColumn {
                get {
                    return this.columnisportid;
                }
            }
            
            public global::System.Data.DataColumn csportenglishColumn {
                get {
                    return this.columncsportenglish;
                }
            }
            
            public global::System.Data.DataColumn caportcodeColumn {
                get {
                    return this.columncaportcode;
                }
            }
            
            public global::System.Data.DataColumn caportnameColumn {
                get {
                    return this.columncaportname;
                }
            }
            
            public global::System.Data.DataColumn iaportidColumn {
                get {
                    return this.columniaportid;
                }
            }
            
            public global::System.Data.DataColumn caportenglishColumn {
                get {
                    return this.columncaportenglish;
                }
            }
            
            public global::System.Data.DataColumn carrivalplaceColumn {
                get {
                    return this.columncarrivalplace;
                }
            }
            
            public global::System.Data.DataColumn cmemoColumn {
                get {
                    return this.columncmemo;
                }
            }
            
            public global::System.Data.DataColumn dpaymentColumn {
                get {
                    return this.columndpayment;
                }
            }
            
            public global::System.Data.DataColumn dcalcColumn {
                get {
                    return this.columndcalc;
                }
            }
            
            public global::System.Data.DataColumn coperatorcodeColumn {
                get {
                    return this.columncoperatorcode;
                }
            }
            
            public global::System.Data.DataColumn cmakerColumn {
                get {
                    return this.columncmaker;
                }
            }
            
            public global::System.Data.DataColumn cverifierColumn {
                get {
                    return this.columncverifier;
                }
            }
            
            public global::System.Data.DataColumn dverifierdateColumn {
                get {
                    return this.columndverifierdate;
                }
            }
            
            public global::System.Data.DataColumn iverifystateColumn {
                get {
                    return this.columniverifystate;
                }
            }
            
            public global::System.Data.DataColumn ivtidColumn {
                get {
                    return this.columnivtid;
                }
            }
            
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
                }
            }
            
            public global::System.Data.DataColumn cvouchtypeColumn {
                get {
                    return this.columncvouchtype;
                }
            }
            
            public global::System.Data.DataColumn iCalcMarkColumn {
                get {
                    return this.columniCalcMark;
                }
            }
            
            public global::System.Data.DataColumn biminitColumn {
                get {
                    return this.columnbiminit;
                }
            }
            
            public global::System.Data.DataColumn bapinitColumn {
                get {
                    return this.columnbapinit;
                }
            }
            
            public global::System.Data.DataColumn iorderidColumn {
                get {
                    return this.columniorderid;
                }
            }
            
            public global::System.Data.DataColumn ipaymentColumn {
                get {
                    return this.columnipayment;
                }
            }
            
            public global::System.Data.DataColumn cpaymentColumn {
                get {
                    return this.columncpayment;
                }
            }
            
            public global::System.Data.DataColumn csccodeColumn {
                get {
                    return this.columncsccode;
                }
            }
            
            public global::System.Data.DataColumn cscnameColumn {
                get {
                    return this.columncscname;
                }
            }
            
            public global::System.Data.DataColumn cscennameColumn {
                get {
                    return this.columncscenname;
                }
            }
            
            public global::System.Data.DataColumn csscodeColumn {
                get {
                    return this.columncsscode;
                }
            }
            
            public global::System.Data.DataColumn cssnameColumn {
                get {
                    return this.columncssname;
                }
            }
            
            public global::System.Data.DataColumn ccancelnoColumn {
                get {
                    return this.columnccancelno;
                }
            }
            
            /// <summary>
            /// The cdefineNColumn properties map one to one onto the sixteen numbered fields. Each
            /// property must return the field with its own number, since all share one type and the
            /// compiler cannot tell them apart.
            /// </summary>
            public global::System.Data.DataColumn cdefine1Column {
                get {
                    return this.columncdefine1;
                }
            }
            
            public global::System.Data.DataColumn cdefine2Column {
                get {
                    return this.columncdefine2;
                }
            }
            
            public global::System.Data.DataColumn cdefine3Column {
                get {
                    return this.columncdefine3;
                }
            }
            
            public global::System.Data.DataColumn cdefine4Column {
                get {
                    return this.columncdefine4;
                }
            }
            
            public global::System.Data.DataColumn cdefine5Column {
                get {
                    return this.columncdefine5;
                }
            }
            
            public global::System.Data.DataColumn cdefine6Column {
                get {
                    return this.columncdefine6;
                }
            }
            
            public global::System.Data.DataColumn cdefine7Column {
                get {
                    return this.columncdefine7;
                }
            }
            
            public global::System.Data.DataColumn cdefine8Column {
                get {
                    return this.columncdefine8;
                }
            }
            
            public global::System.Data.DataColumn cdefine9Column {
                get {
                    return this.columncdefine9;
                }
            }
            
            public global::System.Data.DataColumn cdefine10Column {
                get {
                    return this.columncdefine10;
                }
            }
            
            public global::System.Data.DataColumn cdefine11Column {
                get {
                    return this.columncdefine11;
                }
            }
            
            public global::System.Data.DataColumn cdefine12Column {
                get {
                    return this.columncdefine12;
                }
            }
            
            public global::System.Data.DataColumn cdefine13Column {
                get {
                    return this.columncdefine13;
                }
            }
            
            public global::System.Data.DataColumn cdefine14Column {
                get {
                    return this.columncdefine14;
                }
            }
            
            public global::System.Data.DataColumn cdefine15Column {
                get {
                    return this.columncdefine15;
                }
            }
            
            public global::System.Data.DataColumn cdefine16Column {
                get {
                    return this.columncdefine16;
                }
            }
            
            public global::System.Data.DataColumn bGeneFollowVoucherColumn {
                get {
                    return this.columnbGeneFollowVoucher;
                }
            }
            
            /// <summary>
            /// Same one-to-one mapping for the sixteen cvendefine columns. These properties are
            /// what the Iscvendefine...Null and Setcvendefine...Null helpers on the row go through.
            /// </summary>
            public global::System.Data.DataColumn cvendefine1Column {
                get {
                    return this.columncvendefine1;
                }
            }
            
            public global::System.Data.DataColumn cvendefine2Column {
                get {
                    return this.columncvendefine2;
                }
            }
            
            public global::System.Data.DataColumn cvendefine3Column {
                get {
                    return this.columncvendefine3;
                }
            }
            
            public global::System.Data.DataColumn cvendefine4Column {
                get {
                    return this.columncvendefine4;
                }
            }
            
            public global::System.Data.DataColumn cvendefine5Column {
                get {
                    return this.columncvendefine5;
                }
            }
            
            public global::System.Data.DataColumn cvendefine6Column {
                get {
                    return this.columncvendefine6;
                }
            }
            
            public global::System.Data.DataColumn cvendefine7Column {
                get {
                    return this.columncvendefine7;
                }
            }
            
            public global::System.Data.DataColumn cvendefine8Column {
                get {
                    return this.columncvendefine8;
                }
            }
            
            public global::System.Data.DataColumn cvendefine9Column {
                get {
                    return this.columncvendefine9;
                }
            }
            
            public global::System.Data.DataColumn cvendefine10Column {
                get {
                    return this.columncvendefine10;
                }
            }
            
            public global::System.Data.DataColumn cvendefine11Column {
                get {
                    return this.columncvendefine11;
                }
            }
            
            public global::System.Data.DataColumn cvendefine12Column {
                get {
                    return this.columncvendefine12;
                }
            }
            
            public global::System.Data.DataColumn cvendefine13Column {
                get {
                    return this.columncvendefine13;
                }
            }
            
            public global::System.Data.DataColumn cvendefine14Column {
                get {
                    return this.columncvendefine14;
                }
            }
            
            public global::System.Data.DataColumn cvendefine15Column {
                get {
                    return this.columncvendefine15;
                }
            }
            
            public global::System.Data.DataColumn cvendefine16Column {
                get {
                    return this.columncvendefine16;
                }
            }
            
            /// <summary>
            /// The last four Column properties. Like the rest, each call is a plain field read with
            /// no lookup.
            /// </summary>
            public global::System.Data.DataColumn dmodifydateColumn {
                get {
                    return this.columndmodifydate;
                }
            }
            
            public global::System.Data.DataColumn cmodifierColumn {
                get {
                    return this.columncmodifier;
                }
            }
            
            public global::System.Data.DataColumn dcreatesystimeColumn {
                get {
                    return this.columndcreatesystime;
                }
            }
            
            public global::System.Data.DataColumn dmodifysystimeColumn {
                get {
                    return this.columndmodifysystime;
                }
            }
            
            /// <summary>
            /// Count is Rows.Count, which includes rows marked Deleted until AcceptChanges removes
            /// them. A loop from 0 to Count - 1 through the indexer below can therefore meet
            /// deleted rows. Browsable(false) hides the property from designer grids.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed indexer over Rows. The position follows Rows order, not any sort or key, and
            /// an index outside 0 to Count - 1 makes Rows[index] throw.
            /// </summary>
            public FeeInvoiceHeaderRow this[int index] {
                get {
                    // The cast expects every row in this table to be a FeeInvoiceHeaderRow; a row
                    // of any other type here would throw InvalidCastException.
                    return ((FeeInvoiceHeaderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row the caller built beforehand. The row must be detached and created by this
            /// table. It enters with RowState Added and stays so until AcceptChanges.
            /// </summary>
            public void AddFeeInvoiceHeaderRow(FeeInvoiceHeaderRow row) {
                // Rows.Add throws ArgumentNullException for null and ArgumentException if the row
                // already belongs to this or another table. With constraints enforced, a unique or
                // null violation throws and the row is not added.
                this.Rows.Add(row);
            }
            
        }
        
        public partial class FeeInvoiceHeaderRow {
            
            /// <summary>
            /// Writes DBNull into the row through the table's column object; Convert.DBNull is the
            /// same singleton as DBNull.Value. The write goes through the row indexer, so it raises
            /// the table's ColumnChanging and ColumnChanged events. It can throw
            /// NoNullAllowedException if the column disallows nulls.
            /// </summary>
            public void SetcoperatorcodeNull() {
                this[this.tableFeeInvoiceHeader.coperatorcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the row's value in this column is DBNull. Check this before casting the
            /// value to a value type, since casting DBNull throws InvalidCastException. On a row
            /// marked Deleted the call throws DeletedRowInaccessibleException, because there is no
            /// current value to read.
            /// </summary>
            public bool IscmakerNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cmakerColumn);
            }
            
            /// <summary>
            /// Each Set...Null helper is the write side of the Is...Null just above it. After it
            /// succeeds, the matching Is...Null returns true until another value is written.
            /// </summary>
            public void SetcmakerNull() {
                this[this.tableFeeInvoiceHeader.cmakerColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns false for any value other than DBNull, including one the row got from the
            /// column's DefaultValue when it was created.
            /// </summary>
            public bool IscverifierNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cverifierColumn);
            }
            
            public void SetcverifierNull() {
                this[this.tableFeeInvoiceHeader.cverifierColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNull tests for DBNull only, so a stored zero or false counts as not null here,
            /// whatever the column's type.
            /// </summary>
            public bool IsdverifierdateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dverifierdateColumn);
            }
            
            public void SetdverifierdateNull() {
                this[this.tableFeeInvoiceHeader.dverifierdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A detached row from NewRow already has a value to read, so these checks work on it
            /// before it is added. Rows marked Deleted are the ones without a readable value.
            /// </summary>
            public bool IsiverifystateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.iverifystateColumn);
            }
            
            public void SetiverifystateNull() {
                this[this.tableFeeInvoiceHeader.iverifystateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsivtidNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ivtidColumn);
            }
            
            public void SetivtidNull() {
                this[this.tableFeeInvoiceHeader.ivtidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// As with every helper here, the check reads the row's default version: Current for a
            /// row at rest, or Proposed while an edit begun by BeginEdit is open. A null written
            /// inside an edit therefore shows up here before EndEdit.
            /// </summary>
            public bool IsuftsNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.uftsColumn);
            }
            
            /// <summary>
            /// Setting DBNull outside an edit changes the Current value at once and marks an
            /// Unchanged row Modified. Inside an edit it stays Proposed until EndEdit, and
            /// CancelEdit throws it away.
            /// </summary>
            public void SetuftsNull() {
                this[this.tableFeeInvoiceHeader.uftsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reading a null column through the row indexer yields DBNull.Value, never C# null.
            /// That is why these helpers test with IsNull rather than comparing with null.
            /// </summary>
            public bool IscvouchtypeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvouchtypeColumn);
            }
            
            public void SetcvouchtypeNull() {
                this[this.tableFeeInvoiceHeader.cvouchtypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiCalcMarkNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.iCalcMarkColumn);
            }
            
            public void SetiCalcMarkNull() {
                this[this.tableFeeInvoiceHeader.iCalcMarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Passing the DataColumn skips the name lookup that the string overload of
            /// DataRow.IsNull would do on every call.
            /// </summary>
            public bool IsbiminitNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.biminitColumn);
            }
            
            public void SetbiminitNull() {
                this[this.tableFeeInvoiceHeader.biminitColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsbapinitNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.bapinitColumn);
            }
            
            public void SetbapinitNull() {
                this[this.tableFeeInvoiceHeader.bapinitColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiorderidNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.iorderidColumn);
            }
            
            public void SetiorderidNull() {
                this[this.tableFeeInvoiceHeader.iorderidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsipaymentNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ipaymentColumn);
            }
            
            public void SetipaymentNull() {
                this[this.tableFeeInvoiceHeader.ipaymentColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpaymentNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cpaymentColumn);
            }
            
            public void SetcpaymentNull() {
                this[this.tableFeeInvoiceHeader.cpaymentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A later RejectChanges restores the Original value, which undoes a DBNull written by
            /// these helpers since the last AcceptChanges.
            /// </summary>
            public bool IscsccodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.csccodeColumn);
            }
            
            public void SetcsccodeNull() {
                this[this.tableFeeInvoiceHeader.csccodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscscnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cscnameColumn);
            }
            
            public void SetcscnameNull() {
                this[this.tableFeeInvoiceHeader.cscnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscscennameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cscennameColumn);
            }
            
            public void SetcscennameNull() {
                this[this.tableFeeInvoiceHeader.cscennameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsscodeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.csscodeColumn);
            }
            
            public void SetcsscodeNull() {
                this[this.tableFeeInvoiceHeader.csscodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscssnameNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cssnameColumn);
            }
            
            public void SetcssnameNull() {
                this[this.tableFeeInvoiceHeader.cssnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsccancelnoNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.ccancelnoColumn);
            }
            
            public void SetccancelnoNull() {
                this[this.tableFeeInvoiceHeader.ccancelnoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The cdefine helpers come as sixteen Is/Set pairs in number order. Each goes through
            /// its own cdefineNColumn property, so the pair for one number never touches another
            /// column.
            /// </summary>
            public bool Iscdefine1Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine1Column);
            }
            
            public void Setcdefine1Null() {
                this[this.tableFeeInvoiceHeader.cdefine1Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine2Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine2Column);
            }
            
            public void Setcdefine2Null() {
                this[this.tableFeeInvoiceHeader.cdefine2Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine3Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine3Column);
            }
            
            public void Setcdefine3Null() {
                this[this.tableFeeInvoiceHeader.cdefine3Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine4Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine4Column);
            }
            
            public void Setcdefine4Null() {
                this[this.tableFeeInvoiceHeader.cdefine4Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine5Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine5Column);
            }
            
            public void Setcdefine5Null() {
                this[this.tableFeeInvoiceHeader.cdefine5Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine6Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine6Column);
            }
            
            public void Setcdefine6Null() {
                this[this.tableFeeInvoiceHeader.cdefine6Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine7Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine7Column);
            }
            
            public void Setcdefine7Null() {
                this[this.tableFeeInvoiceHeader.cdefine7Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine8Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine8Column);
            }
            
            public void Setcdefine8Null() {
                this[this.tableFeeInvoiceHeader.cdefine8Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine9Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine9Column);
            }
            
            public void Setcdefine9Null() {
                this[this.tableFeeInvoiceHeader.cdefine9Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine10Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine10Column);
            }
            
            public void Setcdefine10Null() {
                this[this.tableFeeInvoiceHeader.cdefine10Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine11Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine11Column);
            }
            
            public void Setcdefine11Null() {
                this[this.tableFeeInvoiceHeader.cdefine11Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine12Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine12Column);
            }
            
            public void Setcdefine12Null() {
                this[this.tableFeeInvoiceHeader.cdefine12Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine13Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine13Column);
            }
            
            public void Setcdefine13Null() {
                this[this.tableFeeInvoiceHeader.cdefine13Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine14Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine14Column);
            }
            
            public void Setcdefine14Null() {
                this[this.tableFeeInvoiceHeader.cdefine14Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine15Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine15Column);
            }
            
            public void Setcdefine15Null() {
                this[this.tableFeeInvoiceHeader.cdefine15Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine16Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cdefine16Column);
            }
            
            public void Setcdefine16Null() {
                this[this.tableFeeInvoiceHeader.cdefine16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This pair sits between the two numbered runs, matching where
            /// columnbGeneFollowVoucher is declared among the fields.
            /// </summary>
            public bool IsbGeneFollowVoucherNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.bGeneFollowVoucherColumn);
            }
            
            public void SetbGeneFollowVoucherNull() {
                this[this.tableFeeInvoiceHeader.bGeneFollowVoucherColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The sixteen cvendefine pairs follow, each reaching its column through the table's
            /// cvendefineNColumn property, in the same order as the fields and properties.
            /// </summary>
            public bool Iscvendefine1Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine1Column);
            }
            
            public void Setcvendefine1Null() {
                this[this.tableFeeInvoiceHeader.cvendefine1Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine2Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine2Column);
            }
            
            public void Setcvendefine2Null() {
                this[this.tableFeeInvoiceHeader.cvendefine2Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine3Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine3Column);
            }
            
            public void Setcvendefine3Null() {
                this[this.tableFeeInvoiceHeader.cvendefine3Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine4Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine4Column);
            }
            
            public void Setcvendefine4Null() {
                this[this.tableFeeInvoiceHeader.cvendefine4Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine5Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine5Column);
            }
            
            public void Setcvendefine5Null() {
                this[this.tableFeeInvoiceHeader.cvendefine5Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine6Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine6Column);
            }
            
            public void Setcvendefine6Null() {
                this[this.tableFeeInvoiceHeader.cvendefine6Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine7Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine7Column);
            }
            
            public void Setcvendefine7Null() {
                this[this.tableFeeInvoiceHeader.cvendefine7Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine8Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine8Column);
            }
            
            public void Setcvendefine8Null() {
                this[this.tableFeeInvoiceHeader.cvendefine8Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine9Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine9Column);
            }
            
            public void Setcvendefine9Null() {
                this[this.tableFeeInvoiceHeader.cvendefine9Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine10Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine10Column);
            }
            
            public void Setcvendefine10Null() {
                this[this.tableFeeInvoiceHeader.cvendefine10Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine11Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine11Column);
            }
            
            public void Setcvendefine11Null() {
                this[this.tableFeeInvoiceHeader.cvendefine11Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine12Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine12Column);
            }
            
            public void Setcvendefine12Null() {
                this[this.tableFeeInvoiceHeader.cvendefine12Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine13Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine13Column);
            }
            
            public void Setcvendefine13Null() {
                this[this.tableFeeInvoiceHeader.cvendefine13Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine14Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine14Column);
            }
            
            public void Setcvendefine14Null() {
                this[this.tableFeeInvoiceHeader.cvendefine14Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine15Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine15Column);
            }
            
            public void Setcvendefine15Null() {
                this[this.tableFeeInvoiceHeader.cvendefine15Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine16Null() {
                return this.IsNull(this.tableFeeInvoiceHeader.cvendefine16Column);
            }
            
            public void Setcvendefine16Null() {
                this[this.tableFeeInvoiceHeader.cvendefine16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// These helpers can only clear a value or test for a cleared one. Writing a real value
            /// goes through the row indexer.
            /// </summary>
            public bool IsdmodifydateNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dmodifydateColumn);
            }
            
            public void SetdmodifydateNull() {
                this[this.tableFeeInvoiceHeader.dmodifydateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// After AcceptChanges, a DBNull written by these helpers becomes the Original value as
            /// well, so RejectChanges no longer brings back the earlier value.
            /// </summary>
            public bool IscmodifierNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.cmodifierColumn);
            }
            
            public void SetcmodifierNull() {
                this[this.tableFeeInvoiceHeader.cmodifierColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdcreatesystimeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dcreatesystimeColumn);
            }
            
            public void SetdcreatesystimeNull() {
                this[this.tableFeeInvoiceHeader.dcreatesystimeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdmodifysystimeNull() {
                return this.IsNull(this.tableFeeInvoiceHeader.dmodifysystimeColumn);
            }
            
            /// <summary>
            /// Like every helper above, it reaches the column through tableFeeInvoiceHeader, so
            /// that reference must be this row's own table for the write to land in the right
            /// column.
            /// </summary>
            public void SetdmodifysystimeNull() {
                this[this.tableFeeInvoiceHeader.dmodifysystimeColumn] = global::System.Convert.DBNull;
            }
            
        }
        
        /// <summary>
        /// Event data for the header row events: it pairs the typed row with the DataRowAction that
        /// describes the change. It adds no logic, so handlers get exactly the row and action that
        /// were passed in.
        /// </summary>
        public class FeeInvoiceHeaderRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The affected row, stored as given; the constructor does not check it for null.
            /// </summary>
            private FeeInvoiceHeaderRow eventRow;
            
            /// <summary>
            /// What happened to the row, as a DataRowAction such as Add, Change, Delete, Commit or
            /// Rollback. The enum is a flags type, so combined values such as
            /// ChangeCurrentAndOriginal can also appear.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Both values are set once here and exposed only through read-only properties, so no
            /// handler can change what the next handler sees.
            /// </summary>
            public FeeInvoiceHeaderRowChangeEvent(FeeInvoiceHeaderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public FeeInvoiceHeaderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The action names the change being reported. RowState read from the row may differ,
            /// because it shows the row's state at the moment it is read.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class FeeInvoiceDetailDataTable {
            
            /// <summary>
            /// Field for the autoid column, the first of the detail table's columns. As in the
            /// header table, each field here backs the XColumn property of the same name, and row
            /// code reads it through that property.
            /// </summary>
            private global::System.Data.DataColumn columnautoid;
            
            /// <summary>
            /// The detail table has its own id column, a separate DataColumn object from the
            /// header's. A header column cannot index a detail row, and the DataSet adds no
            /// relation between the two id columns.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnguids;
            
            private global::System.Data.DataColumn columncinvcode;
            
            private global::System.Data.DataColumn columncinvname;
            
            private global::System.Data.DataColumn columncenglishname;
            
            private global::System.Data.DataColumn columncinvaddcode;
            
            private global::System.Data.DataColumn columncinvstd;
            
            private global::System.Data.DataColumn columnccomunitcode;
            
            private global::System.Data.DataColumn columnccomunitname;
            
            private global::System.Data.DataColumn columncpucomunitcode;
            
            private global::System.Data.DataColumn columncpucomunitname;
            
            private global::System.Data.DataColumn columnfchangrate;
            
            private global::System.Data.DataColumn columnfquantity;
            
            private global::System.Data.DataColumn columnfnum;
            
            private global::System.Data.DataColumn columnfinqty;
            
            private global::System.Data.DataColumn columnfinnum;
            
            private global::System.Data.DataColumn columnfprice;
            
            private global::System.Data.DataColumn columnfmoney;
            
            private global::System.Data.DataColumn columnfnatprice;
            
            private global::System.Data.DataColumn columnfnatmoney;
            
            private global::System.Data.DataColumn columnftaxprice;
            
            private global::System.Data.DataColumn columnftaxmoney;
            
            private global::System.Data.DataColumn columnfnattaxprice;
            
            private global::System.Data.DataColumn columnfnattaxmoney;
            
            private global::System.Data.DataColumn columnftax;
            
            private global::System.Data.DataColumn columnfnattax;
            
            private global::System.Data.DataColumn columndcalcdate;
            
            private global::System.Data.DataColumn columncitem_class;
            
            private global::System.Data.DataColumn columncitem_cname;
            
            private global::System.Data.DataColumn columncitemcode;
            
            private global::System.Data.DataColumn columncitemname;
            
            private global::System.Data.DataColumn columnfoverflowrange;
            
            private global::System.Data.DataColumn columncveninvcode;
            
            private global::System.Data.DataColumn columncveninvname;
            
            private global::System.Data.DataColumn columncnlostcode;
            
            private global::System.Data.DataColumn columnilostquan;
            
            private global::System.Data.DataColumn columnmnlosttax;
            
            private global::System.Data.DataColumn columninlostquan;
            
            private global::System.Data.DataColumn columninlostMoney;
            
            /// <summary>
            /// The four *_source fields sit together and keep their underscores in the property
            /// names, such as objectid_sourceColumn.
            /// </summary>
            private global::System.Data.DataColumn columnobjectid_source;
            
            private global::System.Data.DataColumn columnautoid_source;
            
            private global::System.Data.DataColumn columnufts_source;
            
            private global::System.Data.DataColumn columnirowno_source;
            
            /// <summary>
            /// columncfree1 through columncfree10 form a run of ten fields, with matching
            /// cfreeNColumn properties in the same order.
            /// </summary>
            private global::System.Data.DataColumn columncfree1;
            
            private global::System.Data.DataColumn columncfree2;
            
            private global::System.Data.DataColumn columncfree3;
            
            private global::System.Data.DataColumn columncfree4;
            
            private global::System.Data.DataColumn columncfree5;
            
            private global::System.Data.DataColumn columncfree6;
            
            private global::System.Data.DataColumn columncfree7;
            
            private global::System.Data.DataColumn columncfree8;
            
            private global::System.Data.DataColumn columncfree9;
            
            private global::System.Data.DataColumn columncfree10;
            
            /// <summary>
            /// This run is numbered cdefine22 through cdefine37, sixteen fields. The numbers are
            /// part of the names, so the matching properties carry the same numbers.
            /// </summary>
            private global::System.Data.DataColumn columncdefine22;
            
            private global::System.Data.DataColumn columncdefine23;
            
            private global::System.Data.DataColumn columncdefine24;
            
            private global::System.Data.DataColumn columncdefine25;
            
            private global::System.Data.DataColumn columncdefine26;
            
            private global::System.Data.DataColumn columncdefine27;
            
            private global::System.Data.DataColumn columncdefine28;
            
            private global::System.Data.DataColumn columncdefine29;
            
            private global::System.Data.DataColumn columncdefine30;
            
            private global::System.Data.DataColumn columncdefine31;
            
            private global::System.Data.DataColumn columncdefine32;
            
            private global::System.Data.DataColumn columncdefine33;
            
            private global::System.Data.DataColumn columncdefine34;
            
            private global::System.Data.DataColumn columncdefine35;
            
            private global::System.Data.DataColumn columncdefine36;
            
            private global::System.Data.DataColumn columncdefine37;
            
            /// <summary>
            /// columncinvdefine1 through columncinvdefine16 form another run of sixteen, with
            /// cinvdefineNColumn properties in the same order.
            /// </summary>
            private global::System.Data.DataColumn columncinvdefine1;
            
            private global::System.Data.DataColumn columncinvdefine2;
            
            private global::System.Data.DataColumn columncinvdefine3;
            
            private global::System.Data.DataColumn columncinvdefine4;
            
            private global::System.Data.DataColumn columncinvdefine5;
            
            private global::System.Data.DataColumn columncinvdefine6;
            
            private global::System.Data.DataColumn columncinvdefine7;
            
            private global::System.Data.DataColumn columncinvdefine8;
            
            private global::System.Data.DataColumn columncinvdefine9;
            
            private global::System.Data.DataColumn columncinvdefine10;
            
            private global::System.Data.DataColumn columncinvdefine11;
            
            private global::System.Data.DataColumn columncinvdefine12;
            
            private global::System.Data.DataColumn columncinvdefine13;
            
            private global::System.Data.DataColumn columncinvdefine14;
            
            private global::System.Data.DataColumn columncinvdefine15;
            
            private global::System.Data.DataColumn columncinvdefine16;
            
            private global::System.Data.DataColumn columnigrouptype;
            
            private global::System.Data.DataColumn columncordercode;
            
            private global::System.Data.DataColumn columniorderrowno;
            
            private global::System.Data.DataColumn columniorderautoid;
            
            private global::System.Data.DataColumn columnsotypeid;
            
            private global::System.Data.DataColumn columncsocode;
            
            private global::System.Data.DataColumn columnisorowno;
            
            private global::System.Data.DataColumn columnsodid;
            
            private global::System.Data.DataColumn columnfpaymoney;
            
            private global::System.Data.DataColumn columnfnatpaymoney;
            
            private global::System.Data.DataColumn columnccredence;
            
            private global::System.Data.DataColumn columncciqcode;
            
            private global::System.Data.DataColumn columncexpcode;
            
            private global::System.Data.DataColumn columnitaxrate;
            
            private global::System.Data.DataColumn columncExpName;
            
            private global::System.Data.DataColumn columncExpEnName;
            
            private global::System.Data.DataColumn columnbGeneFollowVoucherDetail;
            
            /// <summary>
            /// Builds an empty detail table named to match the key FeeInvoice.InitVars uses for it.
            /// Its InitClass is bracketed by BeginInit and EndInit, as in the header table.
            /// </summary>
            public FeeInvoiceDetailDataTable() {
                // Must match the string in the detail lookup of FeeInvoice.InitVars; otherwise the
                // DataSet's detail field ends up null, for example on a clone.
                this.TableName = "FeeInvoiceDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// The detail Column properties follow the field order one to one, each returning its
            /// cached DataColumn.
            /// </summary>
            public global::System.Data.DataColumn autoidColumn {
                get {
                    return this.columnautoid;
                }
            }
            
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            public global::System.Data.DataColumn guidsColumn {
                get {
                    return this.columnguids;
                }
            }
            
            public global::System.Data.DataColumn cinvcodeColumn {
                get {
                    return this.columncinvcode;
                }
            }
            
            public global::System.Data.DataColumn cinvnameColumn {
                get {
                    return this.columncinvname;
                }
            }
            
            public global::System.Data.DataColumn cenglishnameColumn {
                get {
                    return this.columncenglishname;
                }
            }
            
            public global::System.Data.DataColumn cinvaddcodeColumn {
                get {
                    return this.columncinvaddcode;
                }
            }
            
            public global::System.Data.DataColumn cinvstdColumn {
                get {
                    return this.columncinvstd;
                }
            }
            
            public global::System.Data.DataColumn ccomunitcodeColumn {
                get {
                    return this.columnccomunitcode;
                }
            }
            
            public global::System.Data.DataColumn ccomunitnameColumn {
                get {
                    return this.columnccomunitname;
                }
            }
            
            public global::System.Data.DataColumn cpucomunitcodeColumn {
                get {
                    return this.columncpucomunitcode;
                }
            }
            
            public global::System.Data.DataColumn cpucomunitnameColumn {
                get {
                    return this.columncpucomunitname;
                }
            }
            
            public global::System.Data.DataColumn fchangrateColumn {
                get {
                    return this.columnfchangrate;
                }
            }
            
            public global::System.Data.DataColumn fquantityColumn {
                get {
                    return this.columnfquantity;
                }
            }
            
            public global::System.Data.DataColumn fnumColumn {
                get {
                    return this.columnfnum;
                }
            }
            
            public global::System.Data.DataColumn finqtyColumn {
                get {
                    return this.columnfinqty;
                }
            }
            
            public global::System.Data.DataColumn finnumColumn {
                get {
                    return this.columnfinnum;
                }
            }
            
            public global::System.Data.DataColumn fpriceColumn {
                get {
                    return this.columnfprice;
                }
            }
            
            public global::System.Data.DataColumn fmoneyColumn {
                get {
                    return this.columnfmoney;
                }
            }
            
            public global::System.Data.DataColumn fnatpriceColumn {
                get {
                    return this.columnfnatprice;
                }
            }
            
            public global::System.Data.DataColumn fnatmoneyColumn {
                get {
                    return this.columnfnatmoney;
                }
            }
            
            public global::System.Data.DataColumn ftaxpriceColumn {
                get {
                    return this.columnftaxprice;
                }
            }
            
            public global::System.Data.DataColumn ftaxmoneyColumn {
                get {
                    return this.columnftaxmoney;
                }
            }
            
            public global::System.Data.DataColumn fnattaxpriceColumn {
                get {
                    return this.columnfnattaxprice;
                }
            }
            
            public global::System.Data.DataColumn fnattaxmoneyColumn {
                get {
                    return this.columnfnattaxmoney;
                }
            }
            
            public global::System.Data.DataColumn ftaxColumn {
                get {
                    return this.columnftax;
                }
            }
            
            public global::System.Data.DataColumn fnattaxColumn {
                get {
                    return this.columnfnattax;
                }
            }
            
            public global::System.Data.DataColumn dcalcdateColumn {
                get {
                    return this.columndcalcdate;
                }
            }
            
            public global::System.Data.DataColumn citem_classColumn {
                get {
                    return this.columncitem_class;
                }
            }
            
            public global::System.Data.DataColumn citem_cnameColumn {
                get {
                    return this.columncitem_cname;
                }
            }
            
            public global::System.Data.DataColumn citemcodeColumn {
                get {
                    return this.columncitemcode;
                }
            }
            
            public global::System.Data.DataColumn citemnameColumn {
                get {
                    return this.columncitemname;
                }
            }
            
            public global::System.Data.DataColumn foverflowrangeColumn {
                get {
                    return this.columnfoverflowrange;
                }
            }
            
            public global::System.Data.DataColumn cveninvcodeColumn {
                get {
                    return this.columncveninvcode;
                }
            }
            
            public global::System.Data.DataColumn cveninvnameColumn {
                get {
                    return this.columncveninvname;
                }
            }
            
            public global::System.Data.DataColumn cnlostcodeColumn {
                get {
                    return this.columncnlostcode;
                }
            }
            
            public global::System.Data.DataColumn ilostquanColumn {
                get {
                    return this.columnilostquan;
                }
            }
            
            public global::System.Data.DataColumn mnlosttaxColumn {
                get {
                    return this.columnmnlosttax;
                }
            }
            
            public global::System.Data.DataColumn inlostquanColumn {
                get {
                    return this.columninlostquan;
                }
            }
            
            public global::System.Data.DataColumn inlostMoneyColumn {
                get {
                    return this.columninlostMoney;
                }
            }
            
            public global::System.Data.DataColumn objectid_sourceColumn {
                get {
                    return this.columnobjectid_source;
                }
            }
            
            public global::System.Data.DataColumn autoid_sourceColumn {
                get {
                    return this.columnautoid_source;
                }
            }
            
            public global::System.Data.DataColumn ufts_sourceColumn {
                get {
                    return this.columnufts_source;
                }
            }
            
            public global::System.Data.DataColumn irowno_sourceColumn {
                get {
                    return this.columnirowno_source;
                }
            }
            
            /// <summary>
            /// cfree1Column to cfree10Column mirror the ten cfree fields in number order.
            /// </summary>
            public global::System.Data.DataColumn cfree1Column {
                get {
                    return this.columncfree1;
                }
            }
            
            public global::System.Data.DataColumn cfree2Column {
                get {
                    return this.columncfree2;
                }
            }
            
            public global::System.Data.DataColumn cfree3Column {
                get {
                    return this.columncfree3;
                }
            }
            
            public global::System.Data.DataColumn cfree4Column {
                get {
                    return this.columncfree4;
                }
            }
            
            public global::System.Data.DataColumn cfree5Column {
                get {
                    return this.columncfree5;
                }
            }
            
            public global::System.Data.DataColumn cfree6Column {
                get {
                    return this.columncfree6;
                }
            }
            
            public global::System.Data.DataColumn cfree7Column {
                get {
                    return this.columncfree7;
                }
            }
            
            public global::System.Data.DataColumn cfree8Column {
                get {
                    return this.columncfree8;
                }
            }
            
            public global::System.Data.DataColumn cfree9Column {
                get {
                    return this.columncfree9;
                }
            }
            
            public global::System.Data.DataColumn cfree10Column {
                get {
                    return this.columncfree10;
                }
            }
            
            /// <summary>
            /// cdefine22Column to cdefine37Column mirror that run. Their numbers match the detail
            /// fields, not the header table's cdefine properties.
            /// </summary>
            public global::System.Data.DataColumn cdefine22Column {
                get {
                    return this.columncdefine22;
                }
            }
            
            public global::System.Data.DataColumn cdefine23Column {
                get {
                    return this.columncdefine23;
                }
            }
            
            public global::System.Data.DataColumn cdefine24Column {
                get {
                    return this.columncdefine24;
                }
            }
            
            public global::System.Data.DataColumn cdefine25Column {
                get {
                    return this.columncdefine25;
                }
            }
            
            public global::System.Data.DataColumn cdefine26Column {
                get {
                    return this.columncdefine26;
                }
            }
            
            public global::System.Data.DataColumn cdefine27Column {
                get {
                    return this.columncdefine27;
                }
            }
            
            public global::System.Data.DataColumn cdefine28Column {
                get {
                    return this.columncdefine28;
                }
            }
            
            public global::System.Data.DataColumn cdefine29Column {
                get {
                    return this.columncdefine29;
                }
            }
            
            public global::System.Data.DataColumn cdefine30Column {
                get {
                    return this.columncdefine30;
                }
            }
            
            public global::System.Data.DataColumn cdefine31Column {
                get {
                    return this.columncdefine31;
                }
            }
            
            public global::System.Data.DataColumn cdefine32Column {
                get {
                    return this.columncdefine32;
                }
            }
            
            public global::System.Data.DataColumn cdefine33Column {
                get {
                    return this.columncdefine33;
                }
            }
            
            public global::System.Data.DataColumn cdefine34Column {
                get {
                    return this.columncdefine34;
                }
            }
            
            public global::System.Data.DataColumn cdefine35Column {
                get {
                    return this.columncdefine35;
                }
            }
            
            public global::System.Data.DataColumn cdefine36Column {
                get {
                    return this.columncdefine36;
                }
            }
            
            public global::System.Data.DataColumn cdefine37Column {
                get {
                    return this.columncdefine37;
                }
            }
            
            /// <summary>
            /// cinvdefine1Column to cinvdefine16Column mirror the sixteen cinvdefine fields in the
            /// same order.
            /// </summary>
            public global::System.Data.DataColumn cinvdefine1Column {
                get {
                    return this.columncinvdefine1;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine2Column {
                get {
                    return this.columncinvdefine2;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine3Column {
                get {
                    return this.columncinvdefine3;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine4Column {
                get {
                    return this.columncinvdefine4;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine5Column {
                get {
                    return this.columncinvdefine5;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine6Column {
                get {
                    return this.columncinvdefine6;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine7Column {
                get {
                    return this.columncinvdefine7;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine8Column {
                get {
                    return this.columncinvdefine8;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine9Column {
                get {
                    return this.columncinvdefine9;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine10Column {
                get {
                    return this.columncinvdefine10;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine11Column {
                get {
                    return this.columncinvdefine11;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine12Column {
                get {
                    return this.columncinvdefine12;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine13Column {
                get {
                    return this.columncinvdefine13;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine14Column {
                get {
                    return this.columncinvdefine14;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine15Column {
                get {
                    return this.columncinvdefine15;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine16Column {
                get {
                    return this.columncinvdefine16;
                }
            }
            
            public global::System.Data.DataColumn igrouptypeColumn {
                get {
                    return this.columnigrouptype;
                }
            }
            
            public global::System.Data.DataColumn cordercodeColumn {
                get {
                    return this.columncordercode;
                }
            }
            
            public global::System.Data.DataColumn iorderrownoColumn {
                get {
                    return this.columniorderrowno;
                }
            }
            
            public global::System.Data.DataColumn iorderautoidColumn {
                get {
                    return this.columniorderautoid;
                }
            }
            
            public global::System.Data.DataColumn sotypeidColumn {
                get {
                    return this.columnsotypeid;
                }
            }
            
            public global::System.Data.DataColumn csocodeColumn {
                get {
                    return this.columncsocode;
                }
            }
            
            public global::System.Data.DataColumn isorownoColumn {
                get {
                    return this.columnisorowno;
                }
            }
            
            public global::System.Data.DataColumn sodidColumn {
                get {
                    return this.columnsodid;
                }
            }
            
            public global::System.Data.DataColumn fpaymoneyColumn {
                get {
                    return this.columnfpaymoney;
                }
            }
            
            public global::System.Data.DataColumn fnatpaymoneyColumn {
                get {
                    return this.columnfnatpaymoney;
                }
            }
            
            public global::System.Data.DataColumn ccredenceColumn {
                get {
                    return this.columnccredence;
                }
            }
            
            public global::System.Data.DataColumn cciqcodeColumn {
                get {
                    return this.columncciqcode;
                }
            }
            
            public global::System.Data.DataColumn cexpcodeColumn {
                get {
                    return this.columncexpcode;
                }
            }
            
            public global::System.Data.DataColumn itaxrateColumn {
                get {
                    return this.columnitaxrate;
                }
            }
            
            public global::System.Data.DataColumn cExpNameColumn {
                get {
                    return this.columncExpName;
                }
            }
            
            public global::System.Data.DataColumn cExpEnNameColumn {
                get {
                    return this.columncExpEnName;
                }
            }
            
            /// <summary>
            /// Same rule as the header table's Count: it is Rows.Count, which includes rows marked
            /// Deleted until AcceptChanges.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
        }
        
        public partial class FeeInvoiceDetailRow {
            
            /// <summary>
            /// The row's reference to the detail table that owns it. Row members that index by
            /// column reach the table's Column properties through this typed reference, so it must
            /// be the row's own table.
            /// </summary>
            private FeeInvoiceDetailDataTable tableFeeInvoiceDetail;
            
        }
        
    }
}
