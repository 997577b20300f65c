/*
 * Holds sales order detail history rows as a typed table nested in the HistorySA DataSet, with one
 * column per detail field plus HistoryId, VariationAction, VariationLogId and SubVariationAction.
 * InitVars binds the private column fields that the column properties return, and Clone runs it on
 * each copy made through CreateInstance so those properties are not null there. Rows come in
 * through either AddSO_SODetailsHistoryRow overload: the long one builds a row from NewRow, fills
 * it by position through ItemArray and adds it, and the short one adds a row the caller has
 * already filled. Each of the four row events keeps its handlers in its own field through locked
 * add and remove accessors.
 */
namespace SelsaRo.U8.Variation.History.SA {
    using System;
    using System.Data;
    using System.Xml.Schema;
    using System.Collections;
    using System.ComponentModel;
    
    
    public partial class HistorySA : DataSet {
        
        public partial class SO_SODetailsHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Returns the column that receives the ballpurchase argument of the long row-adding
            /// overload, its last detail value before HistoryId. It can be used to read or write
            /// that field on any row of this table, as in row[table.ballpurchaseColumn].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn ballpurchaseColumn {
                get {
                    // The value is null until InitVars has run on this instance.
                    return this.columnballpurchase;
                }
            }
            /// <summary>
            /// 异常单据编号
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn HistoryIdColumn {
                // HistoryId is the one column in the long row-adding overload's value list that
                // gets no argument. Its slot in that list holds null.
                get {
                    return this.columnHistoryId;
                }
            }
            /// <summary>
            /// 发生的动作类型
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn VariationActionColumn {
                // This column is filled from the VariationAction argument, which sits in the value
                // list right after the null HistoryId slot.
                get {
                    // VariationAction is stored as a byte, so its values range from 0 to 255.
                    return this.columnVariationAction;
                }
            }
            /// <summary>
            /// 形成本异常的日志记录ID
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn VariationLogIdColumn {
                // The reference is taken once by name in InitVars, so renaming the column later
                // still returns the same DataColumn object, but removing it and adding a new one
                // leaves this property on the old object until InitVars runs again.
                get {
                    // This value is an int and is set together with VariationAction when a row is
                    // added through AddSO_SODetailsHistoryRow.
                    return this.columnVariationLogId;
                }
            }
            /// <summary>
            /// 发生的子动作类型
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn SubVariationActionColumn {
                // SubVariationAction takes the last slot of the long row-adding overload's value
                // list, so it has to stay the last column of the table for that list to line up.
                get {
                    // SubVariationAction is stored as a byte, so its values range from 0 to 255.
                    return this.columnSubVariationAction;
                }
            }
            
