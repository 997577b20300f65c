namespace SelsaRo.U8.Variation.History.PU {
    using System;
    
    
    public partial class HistoryPU : global::System.Data.DataSet {
        public partial class PO_PodetailsHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private PO_PodetailsHistoryRowChangeEventHandler PO_PodetailsHistoryRowDeletingEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PO_PodetailsHistoryRowDeletingEvent != null)) {
                    this.PO_PodetailsHistoryRowDeletingEvent(this, new PO_PodetailsHistoryRowChangeEvent(((PO_PodetailsHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePO_PodetailsHistoryRow(PO_PodetailsHistoryRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HistoryPU ds = new HistoryPU();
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
                attribute2.FixedValue = "PO_PodetailsHistoryDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [global::System.Serializable()]
        public partial class PO_PomainHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columncPOID;
            
            private global::System.Data.DataColumn columndPODate;
            
            private global::System.Data.DataColumn columncVenCode;
            
            private global::System.Data.DataColumn columncDepCode;
            
            private global::System.Data.DataColumn columncPersonCode;
            
            private global::System.Data.DataColumn columncPTCode;
            
            private global::System.Data.DataColumn columncArrivalPlace;
            
            private global::System.Data.DataColumn columncSCCode;
            
            private global::System.Data.DataColumn columncexch_name;
            
            private global::System.Data.DataColumn columnnflat;
            
            private global::System.Data.DataColumn columniTaxRate;
            
            private global::System.Data.DataColumn columncPayCode;
            
            private global::System.Data.DataColumn columniCost;
            
            private global::System.Data.DataColumn columniBargain;
            
            private global::System.Data.DataColumn columncMemo;
            
            private global::System.Data.DataColumn columncState;
            
            private global::System.Data.DataColumn columncPeriod;
            
            private global::System.Data.DataColumn columncMaker;
            
            private global::System.Data.DataColumn columncVerifier;
            
            private global::System.Data.DataColumn columncCloser;
            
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
            
            private global::System.Data.DataColumn columnPOID;
            
            private global::System.Data.DataColumn columniVTid;
            
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columncChanger;
            
            private global::System.Data.DataColumn columncBusType;
            
            private global::System.Data.DataColumn columncDefine11;
            
            private global::System.Data.DataColumn columncDefine12;
            
            private global::System.Data.DataColumn columncDefine13;
            
            private global::System.Data.DataColumn columncDefine14;
            
            private global::System.Data.DataColumn columncDefine15;
            
            private global::System.Data.DataColumn columncDefine16;
            
            private global::System.Data.DataColumn columncLocker;
            
            private global::System.Data.DataColumn columniDiscountTaxType;
            
            private global::System.Data.DataColumn columniverifystateex;
            
            private global::System.Data.DataColumn columnireturncount;
            
            private global::System.Data.DataColumn columnIsWfControlled;

            private global::System.Data.DataColumn columnHistoryId;
            
            private global::System.Data.DataColumn columnVariationAction;

            private global::System.Data.DataColumn columnVariationLogId;

            private global::System.Data.DataColumn columnSubVariationAction;
            
            private PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowChangingEvent;
            
            private PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowChangedEvent;
            
            private PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowDeletingEvent;
            
            private PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PomainHistoryDataTable() {
                this.TableName = "PO_PomainHistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PO_PomainHistoryDataTable(global::System.Data.DataTable table) {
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
            protected PO_PomainHistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cPOIDColumn {
                get {
                    return this.columncPOID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dPODateColumn {
                get {
                    return this.columndPODate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cVenCodeColumn {
                get {
                    return this.columncVenCode;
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
            public global::System.Data.DataColumn cPTCodeColumn {
                get {
                    return this.columncPTCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cArrivalPlaceColumn {
                get {
                    return this.columncArrivalPlace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cSCCodeColumn {
                get {
                    return this.columncSCCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cexch_nameColumn {
                get {
                    return this.columncexch_name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn nflatColumn {
                get {
                    return this.columnnflat;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iTaxRateColumn {
                get {
                    return this.columniTaxRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cPayCodeColumn {
                get {
                    return this.columncPayCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iCostColumn {
                get {
                    return this.columniCost;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iBargainColumn {
                get {
                    return this.columniBargain;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cMemoColumn {
                get {
                    return this.columncMemo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cStateColumn {
                get {
                    return this.columncState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cPeriodColumn {
                get {
                    return this.columncPeriod;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine7Column {
                get {
                    return this.columncDefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine8Column {
                get {
                    return this.columncDefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine9Column {
                get {
                    return this.columncDefine9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine10Column {
                get {
                    return this.columncDefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn POIDColumn {
                get {
                    return this.columnPOID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iVTidColumn {
                get {
                    return this.columniVTid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cChangerColumn {
                get {
                    return this.columncChanger;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cBusTypeColumn {
                get {
                    return this.columncBusType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine11Column {
                get {
                    return this.columncDefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine12Column {
                get {
                    return this.columncDefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine13Column {
                get {
                    return this.columncDefine13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine14Column {
                get {
                    return this.columncDefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine15Column {
                get {
                    return this.columncDefine15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine16Column {
                get {
                    return this.columncDefine16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cLockerColumn {
                get {
                    return this.columncLocker;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iDiscountTaxTypeColumn {
                get {
                    return this.columniDiscountTaxType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iverifystateexColumn {
                get {
                    return this.columniverifystateex;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ireturncountColumn {
                get {
                    return this.columnireturncount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsWfControlledColumn {
                get {
                    return this.columnIsWfControlled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryIdColumn {
                get {
                    return this.columnHistoryId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationActionColumn {
                get {
                    return this.columnVariationAction;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationLogIdColumn {
                get {
                    return this.columnVariationLogId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubVariationActionColumn {
                get {
                    return this.columnSubVariationAction;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PomainHistoryRow this[int index] {
                get {
                    return ((PO_PomainHistoryRow)(this.Rows[index]));
                }
            }
            
            public event PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PO_PomainHistoryRowChangingEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PO_PomainHistoryRowChangingEvent -= value;
                }
            }
            
            public event PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PO_PomainHistoryRowChangedEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PO_PomainHistoryRowChangedEvent -= value;
                }
            }
            
            public event PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PO_PomainHistoryRowDeletingEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PO_PomainHistoryRowDeletingEvent -= value;
                }
            }
            
            public event PO_PomainHistoryRowChangeEventHandler PO_PomainHistoryRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.PO_PomainHistoryRowDeletedEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.PO_PomainHistoryRowDeletedEvent -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPO_PomainHistoryRow(PO_PomainHistoryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PomainHistoryRow AddPO_PomainHistoryRow(
                        string cPOID, System.DateTime dPODate, string cVenCode, string cDepCode, string cPersonCode, 
                        string cPTCode, string cArrivalPlace, string cSCCode, string cexch_name, double nflat, 
                        double iTaxRate, string cPayCode, decimal iCost, decimal iBargain, string cMemo, byte cState, 
                        string cPeriod, string cMaker, string cVerifier, string cCloser, string cDefine1, 
                        string cDefine2, string cDefine3, System.DateTime cDefine4, int cDefine5, System.DateTime cDefine6, 
                        double cDefine7, string cDefine8, string cDefine9, string cDefine10, int POID, 
                        int iVTid, byte[] ufts, string cChanger, string cBusType, string cDefine11, string cDefine12, 
                        string cDefine13, string cDefine14, int cDefine15, double cDefine16, string cLocker, 
                        byte iDiscountTaxType, int iverifystateex, int ireturncount, bool IsWfControlled, byte VariationAction,
                        int VariationLogId, byte SubVariationAction) {
                PO_PomainHistoryRow rowPO_PomainHistoryRow = ((PO_PomainHistoryRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        cPOID,
                        dPODate,
                        cVenCode,
                        cDepCode,
                        cPersonCode,
                        cPTCode,
                        cArrivalPlace,
                        cSCCode,
                        cexch_name,
                        nflat,
                        iTaxRate,
                        cPayCode,
                        iCost,
                        iBargain,
                        cMemo,
                        cState,
                        cPeriod,
                        cMaker,
                        cVerifier,
                        cCloser,
                        cDefine1,
                        cDefine2,
                        cDefine3,
                        cDefine4,
                        cDefine5,
                        cDefine6,
                        cDefine7,
                        cDefine8,
                        cDefine9,
                        cDefine10,
                        POID,
                        iVTid,
                        ufts,
                        cChanger,
                        cBusType,
                        cDefine11,
                        cDefine12,
                        cDefine13,
                        cDefine14,
                        cDefine15,
                        cDefine16,
                        cLocker,
                        iDiscountTaxType,
                        iverifystateex,
                        ireturncount,
                        IsWfControlled,
                        null,//HistoryID
                        VariationAction,
                        VariationLogId,
                        SubVariationAction};
                rowPO_PomainHistoryRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPO_PomainHistoryRow);
                return rowPO_PomainHistoryRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PomainHistoryRow FindByHistoryIdVariationLogId(long HistoryId, int VariationLogId) {
                return ((PO_PomainHistoryRow)(this.Rows.Find(new object[] {
                            HistoryId,
                            VariationLogId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PO_PomainHistoryDataTable cln = ((PO_PomainHistoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PO_PomainHistoryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columncPOID = base.Columns["cPOID"];
                this.columndPODate = base.Columns["dPODate"];
                this.columncVenCode = base.Columns["cVenCode"];
                this.columncDepCode = base.Columns["cDepCode"];
                this.columncPersonCode = base.Columns["cPersonCode"];
                this.columncPTCode = base.Columns["cPTCode"];
                this.columncArrivalPlace = base.Columns["cArrivalPlace"];
                this.columncSCCode = base.Columns["cSCCode"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columnnflat = base.Columns["nflat"];
                this.columniTaxRate = base.Columns["iTaxRate"];
                this.columncPayCode = base.Columns["cPayCode"];
                this.columniCost = base.Columns["iCost"];
                this.columniBargain = base.Columns["iBargain"];
                this.columncMemo = base.Columns["cMemo"];
                this.columncState = base.Columns["cState"];
                this.columncPeriod = base.Columns["cPeriod"];
                this.columncMaker = base.Columns["cMaker"];
                this.columncVerifier = base.Columns["cVerifier"];
                this.columncCloser = base.Columns["cCloser"];
                this.columncDefine1 = base.Columns["cDefine1"];
                this.columncDefine2 = base.Columns["cDefine2"];
                this.columncDefine3 = base.Columns["cDefine3"];
                this.columncDefine4 = base.Columns["cDefine4"];
                this.columncDefine5 = base.Columns["cDefine5"];
                this.columncDefine6 = base.Columns["cDefine6"];
                this.columncDefine7 = base.Columns["cDefine7"];
                this.columncDefine8 = base.Columns["cDefine8"];
                this.columncDefine9 = base.Columns["cDefine9"];
                this.columncDefine10 = base.Columns["cDefine10"];
                this.columnPOID = base.Columns["POID"];
                this.columniVTid = base.Columns["iVTid"];
                this.columnufts = base.Columns["ufts"];
                this.columncChanger = base.Columns["cChanger"];
                this.columncBusType = base.Columns["cBusType"];
                this.columncDefine11 = base.Columns["cDefine11"];
                this.columncDefine12 = base.Columns["cDefine12"];
                this.columncDefine13 = base.Columns["cDefine13"];
                this.columncDefine14 = base.Columns["cDefine14"];
                this.columncDefine15 = base.Columns["cDefine15"];
                this.columncDefine16 = base.Columns["cDefine16"];
                this.columncLocker = base.Columns["cLocker"];
                this.columniDiscountTaxType = base.Columns["iDiscountTaxType"];
                this.columniverifystateex = base.Columns["iverifystateex"];
                this.columnireturncount = base.Columns["ireturncount"];
                this.columnIsWfControlled = base.Columns["IsWfControlled"];
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnSubVariationAction = base.Columns["SubVariationAction"];
            }
        }
    }
}
