#pragma warning disable 1591

namespace SelsaRo.U8.Variation.History.SA {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistorySA : global::System.Data.DataSet {
        public partial class SO_SODetailsHistoryDataTable : global::System.Data.DataTable, System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAutoID = new global::System.Data.DataColumn("AutoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoID);
                this.columncOrderCode = new global::System.Data.DataColumn("cOrderCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncOrderCode);
                this.columncInvCode = new global::System.Data.DataColumn("cInvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncInvCode);
                this.columndPreDate = new global::System.Data.DataColumn("dPreDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndPreDate);
                this.columniQuantity = new global::System.Data.DataColumn("iQuantity", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniQuantity);
                this.columniNum = new global::System.Data.DataColumn("iNum", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNum);
                this.columniQuotedPrice = new global::System.Data.DataColumn("iQuotedPrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniQuotedPrice);
                this.columniUnitPrice = new global::System.Data.DataColumn("iUnitPrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniUnitPrice);
                this.columniTaxUnitPrice = new global::System.Data.DataColumn("iTaxUnitPrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTaxUnitPrice);
                this.columniMoney = new global::System.Data.DataColumn("iMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniMoney);
                this.columniTax = new global::System.Data.DataColumn("iTax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTax);
                this.columniSum = new global::System.Data.DataColumn("iSum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniSum);
                this.columniDisCount = new global::System.Data.DataColumn("iDisCount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDisCount);
                this.columniNatUnitPrice = new global::System.Data.DataColumn("iNatUnitPrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatUnitPrice);
                this.columniNatMoney = new global::System.Data.DataColumn("iNatMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatMoney);
                this.columniNatTax = new global::System.Data.DataColumn("iNatTax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatTax);
                this.columniNatSum = new global::System.Data.DataColumn("iNatSum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatSum);
                this.columniNatDisCount = new global::System.Data.DataColumn("iNatDisCount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNatDisCount);
                this.columniFHNum = new global::System.Data.DataColumn("iFHNum", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniFHNum);
                this.columniFHQuantity = new global::System.Data.DataColumn("iFHQuantity", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniFHQuantity);
                this.columniFHMoney = new global::System.Data.DataColumn("iFHMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniFHMoney);
                this.columniKPQuantity = new global::System.Data.DataColumn("iKPQuantity", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniKPQuantity);
                this.columniKPNum = new global::System.Data.DataColumn("iKPNum", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniKPNum);
                this.columniKPMoney = new global::System.Data.DataColumn("iKPMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniKPMoney);
                this.columncMemo = new global::System.Data.DataColumn("cMemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncMemo);
                this.columncFree1 = new global::System.Data.DataColumn("cFree1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree1);
                this.columncFree2 = new global::System.Data.DataColumn("cFree2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncFree2);
                this.columnbFH = new global::System.Data.DataColumn("bFH", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbFH);
                this.columniSOsID = new global::System.Data.DataColumn("iSOsID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniSOsID);
                this.columnKL = new global::System.Data.DataColumn("KL", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKL);
                this.columnKL2 = new global::System.Data.DataColumn("KL2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKL2);
                this.columncInvName = new global::System.Data.DataColumn("cInvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncInvName);
                this.columniTaxRate = new global::System.Data.DataColumn("iTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTaxRate);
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
                this.columncItemCode = new global::System.Data.DataColumn("cItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncItemCode);
                this.columncItem_class = new global::System.Data.DataColumn("cItem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncItem_class);
                this.columncItemName = new global::System.Data.DataColumn("cItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncItemName);
                this.columncItem_CName = new global::System.Data.DataColumn("cItem_CName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncItem_CName);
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
                this.columniInvExchRate = new global::System.Data.DataColumn("iInvExchRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniInvExchRate);
                this.columncUnitID = new global::System.Data.DataColumn("cUnitID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncUnitID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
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
                this.columnFPurQuan = new global::System.Data.DataColumn("FPurQuan", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFPurQuan);
                this.columnfSaleCost = new global::System.Data.DataColumn("fSaleCost", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfSaleCost);
                this.columnfSalePrice = new global::System.Data.DataColumn("fSalePrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfSalePrice);
                this.columncQuoCode = new global::System.Data.DataColumn("cQuoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncQuoCode);
                this.columniQuoID = new global::System.Data.DataColumn("iQuoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniQuoID);
                this.columncSCloser = new global::System.Data.DataColumn("cSCloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncSCloser);
                this.columndPreMoDate = new global::System.Data.DataColumn("dPreMoDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndPreMoDate);
                this.columniRowNo = new global::System.Data.DataColumn("iRowNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniRowNo);
                this.columniCusBomID = new global::System.Data.DataColumn("iCusBomID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniCusBomID);
                this.columniMoQuantity = new global::System.Data.DataColumn("iMoQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniMoQuantity);
                this.columncContractID = new global::System.Data.DataColumn("cContractID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncContractID);
                this.columncContractTagCode = new global::System.Data.DataColumn("cContractTagCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncContractTagCode);
                this.columncContractRowGuid = new global::System.Data.DataColumn("cContractRowGuid", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncContractRowGuid);
                this.columniPPartSeqID = new global::System.Data.DataColumn("iPPartSeqID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPPartSeqID);
                this.columniPPartID = new global::System.Data.DataColumn("iPPartID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPPartID);
                this.columniPPartQty = new global::System.Data.DataColumn("iPPartQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPPartQty);
                this.columncCusInvCode = new global::System.Data.DataColumn("cCusInvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCusInvCode);
                this.columncCusInvName = new global::System.Data.DataColumn("cCusInvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCusInvName);
                this.columniPreKeepQuantity = new global::System.Data.DataColumn("iPreKeepQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPreKeepQuantity);
                this.columniPreKeepNum = new global::System.Data.DataColumn("iPreKeepNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPreKeepNum);
                this.columniPreKeepTotQuantity = new global::System.Data.DataColumn("iPreKeepTotQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPreKeepTotQuantity);
                this.columniPreKeepTotNum = new global::System.Data.DataColumn("iPreKeepTotNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPreKeepTotNum);
                this.columndreleasedate = new global::System.Data.DataColumn("dreleasedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndreleasedate);
                this.columnfcusminprice = new global::System.Data.DataColumn("fcusminprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcusminprice);
                this.columnfimquantity = new global::System.Data.DataColumn("fimquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfimquantity);
                this.columnfomquantity = new global::System.Data.DataColumn("fomquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfomquantity);
                this.columnballpurchase = new global::System.Data.DataColumn("ballpurchase", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnballpurchase);
                this.columnHistoryId = new global::System.Data.DataColumn("HistoryId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryId);
                this.columnVariationAction = new global::System.Data.DataColumn("VariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationAction);
                this.columnVariationLogId = new global::System.Data.DataColumn("VariationLogId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationLogId);
                this.columnSubVariationAction = new global::System.Data.DataColumn("SubVariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubVariationAction);
                this.columnAutoID.AllowDBNull = false;
                this.columncOrderCode.MaxLength = 30;
                this.columncInvCode.AllowDBNull = false;
                this.columncInvCode.MaxLength = 20;
                this.columncMemo.MaxLength = 60;
                this.columncFree1.MaxLength = 20;
                this.columncFree2.MaxLength = 20;
                this.columniSOsID.AllowDBNull = false;
                this.columncInvName.MaxLength = 60;
                this.columncDefine22.MaxLength = 60;
                this.columncDefine23.MaxLength = 60;
                this.columncDefine24.MaxLength = 60;
                this.columncDefine25.MaxLength = 60;
                this.columncItemCode.MaxLength = 20;
                this.columncItem_class.MaxLength = 10;
                this.columncItemName.MaxLength = 60;
                this.columncItem_CName.MaxLength = 20;
                this.columncFree3.MaxLength = 20;
                this.columncFree4.MaxLength = 20;
                this.columncFree5.MaxLength = 20;
                this.columncFree6.MaxLength = 20;
                this.columncFree7.MaxLength = 20;
                this.columncFree8.MaxLength = 20;
                this.columncFree9.MaxLength = 20;
                this.columncFree10.MaxLength = 20;
                this.columncUnitID.MaxLength = 35;
                this.columncDefine28.MaxLength = 120;
                this.columncDefine29.MaxLength = 120;
                this.columncDefine30.MaxLength = 120;
                this.columncDefine31.MaxLength = 120;
                this.columncDefine32.MaxLength = 120;
                this.columncDefine33.MaxLength = 120;
                this.columncQuoCode.MaxLength = 30;
                this.columncSCloser.MaxLength = 20;
                this.columncContractID.MaxLength = 64;
                this.columncContractTagCode.MaxLength = 64;
                this.columncCusInvCode.MaxLength = 40;
                this.columncCusInvName.MaxLength = 100;
                this.columnHistoryId.AutoIncrement = true;
                this.columnHistoryId.AllowDBNull = false;
                this.columnHistoryId.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SO_SODetailsHistoryRow NewSO_SODetailsHistoryRow() {
                return ((SO_SODetailsHistoryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SO_SODetailsHistoryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SO_SODetailsHistoryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rowChangedHandler != null)) {
                    this.rowChangedHandler(this, new SO_SODetailsHistoryRowChangeEvent(((SO_SODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rowChangingHandler != null)) {
                    this.rowChangingHandler(this, new SO_SODetailsHistoryRowChangeEvent(((SO_SODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.rowDeletedHandler != null)) {
                    this.rowDeletedHandler(this, new SO_SODetailsHistoryRowChangeEvent(((SO_SODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.rowDeletingHandler != null)) {
                    this.rowDeletingHandler(this, new SO_SODetailsHistoryRowChangeEvent(((SO_SODetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSO_SODetailsHistoryRow(SO_SODetailsHistoryRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HistorySA ds = new HistorySA();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SO_SODetailsHistoryDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        public partial class SO_SOMainHistoryDataTable : global::System.Data.DataTable, System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columncSTCode;
            
            private global::System.Data.DataColumn columndDate;
            
            private global::System.Data.DataColumn columncOrderCode;
            
            private global::System.Data.DataColumn columncCusCode;
            
            private global::System.Data.DataColumn columncDepCode;
            
            private global::System.Data.DataColumn columncPersonCode;
            
            private global::System.Data.DataColumn columncSCCode;
            
            private global::System.Data.DataColumn columncCusOAddress;
            
            private global::System.Data.DataColumn columncPayCode;
            
            private global::System.Data.DataColumn columncexch_name;
            
            private global::System.Data.DataColumn columniExchRate;
            
            private global::System.Data.DataColumn columniTaxRate;
            
            private global::System.Data.DataColumn columniMoney;
            
            private global::System.Data.DataColumn columncMemo;
            
            private global::System.Data.DataColumn columniStatus;
            
            private global::System.Data.DataColumn columncMaker;
            
            private global::System.Data.DataColumn columncVerifier;
            
            private global::System.Data.DataColumn columncCloser;
            
            private global::System.Data.DataColumn columnbDisFlag;
            
            private global::System.Data.DataColumn columncDefine1;
            
            private global::System.Data.DataColumn columncDefine2;
            
            private global::System.Data.DataColumn columncDefine3;
            
            private global::System.Data.DataColumn columncDefine4;
            
            private global::System.Data.DataColumn columncDefine5;
            
            private global::System.Data.DataColumn columncDefine6;
            
            private global::System.Data.DataColumn columncDefine7;
            
            private global::System.Data.DataColumn columncDefine8;
            
            private global::System.Data.DataColumn columncDefine9;
            
            private global::System.Data.DataColumn columncDefine10;
            
            private global::System.Data.DataColumn columnbReturnFlag;
            
            private global::System.Data.DataColumn columncCusName;
            
            private global::System.Data.DataColumn columnbOrder;
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columniVTid;
            
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columncChanger;
            
            private global::System.Data.DataColumn columncBusType;
            
            private global::System.Data.DataColumn columncCreChpName;
            
            private global::System.Data.DataColumn columncDefine11;
            
            private global::System.Data.DataColumn columncDefine12;
            
            private global::System.Data.DataColumn columncDefine13;
            
            private global::System.Data.DataColumn columncDefine14;
            
            private global::System.Data.DataColumn columncDefine15;
            
            private global::System.Data.DataColumn columncDefine16;
            
            private global::System.Data.DataColumn columncoppcode;
            
            private global::System.Data.DataColumn columncLocker;
            
            private global::System.Data.DataColumn columndPreMoDateBT;
            
            private global::System.Data.DataColumn columndPreDateBT;
            
            private global::System.Data.DataColumn columncgatheringplan;
            
            private global::System.Data.DataColumn columncaddcode;
            
            private global::System.Data.DataColumn columnHistoryId;
            
            private global::System.Data.DataColumn columnVariationAction;
            
            private global::System.Data.DataColumn columnVariationLogId;
            
            private global::System.Data.DataColumn columnSubVariationAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SO_SOMainHistoryDataTable() {
                this.TableName = "SO_SOMainHistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SO_SOMainHistoryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SO_SOMainHistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cSTCodeColumn {
                get {
                    return this.columncSTCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dDateColumn {
                get {
                    return this.columndDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cOrderCodeColumn {
                get {
                    return this.columncOrderCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cCusCodeColumn {
                get {
                    return this.columncCusCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDepCodeColumn {
                get {
                    return this.columncDepCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cPersonCodeColumn {
                get {
                    return this.columncPersonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cSCCodeColumn {
                get {
                    return this.columncSCCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cCusOAddressColumn {
                get {
                    return this.columncCusOAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cPayCodeColumn {
                get {
                    return this.columncPayCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cexch_nameColumn {
                get {
                    return this.columncexch_name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iExchRateColumn {
                get {
                    return this.columniExchRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iTaxRateColumn {
                get {
                    return this.columniTaxRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iMoneyColumn {
                get {
                    return this.columniMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cMemoColumn {
                get {
                    return this.columncMemo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iStatusColumn {
                get {
                    return this.columniStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cMakerColumn {
                get {
                    return this.columncMaker;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cVerifierColumn {
                get {
                    return this.columncVerifier;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cCloserColumn {
                get {
                    return this.columncCloser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bDisFlagColumn {
                get {
                    return this.columnbDisFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine1Column {
                get {
                    return this.columncDefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine2Column {
                get {
                    return this.columncDefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine3Column {
                get {
                    return this.columncDefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine4Column {
                get {
                    return this.columncDefine4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine5Column {
                get {
                    return this.columncDefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine6Column {
                get {
                    return this.columncDefine6;
                }
            }
        }
    }
}

#pragma warning restore 1591
