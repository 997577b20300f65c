namespace SelsaRo.U8.Variation.History.OM {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryOM : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class OM_MODetailsHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            public event OM_MODetailsHistoryRowChangeEventHandler OM_MODetailsHistoryRowDeleting;

            public event OM_MODetailsHistoryRowChangeEventHandler OM_MODetailsHistoryRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOM_MODetailsHistoryRow(OM_MODetailsHistoryRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MODetailsHistoryRow AddOM_MODetailsHistoryRow(int MODetailsID, int MOID, string cInvCode, decimal iQuantity, decimal iNum, decimal iQuotedPrice, decimal iUnitPrice, decimal iMoney, decimal iTax, decimal iSum, decimal iDisCount, decimal iNatUnitPrice, decimal iNatMoney, decimal iNatTax, decimal iNatSum, decimal iNatDisCount, System.DateTime dStartDate, System.DateTime dArriveDate, decimal iReceivedQTY, decimal iReceivedNum, decimal iReceivedMoney, decimal iInvQTY, decimal iInvNum, decimal iInvMoney, string cFree1, string cFree2, decimal iNatInvMoney, decimal iOriTotal, decimal iTotal, decimal iPerTaxRate, string cDefine22, string cDefine23, string cDefine24, string cDefine25, double cDefine26, double cDefine27, byte iflag, byte[] ufts, string cItemCode, string cItem_class, string cItemName, string cFree3, string cFree4, string cFree5, string cFree6, string cFree7, string cFree8, string cFree9, string cFree10, byte bGsp, string cUnitID, decimal iTaxPrice, decimal iArrQTY, decimal iArrNum, decimal iArrMoney, decimal iNatArrMoney, string cDefine28, string cDefine29, string cDefine30, string cDefine31, string cDefine32, string cDefine33, int cDefine34, int cDefine35, System.DateTime cDefine36, System.DateTime cDefine37, bool bTaxCost, string cSource, string cbCloser, byte OrderType, int OrderDId, int BomID, int mrpdetailsID, decimal fParentScrp, decimal iMaterialSendQty, decimal Tbaseqtyd, byte VariationAction, int VariationLogId, byte SubVariationAction) {
                OM_MODetailsHistoryRow rowOM_MODetailsHistoryRow = ((OM_MODetailsHistoryRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MODetailsID,
                        MOID,
                        cInvCode,
                        iQuantity,
                        iNum,
                        iQuotedPrice,
                        iUnitPrice,
                        iMoney,
                        iTax,
                        iSum,
                        iDisCount,
                        iNatUnitPrice,
                        iNatMoney,
                        iNatTax,
                        iNatSum,
                        iNatDisCount,
                        dStartDate,
                        dArriveDate,
                        iReceivedQTY,
                        iReceivedNum,
                        iReceivedMoney,
                        iInvQTY,
                        iInvNum,
                        iInvMoney,
                        cFree1,
                        cFree2,
                        iNatInvMoney,
                        iOriTotal,
                        iTotal,
                        iPerTaxRate,
                        cDefine22,
                        cDefine23,
                        cDefine24,
                        cDefine25,
                        cDefine26,
                        cDefine27,
                        iflag,
                        ufts,
                        cItemCode,
                        cItem_class,
                        cItemName,
                        cFree3,
                        cFree4,
                        cFree5,
                        cFree6,
                        cFree7,
                        cFree8,
                        cFree9,
                        cFree10,
                        bGsp,
                        cUnitID,
                        iTaxPrice,
                        iArrQTY,
                        iArrNum,
                        iArrMoney,
                        iNatArrMoney,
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
                        bTaxCost,
                        cSource,
                        cbCloser,
                        OrderType,
                        OrderDId,
                        BomID,
                        mrpdetailsID,
                        fParentScrp,
                        iMaterialSendQty,
                        Tbaseqtyd,
                        null,
                        VariationAction,
                        VariationLogId,
                        SubVariationAction};
                rowOM_MODetailsHistoryRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOM_MODetailsHistoryRow);
                return rowOM_MODetailsHistoryRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MODetailsHistoryRow FindByHistoryIdVariationLogId(long HistoryId, int VariationLogId) {
                return ((OM_MODetailsHistoryRow)(this.Rows.Find(new object[] {
                            HistoryId,
                            VariationLogId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OM_MODetailsHistoryDataTable cln = ((OM_MODetailsHistoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OM_MODetailsHistoryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMODetailsID = base.Columns["MODetailsID"];
                this.columnMOID = base.Columns["MOID"];
                this.columncInvCode = base.Columns["cInvCode"];
                this.columniQuantity = base.Columns["iQuantity"];
                this.columniNum = base.Columns["iNum"];
                this.columniQuotedPrice = base.Columns["iQuotedPrice"];
                this.columniUnitPrice = base.Columns["iUnitPrice"];
                this.columniMoney = base.Columns["iMoney"];
                this.columniTax = base.Columns["iTax"];
                this.columniSum = base.Columns["iSum"];
                this.columniDisCount = base.Columns["iDisCount"];
                this.columniNatUnitPrice = base.Columns["iNatUnitPrice"];
                this.columniNatMoney = base.Columns["iNatMoney"];
                this.columniNatTax = base.Columns["iNatTax"];
                this.columniNatSum = base.Columns["iNatSum"];
                this.columniNatDisCount = base.Columns["iNatDisCount"];
                this.columndStartDate = base.Columns["dStartDate"];
                this.columndArriveDate = base.Columns["dArriveDate"];
                this.columniReceivedQTY = base.Columns["iReceivedQTY"];
                this.columniReceivedNum = base.Columns["iReceivedNum"];
                this.columniReceivedMoney = base.Columns["iReceivedMoney"];
                this.columniInvQTY = base.Columns["iInvQTY"];
                this.columniInvNum = base.Columns["iInvNum"];
                this.columniInvMoney = base.Columns["iInvMoney"];
                this.columncFree1 = base.Columns["cFree1"];
                this.columncFree2 = base.Columns["cFree2"];
                this.columniNatInvMoney = base.Columns["iNatInvMoney"];
                this.columniOriTotal = base.Columns["iOriTotal"];
                this.columniTotal = base.Columns["iTotal"];
                this.columniPerTaxRate = base.Columns["iPerTaxRate"];
                this.columncDefine22 = base.Columns["cDefine22"];
                this.columncDefine23 = base.Columns["cDefine23"];
                this.columncDefine24 = base.Columns["cDefine24"];
                this.columncDefine25 = base.Columns["cDefine25"];
                this.columncDefine26 = base.Columns["cDefine26"];
                this.columncDefine27 = base.Columns["cDefine27"];
                this.columniflag = base.Columns["iflag"];
                this.columnufts = base.Columns["ufts"];
                this.columncItemCode = base.Columns["cItemCode"];
                this.columncItem_class = base.Columns["cItem_class"];
                this.columncItemName = base.Columns["cItemName"];
                this.columncFree3 = base.Columns["cFree3"];
                this.columncFree4 = base.Columns["cFree4"];
                this.columncFree5 = base.Columns["cFree5"];
                this.columncFree6 = base.Columns["cFree6"];
                this.columncFree7 = base.Columns["cFree7"];
                this.columncFree8 = base.Columns["cFree8"];
                this.columncFree9 = base.Columns["cFree9"];
                this.columncFree10 = base.Columns["cFree10"];
                this.columnbGsp = base.Columns["bGsp"];
                this.columncUnitID = base.Columns["cUnitID"];
                this.columniTaxPrice = base.Columns["iTaxPrice"];
                this.columniArrQTY = base.Columns["iArrQTY"];
                this.columniArrNum = base.Columns["iArrNum"];
                this.columniArrMoney = base.Columns["iArrMoney"];
                this.columniNatArrMoney = base.Columns["iNatArrMoney"];
                this.columncDefine28 = base.Columns["cDefine28"];
                this.columncDefine29 = base.Columns["cDefine29"];
                this.columncDefine30 = base.Columns["cDefine30"];
                this.columncDefine31 = base.Columns["cDefine31"];
                this.columncDefine32 = base.Columns["cDefine32"];
                this.columncDefine33 = base.Columns["cDefine33"];
                this.columncDefine34 = base.Columns["cDefine34"];
                this.columncDefine35 = base.Columns["cDefine35"];
                this.columncDefine36 = base.Columns["cDefine36"];
                this.columncDefine37 = base.Columns["cDefine37"];
                this.columnbTaxCost = base.Columns["bTaxCost"];
                this.columncSource = base.Columns["cSource"];
                this.columncbCloser = base.Columns["cbCloser"];
                this.columnOrderType = base.Columns["OrderType"];
                this.columnOrderDId = base.Columns["OrderDId"];
                this.columnBomID = base.Columns["BomID"];
                this.columnmrpdetailsID = base.Columns["mrpdetailsID"];
                this.columnfParentScrp = base.Columns["fParentScrp"];
                this.columniMaterialSendQty = base.Columns["iMaterialSendQty"];
                this.columnTbaseqtyd = base.Columns["Tbaseqtyd"];
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnSubVariationAction = base.Columns["SubVariationAction"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMODetailsID = new global::System.Data.DataColumn("MODetailsID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODetailsID);
                this.columnMOID = new global::System.Data.DataColumn("MOID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOID);
                this.columncInvCode = new global::System.Data.DataColumn("cInvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncInvCode);
                this.columniQuantity = new global::System.Data.DataColumn("iQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniQuantity);
                this.columniNum = new global::System.Data.DataColumn("iNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNum);
                this.columniQuotedPrice = new global::System.Data.DataColumn("iQuotedPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniQuotedPrice);
                this.columniUnitPrice = new global::System.Data.DataColumn("iUnitPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniUnitPrice);
                this.columniMoney = new global::System.Data.DataColumn("iMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniMoney);
                this.columniTax = new global::System.Data.DataColumn("iTax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTax);
                this.columniSum = new global::System.Data.DataColumn("iSum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniSum);
                this.columniDisCount = new global::System.Data.DataColumn("iDisCount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDisCount);
                this.columniNatUnitPrice = new global::System.Data.DataColumn("iNatUnitPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatUnitPrice);
                this.columniNatMoney = new global::System.Data.DataColumn("iNatMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatMoney);
                this.columniNatTax = new global::System.Data.DataColumn("iNatTax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatTax);
                this.columniNatSum = new global::System.Data.DataColumn("iNatSum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatSum);
                this.columniNatDisCount = new global::System.Data.DataColumn("iNatDisCount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatDisCount);
                this.columndStartDate = new global::System.Data.DataColumn("dStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndStartDate);
                this.columndArriveDate = new global::System.Data.DataColumn("dArriveDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndArriveDate);
                this.columniReceivedQTY = new global::System.Data.DataColumn("iReceivedQTY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniReceivedQTY);
                this.columniReceivedNum = new global::System.Data.DataColumn("iReceivedNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniReceivedNum);
                this.columniReceivedMoney = new global::System.Data.DataColumn("iReceivedMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniReceivedMoney);
                this.columniInvQTY = new global::System.Data.DataColumn("iInvQTY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniInvQTY);
                this.columniInvNum = new global::System.Data.DataColumn("iInvNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniInvNum);
                this.columniInvMoney = new global::System.Data.DataColumn("iInvMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniInvMoney);
                this.columncFree1 = new global::System.Data.DataColumn("cFree1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree1);
                this.columncFree2 = new global::System.Data.DataColumn("cFree2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree2);
                this.columniNatInvMoney = new global::System.Data.DataColumn("iNatInvMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatInvMoney);
                this.columniOriTotal = new global::System.Data.DataColumn("iOriTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniOriTotal);
                this.columniTotal = new global::System.Data.DataColumn("iTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTotal);
                this.columniPerTaxRate = new global::System.Data.DataColumn("iPerTaxRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPerTaxRate);
                this.columncDefine22 = new global::System.Data.DataColumn("cDefine22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine22);
                this.columncDefine23 = new global::System.Data.DataColumn("cDefine23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine23);
                this.columncDefine24 = new global::System.Data.DataColumn("cDefine24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine24);
                this.columncDefine25 = new global::System.Data.DataColumn("cDefine25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine25);
                this.columncDefine26 = new global::System.Data.DataColumn("cDefine26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine26);
                this.columncDefine27 = new global::System.Data.DataColumn("cDefine27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine27);
                this.columniflag = new global::System.Data.DataColumn("iflag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniflag);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columncItemCode = new global::System.Data.DataColumn("cItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncItemCode);
                this.columncItem_class = new global::System.Data.DataColumn("cItem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncItem_class);
                this.columncItemName = new global::System.Data.DataColumn("cItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncItemName);
                this.columncFree3 = new global::System.Data.DataColumn("cFree3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree3);
                this.columncFree4 = new global::System.Data.DataColumn("cFree4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree4);
                this.columncFree5 = new global::System.Data.DataColumn("cFree5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree5);
                this.columncFree6 = new global::System.Data.DataColumn("cFree6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree6);
                this.columncFree7 = new global::System.Data.DataColumn("cFree7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree7);
                this.columncFree8 = new global::System.Data.DataColumn("cFree8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree8);
                this.columncFree9 = new global::System.Data.DataColumn("cFree9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree9);
                this.columncFree10 = new global::System.Data.DataColumn("cFree10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree10);
                this.columnbGsp = new global::System.Data.DataColumn("bGsp", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbGsp);
                this.columncUnitID = new global::System.Data.DataColumn("cUnitID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncUnitID);
                this.columniTaxPrice = new global::System.Data.DataColumn("iTaxPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTaxPrice);
                this.columniArrQTY = new global::System.Data.DataColumn("iArrQTY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniArrQTY);
                this.columniArrNum = new global::System.Data.DataColumn("iArrNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniArrNum);
                this.columniArrMoney = new global::System.Data.DataColumn("iArrMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniArrMoney);
                this.columniNatArrMoney = new global::System.Data.DataColumn("iNatArrMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatArrMoney);
                this.columncDefine28 = new global::System.Data.DataColumn("cDefine28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine28);
                this.columncDefine29 = new global::System.Data.DataColumn("cDefine29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine29);
                this.columncDefine30 = new global::System.Data.DataColumn("cDefine30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine30);
                this.columncDefine31 = new global::System.Data.DataColumn("cDefine31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine31);
                this.columncDefine32 = new global::System.Data.DataColumn("cDefine32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine32);
                this.columncDefine33 = new global::System.Data.DataColumn("cDefine33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine33);
                this.columncDefine34 = new global::System.Data.DataColumn("cDefine34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine34);
                this.columncDefine35 = new global::System.Data.DataColumn("cDefine35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine35);
                this.columncDefine36 = new global::System.Data.DataColumn("cDefine36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine36);
                this.columncDefine37 = new global::System.Data.DataColumn("cDefine37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine37);
                this.columnbTaxCost = new global::System.Data.DataColumn("bTaxCost", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbTaxCost);
                this.columncSource = new global::System.Data.DataColumn("cSource", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncSource);
                this.columncbCloser = new global::System.Data.DataColumn("cbCloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbCloser);
                this.columnOrderType = new global::System.Data.DataColumn("OrderType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderType);
                this.columnOrderDId = new global::System.Data.DataColumn("OrderDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDId);
                this.columnBomID = new global::System.Data.DataColumn("BomID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomID);
                this.columnmrpdetailsID = new global::System.Data.DataColumn("mrpdetailsID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmrpdetailsID);
                this.columnfParentScrp = new global::System.Data.DataColumn("fParentScrp", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfParentScrp);
                this.columniMaterialSendQty = new global::System.Data.DataColumn("iMaterialSendQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniMaterialSendQty);
                this.columnTbaseqtyd = new global::System.Data.DataColumn("Tbaseqtyd", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTbaseqtyd);
                this.columnHistoryId = new global::System.Data.DataColumn("HistoryId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryId);
                this.columnVariationAction = new global::System.Data.DataColumn("VariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationAction);
                this.columnVariationLogId = new global::System.Data.DataColumn("VariationLogId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationLogId);
                this.columnSubVariationAction = new global::System.Data.DataColumn("SubVariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubVariationAction);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnHistoryId,
                                this.columnVariationLogId}, true));
                this.columnMODetailsID.AllowDBNull = false;
                this.columnMOID.AllowDBNull = false;
                this.columncInvCode.AllowDBNull = false;
                this.columncInvCode.MaxLength = 20;
                this.columncFree1.MaxLength = 20;
                this.columncFree2.MaxLength = 20;
                this.columncDefine22.MaxLength = 60;
                this.columncDefine23.MaxLength = 60;
                this.columncDefine24.MaxLength = 60;
                this.columncDefine25.MaxLength = 60;
                this.columnufts.ReadOnly = true;
                this.columncItemCode.MaxLength = 20;
                this.columncItem_class.MaxLength = 10;
                this.columncItemName.MaxLength = 60;
                this.columncFree3.MaxLength = 20;
                this.columncFree4.MaxLength = 20;
                this.columncFree5.MaxLength = 20;
                this.columncFree6.MaxLength = 20;
                this.columncFree7.MaxLength = 20;
                this.columncFree8.MaxLength = 20;
                this.columncFree9.MaxLength = 20;
                this.columncFree10.MaxLength = 20;
                this.columncUnitID.MaxLength = 70;
                this.columncDefine28.MaxLength = 120;
                this.columncDefine29.MaxLength = 120;
                this.columncDefine30.MaxLength = 120;
                this.columncDefine31.MaxLength = 120;
                this.columncDefine32.MaxLength = 120;
                this.columncDefine33.MaxLength = 120;
                this.columncSource.MaxLength = 10;
                this.columncbCloser.MaxLength = 20;
                this.columnHistoryId.AutoIncrement = true;
                this.columnHistoryId.AllowDBNull = false;
                this.columnHistoryId.ReadOnly = true;
                this.columnVariationLogId.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MODetailsHistoryRow NewOM_MODetailsHistoryRow() {
                return ((OM_MODetailsHistoryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OM_MODetailsHistoryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OM_MODetailsHistoryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rowChangedHandler != null)) {
                    this.rowChangedHandler(this, new OM_MODetailsHistoryRowChangeEvent(((OM_MODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rowChangingHandler != null)) {
                    this.rowChangingHandler(this, new OM_MODetailsHistoryRowChangeEvent(((OM_MODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OM_MODetailsHistoryRowDeleted != null)) {
                    this.OM_MODetailsHistoryRowDeleted(this, new OM_MODetailsHistoryRowChangeEvent(((OM_MODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OM_MODetailsHistoryRowDeleting != null)) {
                    this.OM_MODetailsHistoryRowDeleting(this, new OM_MODetailsHistoryRowChangeEvent(((OM_MODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOM_MODetailsHistoryRow(OM_MODetailsHistoryRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