            /// <summary>
            /// Browsable(false) hides this count from designer property grids. It counts every
            /// entry in Rows, so rows marked deleted but not yet accepted are still counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Same as Rows.Count. Returns zero when the table is empty.
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The index is a position in Rows, not a key value. Removing a row shifts every later
            /// row down by one, so an index saved before a removal can point at a different row
            /// afterwards.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public SO_SODetailsHistoryRow this[int index] {
                get {
                    // Throws IndexOutOfRangeException for an index outside 0 to Count - 1. The
                    // cast holds because this table creates only SO_SODetailsHistoryRow rows.
                    return ((SO_SODetailsHistoryRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adding a handler here only stores it in rowChangingHandler. The same handler added
            /// twice is stored twice.
            /// </summary>
            public event SO_SODetailsHistoryRowChangeEventHandler SO_SODetailsHistoryRowChanging {
                // The Synchronized accessors lock the table instance, so handlers can be added and
                // removed from several threads without losing an update to the delegate field.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // The field rowChangingHandler holds the handlers of SO_SODetailsHistoryRowChanging.
                    this.rowChangingHandler += value;
                }
                // Removing a handler that was never added leaves the list unchanged. Removing the
                // last handler sets the field back to null.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowChangingHandler -= value;
                }
            }
            
            /// <summary>
            /// Works the same way as SO_SODetailsHistoryRowChanging, but stores its handlers in
            /// rowChangedHandler.
            /// </summary>
            public event SO_SODetailsHistoryRowChangeEventHandler SO_SODetailsHistoryRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // The field rowChangedHandler holds the handlers of SO_SODetailsHistoryRowChanged.
                    this.rowChangedHandler += value;
                }
                // Unlocked access to rowChangedHandler from elsewhere is not covered by this lock,
                // which only serializes these accessors against one another.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowChangedHandler -= value;
                }
            }
            
            /// <summary>
            /// Works the same way as the other row events, with its own field, rowDeletingHandler.
            /// </summary>
            public event SO_SODetailsHistoryRowChangeEventHandler SO_SODetailsHistoryRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // The field rowDeletingHandler holds the handlers of SO_SODetailsHistoryRowDeleting.
                    this.rowDeletingHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowDeletingHandler -= value;
                }
            }
            
            /// <summary>
            /// Keeps its handlers apart from SO_SODetailsHistoryRowDeleting, so a handler added to
            /// only one of the two events never receives the other's notifications.
            /// </summary>
            public event SO_SODetailsHistoryRowChangeEventHandler SO_SODetailsHistoryRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // The field rowDeletedHandler holds the handlers of SO_SODetailsHistoryRowDeleted.
                    this.rowDeletedHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowDeletedHandler -= value;
                }
            }
            
            /// <summary>
            /// Unlike the long overload, this one sets no values and returns nothing. The row keeps
            /// whatever the caller assigned after NewRow, and HistoryId keeps the value it got when
            /// NewRow made the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void AddSO_SODetailsHistoryRow(SO_SODetailsHistoryRow row) {
                // The row must be a detached row made by this table's NewRow. Rows.Add throws for
                // a row that already belongs to a table or that was made by another table.
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Every value-type parameter is non-nullable, so DBNull cannot be stored in those
            /// columns through this overload. For a row that needs a null in one of them, use
            /// NewRow, set the fields, and then call the single-argument overload. A null string
            /// argument becomes a null slot in the value array and is treated like the HistoryId
            /// slot.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public SO_SODetailsHistoryRow AddSO_SODetailsHistoryRow(int AutoID, string cOrderCode, string cInvCode, System.DateTime dPreDate, double iQuantity, double iNum, double iQuotedPrice, double iUnitPrice, double iTaxUnitPrice, decimal iMoney, decimal iTax, decimal iSum, decimal iDisCount, double iNatUnitPrice, decimal iNatMoney, decimal iNatTax, decimal iNatSum, decimal iNatDisCount, double iFHNum, double iFHQuantity, decimal iFHMoney, double iKPQuantity, double iKPNum, decimal iKPMoney, string cMemo, string cFree1, string cFree2, int bFH, int iSOsID, double KL, double KL2, string cInvName, double iTaxRate, string cDefine22, string cDefine23, string cDefine24, string cDefine25, double cDefine26, double cDefine27, string cItemCode, string cItem_class, string cItemName, string cItem_CName, string cFree3, string cFree4, string cFree5, string cFree6, string cFree7, string cFree8, string cFree9, string cFree10, decimal iInvExchRate, string cUnitID, int ID, string cDefine28, string cDefine29, string cDefine30, string cDefine31, string cDefine32, string cDefine33, int cDefine34, int cDefine35, System.DateTime cDefine36, System.DateTime cDefine37, decimal FPurQuan, double fSaleCost, double fSalePrice, string cQuoCode, int iQuoID, string cSCloser, System.DateTime dPreMoDate, int iRowNo, int iCusBomID, decimal iMoQuantity, string cContractID, string cContractTagCode, System.Guid cContractRowGuid, int iPPartSeqID, int iPPartID, decimal iPPartQty, string cCusInvCode, string cCusInvName, decimal iPreKeepQuantity, decimal iPreKeepNum, decimal iPreKeepTotQuantity, decimal iPreKeepTotNum, System.DateTime dreleasedate, decimal fcusminprice, decimal fimquantity, decimal fomquantity, bool ballpurchase, byte VariationAction, int VariationLogId, byte SubVariationAction) {
                // The row must come from this table's NewRow so it has this table's schema and is
                // of the typed row class. The cast depends on the table building
                // SO_SODetailsHistoryRow instances.
                SO_SODetailsHistoryRow rowSO_SODetailsHistoryRow = ((SO_SODetailsHistoryRow)(this.NewRow()));
                // A null slot in ItemArray leaves that column's current value unchanged. The
                // HistoryId slot therefore keeps the default or auto-increment value that NewRow
                // gave it. An array longer than the column count throws ArgumentException, and a
                // shorter one leaves the trailing columns at their defaults.
                object[] columnValuesArray = new object[] {
                        AutoID,
                        cOrderCode,
                        cInvCode,
                        dPreDate,
                        iQuantity,
                        iNum,
                        iQuotedPrice,
                        iUnitPrice,
                        iTaxUnitPrice,
                        iMoney,
                        iTax,
                        iSum,
                        iDisCount,
                        iNatUnitPrice,
                        iNatMoney,
                        iNatTax,
                        iNatSum,
                        iNatDisCount,
                        iFHNum,
                        iFHQuantity,
                        iFHMoney,
                        iKPQuantity,
                        iKPNum,
                        iKPMoney,
                        cMemo,
                        cFree1,
                        cFree2,
                        bFH,
                        iSOsID,
                        KL,
                        KL2,
                        cInvName,
                        iTaxRate,
                        cDefine22,
                        cDefine23,
                        cDefine24,
                        cDefine25,
                        cDefine26,
                        cDefine27,
                        cItemCode,
                        cItem_class,
                        cItemName,
                        cItem_CName,
                        cFree3,
                        cFree4,
                        cFree5,
                        cFree6,
                        cFree7,
                        cFree8,
                        cFree9,
                        cFree10,
                        iInvExchRate,
                        cUnitID,
                        ID,
                        cDefine28,
                        cDefine29,
                        cDefine30,
                        cDefine31,
                        cDefine32,
                        cDefine33,
                        cDefine34,
                        cDefine35,
                        cDefine36,
                        cDefine37,
                        FPurQuan,
                        fSaleCost,
                        fSalePrice,
                        cQuoCode,
                        iQuoID,
                        cSCloser,
                        dPreMoDate,
                        iRowNo,
                        iCusBomID,
                        iMoQuantity,
                        cContractID,
                        cContractTagCode,
                        cContractRowGuid,
                        iPPartSeqID,
                        iPPartID,
                        iPPartQty,
                        cCusInvCode,
                        cCusInvName,
                        iPreKeepQuantity,
                        iPreKeepNum,
                        iPreKeepTotQuantity,
                        iPreKeepTotNum,
                        dreleasedate,
                        fcusminprice,
                        fimquantity,
                        fomquantity,
                        ballpurchase,
                        null,
                        VariationAction,
                        VariationLogId,
                        SubVariationAction};
                // Each slot in this array goes to the column at the same position, so the order of
                // the values must match the table's column order exactly. Moving a column, or
                // adding one without also adding its value here, shifts every later value into the
                // wrong column, or fails the conversion when the types differ.
                rowSO_SODetailsHistoryRow.ItemArray = columnValuesArray;
                // The row is attached only after all values are set, so it is added to Rows in its
                // complete state. A value that fails type conversion or a constraint throws here
                // or on the ItemArray assignment, and then no row is added.
                this.Rows.Add(rowSO_SODetailsHistoryRow);
                // Returns the row that is now in Rows, so the caller can read back HistoryId and
                // any other column it did not set.
                return rowSO_SODetailsHistoryRow;
            }
            
            /// <summary>
            /// Marked virtual so a derived table can change how it is enumerated. foreach over this
            /// table yields object, so each item has to be cast to SO_SODetailsHistoryRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Yields the rows as object in Rows order. The table must not be changed while the
                // enumeration runs.
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Clone copies only the schema and constraints, not the rows. Use Copy when the data
            /// is needed as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                // base.Clone copies the schema into a new instance made by CreateInstance, but
                // leaves the typed column fields of that copy unset.
                SO_SODetailsHistoryDataTable cln = ((SO_SODetailsHistoryDataTable)(base.Clone()));
                // InitVars fills the typed column fields from the cloned columns. Without it,
                // every column property on the clone would return null.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Uses the parameterless constructor, so any column setup the new table needs has to
            /// come from that constructor or from the schema that Clone copies into it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                // Clone and other DataTable copy paths call this, so copies are made as this typed
                // table and not as a plain DataTable.
                return new SO_SODetailsHistoryDataTable();
            }
            
            /// <summary>
            /// Looks up each column by name. A name that is missing from Columns returns null from
            /// the indexer and leaves that field null, without an exception. It has to run again
            /// whenever the column objects are replaced, as Clone does. Being internal, it can be
            /// called from elsewhere in this assembly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            internal void InitVars() {
                // The order of these assignments does not matter, because each one is an
                // independent lookup by name. The table's column order that the long row-adding
                // overload relies on is fixed elsewhere.
                this.columnAutoID = base.Columns["AutoID"];
                this.columncOrderCode = base.Columns["cOrderCode"];
                this.columncInvCode = base.Columns["cInvCode"];
                this.columndPreDate = base.Columns["dPreDate"];
                this.columniQuantity = base.Columns["iQuantity"];
                this.columniNum = base.Columns["iNum"];
                this.columniQuotedPrice = base.Columns["iQuotedPrice"];
                this.columniUnitPrice = base.Columns["iUnitPrice"];
                this.columniTaxUnitPrice = base.Columns["iTaxUnitPrice"];
                this.columniMoney = base.Columns["iMoney"];
                this.columniTax = base.Columns["iTax"];
                this.columniSum = base.Columns["iSum"];
                this.columniDisCount = base.Columns["iDisCount"];
                this.columniNatUnitPrice = base.Columns["iNatUnitPrice"];
                this.columniNatMoney = base.Columns["iNatMoney"];
                this.columniNatTax = base.Columns["iNatTax"];
                this.columniNatSum = base.Columns["iNatSum"];
                this.columniNatDisCount = base.Columns["iNatDisCount"];
                this.columniFHNum = base.Columns["iFHNum"];
                this.columniFHQuantity = base.Columns["iFHQuantity"];
                this.columniFHMoney = base.Columns["iFHMoney"];
                this.columniKPQuantity = base.Columns["iKPQuantity"];
                this.columniKPNum = base.Columns["iKPNum"];
                this.columniKPMoney = base.Columns["iKPMoney"];
                this.columncMemo = base.Columns["cMemo"];
                this.columncFree1 = base.Columns["cFree1"];
                this.columncFree2 = base.Columns["cFree2"];
                // bFH is filled from an int argument in the long row-adding overload.
                this.columnbFH = base.Columns["bFH"];
                this.columniSOsID = base.Columns["iSOsID"];
                this.columnKL = base.Columns["KL"];
                this.columnKL2 = base.Columns["KL2"];
                this.columncInvName = base.Columns["cInvName"];
                this.columniTaxRate = base.Columns["iTaxRate"];
                this.columncDefine22 = base.Columns["cDefine22"];
                this.columncDefine23 = base.Columns["cDefine23"];
                this.columncDefine24 = base.Columns["cDefine24"];
                this.columncDefine25 = base.Columns["cDefine25"];
                // cDefine26 and cDefine27 are filled from double arguments, while the other
                // cDefine columns up to cDefine33 take strings.
                this.columncDefine26 = base.Columns["cDefine26"];
                this.columncDefine27 = base.Columns["cDefine27"];
                this.columncItemCode = base.Columns["cItemCode"];
                this.columncItem_class = base.Columns["cItem_class"];
                this.columncItemName = base.Columns["cItemName"];
                this.columncItem_CName = base.Columns["cItem_CName"];
                this.columncFree3 = base.Columns["cFree3"];
                this.columncFree4 = base.Columns["cFree4"];
                this.columncFree5 = base.Columns["cFree5"];
                this.columncFree6 = base.Columns["cFree6"];
                this.columncFree7 = base.Columns["cFree7"];
                this.columncFree8 = base.Columns["cFree8"];
                this.columncFree9 = base.Columns["cFree9"];
                this.columncFree10 = base.Columns["cFree10"];
                this.columniInvExchRate = base.Columns["iInvExchRate"];
                this.columncUnitID = base.Columns["cUnitID"];
                this.columnID = base.Columns["ID"];
                this.columncDefine28 = base.Columns["cDefine28"];
                this.columncDefine29 = base.Columns["cDefine29"];
                this.columncDefine30 = base.Columns["cDefine30"];
                this.columncDefine31 = base.Columns["cDefine31"];
                this.columncDefine32 = base.Columns["cDefine32"];
                this.columncDefine33 = base.Columns["cDefine33"];
                // cDefine34 and cDefine35 take int arguments, and cDefine36 and cDefine37 take
                // DateTime arguments, in the long row-adding overload.
                this.columncDefine34 = base.Columns["cDefine34"];
                this.columncDefine35 = base.Columns["cDefine35"];
                this.columncDefine36 = base.Columns["cDefine36"];
                this.columncDefine37 = base.Columns["cDefine37"];
                this.columnFPurQuan = base.Columns["FPurQuan"];
                this.columnfSaleCost = base.Columns["fSaleCost"];
                this.columnfSalePrice = base.Columns["fSalePrice"];
                this.columncQuoCode = base.Columns["cQuoCode"];
                this.columniQuoID = base.Columns["iQuoID"];
                this.columncSCloser = base.Columns["cSCloser"];
                this.columndPreMoDate = base.Columns["dPreMoDate"];
                this.columniRowNo = base.Columns["iRowNo"];
                this.columniCusBomID = base.Columns["iCusBomID"];
                this.columniMoQuantity = base.Columns["iMoQuantity"];
                this.columncContractID = base.Columns["cContractID"];
                this.columncContractTagCode = base.Columns["cContractTagCode"];
                // cContractRowGuid is filled from a Guid argument, the only Guid in the value
                // list.
                this.columncContractRowGuid = base.Columns["cContractRowGuid"];
                this.columniPPartSeqID = base.Columns["iPPartSeqID"];
                this.columniPPartID = base.Columns["iPPartID"];
                this.columniPPartQty = base.Columns["iPPartQty"];
                this.columncCusInvCode = base.Columns["cCusInvCode"];
                this.columncCusInvName = base.Columns["cCusInvName"];
                this.columniPreKeepQuantity = base.Columns["iPreKeepQuantity"];
                this.columniPreKeepNum = base.Columns["iPreKeepNum"];
                this.columniPreKeepTotQuantity = base.Columns["iPreKeepTotQuantity"];
                this.columniPreKeepTotNum = base.Columns["iPreKeepTotNum"];
                // dreleasedate is a DateTime argument. Being non-nullable, it cannot carry an
                // empty date through the long row-adding overload.
                this.columndreleasedate = base.Columns["dreleasedate"];
                this.columnfcusminprice = base.Columns["fcusminprice"];
                this.columnfimquantity = base.Columns["fimquantity"];
                this.columnfomquantity = base.Columns["fomquantity"];
                // ballpurchase is filled from a bool argument, the last detail field before the
                // history columns.
                this.columnballpurchase = base.Columns["ballpurchase"];
                // HistoryId is the column that the row-adding method leaves to its default or
                // auto-increment value.
                this.columnHistoryId = base.Columns["HistoryId"];
                // VariationAction, VariationLogId and SubVariationAction are always set together
                // by the long row-adding overload, all from non-nullable arguments.
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                // After this line every column property returns a non-null DataColumn, provided
                // that each name exists in Columns.
                this.columnSubVariationAction = base.Columns["SubVariationAction"];
            }
        }
    }
}
