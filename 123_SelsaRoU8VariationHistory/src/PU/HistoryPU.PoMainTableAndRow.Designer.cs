#pragma warning disable 1591

namespace SelsaRo.U8.Variation.History.PU {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryPU : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PO_PomainHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columncPOID = new global::System.Data.DataColumn("cPOID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncPOID);
                this.columndPODate = new global::System.Data.DataColumn("dPODate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndPODate);
                this.columncVenCode = new global::System.Data.DataColumn("cVenCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenCode);
                this.columncDepCode = new global::System.Data.DataColumn("cDepCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDepCode);
                this.columncPersonCode = new global::System.Data.DataColumn("cPersonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncPersonCode);
                this.columncPTCode = new global::System.Data.DataColumn("cPTCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncPTCode);
                this.columncArrivalPlace = new global::System.Data.DataColumn("cArrivalPlace", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncArrivalPlace);
                this.columncSCCode = new global::System.Data.DataColumn("cSCCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncSCCode);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                this.columnnflat = new global::System.Data.DataColumn("nflat", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnflat);
                this.columniTaxRate = new global::System.Data.DataColumn("iTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTaxRate);
                this.columncPayCode = new global::System.Data.DataColumn("cPayCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncPayCode);
                this.columniCost = new global::System.Data.DataColumn("iCost", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniCost);
                this.columniBargain = new global::System.Data.DataColumn("iBargain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniBargain);
                this.columncMemo = new global::System.Data.DataColumn("cMemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncMemo);
                this.columncState = new global::System.Data.DataColumn("cState", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncState);
                this.columncPeriod = new global::System.Data.DataColumn("cPeriod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncPeriod);
                this.columncMaker = new global::System.Data.DataColumn("cMaker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncMaker);
                this.columncVerifier = new global::System.Data.DataColumn("cVerifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVerifier);
                this.columncCloser = new global::System.Data.DataColumn("cCloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCloser);
                this.columncDefine1 = new global::System.Data.DataColumn("cDefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine1);
                this.columncDefine2 = new global::System.Data.DataColumn("cDefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine2);
                this.columncDefine3 = new global::System.Data.DataColumn("cDefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine3);
                this.columncDefine4 = new global::System.Data.DataColumn("cDefine4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine4);
                this.columncDefine5 = new global::System.Data.DataColumn("cDefine5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine5);
                this.columncDefine6 = new global::System.Data.DataColumn("cDefine6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine6);
                this.columncDefine7 = new global::System.Data.DataColumn("cDefine7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine7);
                this.columncDefine8 = new global::System.Data.DataColumn("cDefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine8);
                this.columncDefine9 = new global::System.Data.DataColumn("cDefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine9);
                this.columncDefine10 = new global::System.Data.DataColumn("cDefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine10);
                this.columnPOID = new global::System.Data.DataColumn("POID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOID);
                this.columniVTid = new global::System.Data.DataColumn("iVTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniVTid);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columncChanger = new global::System.Data.DataColumn("cChanger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncChanger);
                this.columncBusType = new global::System.Data.DataColumn("cBusType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncBusType);
                this.columncDefine11 = new global::System.Data.DataColumn("cDefine11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine11);
                this.columncDefine12 = new global::System.Data.DataColumn("cDefine12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine12);
                this.columncDefine13 = new global::System.Data.DataColumn("cDefine13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine13);
                this.columncDefine14 = new global::System.Data.DataColumn("cDefine14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine14);
                this.columncDefine15 = new global::System.Data.DataColumn("cDefine15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine15);
                this.columncDefine16 = new global::System.Data.DataColumn("cDefine16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDefine16);
                this.columncLocker = new global::System.Data.DataColumn("cLocker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncLocker);
                this.columniDiscountTaxType = new global::System.Data.DataColumn("iDiscountTaxType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDiscountTaxType);
                this.columniverifystateex = new global::System.Data.DataColumn("iverifystateex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniverifystateex);
                this.columnireturncount = new global::System.Data.DataColumn("ireturncount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnireturncount);
                this.columnIsWfControlled = new global::System.Data.DataColumn("IsWfControlled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsWfControlled);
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
                this.columncPOID.MaxLength = 30;
                this.columndPODate.AllowDBNull = false;
                this.columncVenCode.MaxLength = 20;
                this.columncDepCode.MaxLength = 12;
                this.columncPersonCode.MaxLength = 20;
                this.columncPTCode.MaxLength = 2;
                this.columncArrivalPlace.MaxLength = 255;
                this.columncSCCode.MaxLength = 2;
                this.columncexch_name.MaxLength = 8;
                this.columncPayCode.MaxLength = 3;
                this.columncMemo.MaxLength = 60;
                this.columncPeriod.MaxLength = 12;
                this.columncMaker.MaxLength = 20;
                this.columncVerifier.MaxLength = 20;
                this.columncCloser.MaxLength = 20;
                this.columncDefine1.MaxLength = 20;
                this.columncDefine2.MaxLength = 20;
                this.columncDefine3.MaxLength = 20;
                this.columncDefine8.MaxLength = 4;
                this.columncDefine9.MaxLength = 8;
                this.columncDefine10.MaxLength = 60;
                this.columnPOID.AllowDBNull = false;
                this.columniVTid.AllowDBNull = false;
                this.columnufts.ReadOnly = true;
                this.columncChanger.MaxLength = 20;
                this.columncBusType.MaxLength = 8;
                this.columncDefine11.MaxLength = 120;
                this.columncDefine12.MaxLength = 120;
                this.columncDefine13.MaxLength = 120;
                this.columncDefine14.MaxLength = 120;
                this.columncLocker.MaxLength = 20;
                this.columnHistoryId.AutoIncrement = true;
                this.columnHistoryId.AllowDBNull = false;
                this.columnHistoryId.ReadOnly = true;
                this.columnVariationLogId.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PomainHistoryRow NewPO_PomainHistoryRow() {
                return ((PO_PomainHistoryRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PO_PomainHistoryRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PO_PomainHistoryRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PO_PomainHistoryRowChangedEvent != null)) {
                    this.PO_PomainHistoryRowChangedEvent(this, new PO_PomainHistoryRowChangeEvent(((PO_PomainHistoryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PO_PomainHistoryRowChangingEvent != null)) {
                    this.PO_PomainHistoryRowChangingEvent(this, new PO_PomainHistoryRowChangeEvent(((PO_PomainHistoryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PO_PomainHistoryRowDeletedEvent != null)) {
                    this.PO_PomainHistoryRowDeletedEvent(this, new PO_PomainHistoryRowChangeEvent(((PO_PomainHistoryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PO_PomainHistoryRowDeletingEvent != null)) {
                    this.PO_PomainHistoryRowDeletingEvent(this, new PO_PomainHistoryRowChangeEvent(((PO_PomainHistoryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePO_PomainHistoryRow(PO_PomainHistoryRow row) {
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
                attribute2.FixedValue = "PO_PomainHistoryDataTable";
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
        ///Represents strongly typed DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class PO_PomainHistoryRow : global::System.Data.DataRow {
            
            private PO_PomainHistoryDataTable tablePO_PomainHistory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PO_PomainHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePO_PomainHistory = ((PO_PomainHistoryDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cPOID {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cPOIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cPOID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cPOIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dPODate {
                get {
                    return ((global::System.DateTime)(this[this.tablePO_PomainHistory.dPODateColumn]));
                }
                set {
                    this[this.tablePO_PomainHistory.dPODateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cVenCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cVenCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cVenCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cVenCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDepCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDepCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDepCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDepCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cPersonCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cPersonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cPersonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cPersonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cPTCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cPTCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cPTCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cPTCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cArrivalPlace {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cArrivalPlaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cArrivalPlace”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cArrivalPlaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cSCCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cSCCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cSCCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cSCCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cexch_name {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cexch_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cexch_name”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cexch_nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double nflat {
                get {
                    try {
                        return ((double)(this[this.tablePO_PomainHistory.nflatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“nflat”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.nflatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double iTaxRate {
                get {
                    try {
                        return ((double)(this[this.tablePO_PomainHistory.iTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“iTaxRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.iTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cPayCode {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cPayCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cPayCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cPayCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iCost {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PomainHistory.iCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“iCost”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.iCostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iBargain {
                get {
                    try {
                        return ((decimal)(this[this.tablePO_PomainHistory.iBargainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“iBargain”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.iBargainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cMemo {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cMemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cMemo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cMemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte cState {
                get {
                    try {
                        return ((byte)(this[this.tablePO_PomainHistory.cStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cState”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cPeriod {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cPeriodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cPeriod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cPeriodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cMaker {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cMakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cMaker”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cMakerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cVerifier {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cVerifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cVerifier”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cVerifierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cCloser {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cCloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cCloser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cCloserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine1 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine2 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine3 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cDefine4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePO_PomainHistory.cDefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cDefine5 {
                get {
                    try {
                        return ((int)(this[this.tablePO_PomainHistory.cDefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cDefine6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePO_PomainHistory.cDefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double cDefine7 {
                get {
                    try {
                        return ((double)(this[this.tablePO_PomainHistory.cDefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine8 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine9 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine10 {
                get {
                    try {
                        return ((string)(this[this.tablePO_PomainHistory.cDefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“PO_PomainHistory”中列“cDefine10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePO_PomainHistory.cDefine10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int POID {
                get {
                    return ((int)(this[this.tablePO_PomainHistory.POIDColumn]));
                }
                set {
                    this[this.tablePO_PomainHistory.POIDColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
