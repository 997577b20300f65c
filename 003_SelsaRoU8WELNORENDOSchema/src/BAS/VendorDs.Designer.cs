namespace SelsaRo.U8.WELNOREN.DOSchema.BAS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("VendorDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class VendorDs : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class VendorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnVenCode;
            
            private global::System.Data.DataColumn columnVenName;
            
            private global::System.Data.DataColumn columnVenAbbName;
            
            private global::System.Data.DataColumn columnVenPhone;
            
            private global::System.Data.DataColumn columnVenWhCode;
            
            private global::System.Data.DataColumn columnVenDepart;
            
            private global::System.Data.DataColumn columnVenDefine1;
            
            private global::System.Data.DataColumn columnVenDefine2;
            
            private global::System.Data.DataColumn columnVenDefine3;
            
            private global::System.Data.DataColumn columnVenDefine4;
            
            private global::System.Data.DataColumn columnVenDefine5;
            
            private global::System.Data.DataColumn columnVenDefine6;
            
            private global::System.Data.DataColumn columnVenDefine7;
            
            private global::System.Data.DataColumn columnVenDefine8;
            
            private global::System.Data.DataColumn columnVenDefine9;
            
            private global::System.Data.DataColumn columnVenDefine10;
            
            private global::System.Data.DataColumn columnVenDefine11;
            
            private global::System.Data.DataColumn columnVenDefine12;
            
            private global::System.Data.DataColumn columnVenDefine13;
            
            private global::System.Data.DataColumn columnVenDefine14;
            
            private global::System.Data.DataColumn columnVenDefine15;
            
            private global::System.Data.DataColumn columnVenDefine16;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VendorDataTable() {
                this.TableName = "Vendor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VendorDataTable(global::System.Data.DataTable table) {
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
            protected VendorDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenCodeColumn {
                get {
                    return this.columnVenCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenNameColumn {
                get {
                    return this.columnVenName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenAbbNameColumn {
                get {
                    return this.columnVenAbbName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenPhoneColumn {
                get {
                    return this.columnVenPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenWhCodeColumn {
                get {
                    return this.columnVenWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDepartColumn {
                get {
                    return this.columnVenDepart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine1Column {
                get {
                    return this.columnVenDefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine2Column {
                get {
                    return this.columnVenDefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine3Column {
                get {
                    return this.columnVenDefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine4Column {
                get {
                    return this.columnVenDefine4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine5Column {
                get {
                    return this.columnVenDefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine6Column {
                get {
                    return this.columnVenDefine6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine7Column {
                get {
                    return this.columnVenDefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine8Column {
                get {
                    return this.columnVenDefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine9Column {
                get {
                    return this.columnVenDefine9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine10Column {
                get {
                    return this.columnVenDefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine11Column {
                get {
                    return this.columnVenDefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine12Column {
                get {
                    return this.columnVenDefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine13Column {
                get {
                    return this.columnVenDefine13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine14Column {
                get {
                    return this.columnVenDefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine15Column {
                get {
                    return this.columnVenDefine15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VenDefine16Column {
                get {
                    return this.columnVenDefine16;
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
            public VendorRow this[int index] {
                get {
                    return ((VendorRow)(this.Rows[index]));
                }
            }
            
            public event VendorRowChangeEventHandler VendorRowChanging;
            
            public event VendorRowChangeEventHandler VendorRowChanged;
            
            public event VendorRowChangeEventHandler VendorRowDeleting;
            
            public event VendorRowChangeEventHandler VendorRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVendorRow(VendorRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VendorRow AddVendorRow(string VenCode, string VenName, string VenAbbName, string VenPhone, string VenWhCode, string VenDepart, string VenDefine1, string VenDefine2, string VenDefine3, string VenDefine4, string VenDefine5, string VenDefine6, string VenDefine7, string VenDefine8, string VenDefine9, string VenDefine10, int VenDefine11, int VenDefine12, double VenDefine13, double VenDefine14, System.DateTime VenDefine15, System.DateTime VenDefine16) {
                VendorRow rowVendorRow = ((VendorRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        VenCode,
                        VenName,
                        VenAbbName,
                        VenPhone,
                        VenWhCode,
                        VenDepart,
                        VenDefine1,
                        VenDefine2,
                        VenDefine3,
                        VenDefine4,
                        VenDefine5,
                        VenDefine6,
                        VenDefine7,
                        VenDefine8,
                        VenDefine9,
                        VenDefine10,
                        VenDefine11,
                        VenDefine12,
                        VenDefine13,
                        VenDefine14,
                        VenDefine15,
                        VenDefine16};
                rowVendorRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVendorRow);
                return rowVendorRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VendorRow FindByVenCode(string VenCode) {
                return ((VendorRow)(this.Rows.Find(new object[] {
                            VenCode})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VendorDataTable cln = ((VendorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VendorDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVenCode = base.Columns["VenCode"];
                this.columnVenName = base.Columns["VenName"];
                this.columnVenAbbName = base.Columns["VenAbbName"];
                this.columnVenPhone = base.Columns["VenPhone"];
                this.columnVenWhCode = base.Columns["VenWhCode"];
                this.columnVenDepart = base.Columns["VenDepart"];
                this.columnVenDefine1 = base.Columns["VenDefine1"];
                this.columnVenDefine2 = base.Columns["VenDefine2"];
                this.columnVenDefine3 = base.Columns["VenDefine3"];
                this.columnVenDefine4 = base.Columns["VenDefine4"];
                this.columnVenDefine5 = base.Columns["VenDefine5"];
                this.columnVenDefine6 = base.Columns["VenDefine6"];
                this.columnVenDefine7 = base.Columns["VenDefine7"];
                this.columnVenDefine8 = base.Columns["VenDefine8"];
                this.columnVenDefine9 = base.Columns["VenDefine9"];
                this.columnVenDefine10 = base.Columns["VenDefine10"];
                this.columnVenDefine11 = base.Columns["VenDefine11"];
                this.columnVenDefine12 = base.Columns["VenDefine12"];
                this.columnVenDefine13 = base.Columns["VenDefine13"];
                this.columnVenDefine14 = base.Columns["VenDefine14"];
                this.columnVenDefine15 = base.Columns["VenDefine15"];
                this.columnVenDefine16 = base.Columns["VenDefine16"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnVenCode = new global::System.Data.DataColumn("VenCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenCode);
                this.columnVenName = new global::System.Data.DataColumn("VenName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenName);
                this.columnVenAbbName = new global::System.Data.DataColumn("VenAbbName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenAbbName);
                this.columnVenPhone = new global::System.Data.DataColumn("VenPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenPhone);
                this.columnVenWhCode = new global::System.Data.DataColumn("VenWhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenWhCode);
                this.columnVenDepart = new global::System.Data.DataColumn("VenDepart", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDepart);
                this.columnVenDefine1 = new global::System.Data.DataColumn("VenDefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine1);
                this.columnVenDefine2 = new global::System.Data.DataColumn("VenDefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine2);
                this.columnVenDefine3 = new global::System.Data.DataColumn("VenDefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine3);
                this.columnVenDefine4 = new global::System.Data.DataColumn("VenDefine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine4);
                this.columnVenDefine5 = new global::System.Data.DataColumn("VenDefine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine5);
                this.columnVenDefine6 = new global::System.Data.DataColumn("VenDefine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine6);
                this.columnVenDefine7 = new global::System.Data.DataColumn("VenDefine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine7);
                this.columnVenDefine8 = new global::System.Data.DataColumn("VenDefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine8);
                this.columnVenDefine9 = new global::System.Data.DataColumn("VenDefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine9);
                this.columnVenDefine10 = new global::System.Data.DataColumn("VenDefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine10);
                this.columnVenDefine11 = new global::System.Data.DataColumn("VenDefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine11);
                this.columnVenDefine12 = new global::System.Data.DataColumn("VenDefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine12);
                this.columnVenDefine13 = new global::System.Data.DataColumn("VenDefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine13);
                this.columnVenDefine14 = new global::System.Data.DataColumn("VenDefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine14);
                this.columnVenDefine15 = new global::System.Data.DataColumn("VenDefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine15);
                this.columnVenDefine16 = new global::System.Data.DataColumn("VenDefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVenDefine16);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("VendorDsKey1", new global::System.Data.DataColumn[] {
                                this.columnVenCode}, true));
                this.columnVenCode.AllowDBNull = false;
                this.columnVenCode.Unique = true;
                this.columnVenAbbName.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VendorRow NewVendorRow() {
                return ((VendorRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VendorRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VendorRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VendorRowChanged != null)) {
                    this.VendorRowChanged(this, new VendorRowChangeEvent(((VendorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VendorRowChanging != null)) {
                    this.VendorRowChanging(this, new VendorRowChangeEvent(((VendorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VendorRowDeleted != null)) {
                    this.VendorRowDeleted(this, new VendorRowChangeEvent(((VendorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VendorRowDeleting != null)) {
                    this.VendorRowDeleting(this, new VendorRowChangeEvent(((VendorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVendorRow(VendorRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                VendorDs ds = new VendorDs();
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
                attribute2.FixedValue = "VendorDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VendorRow : global::System.Data.DataRow {
            
            private VendorDataTable tableVendor;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VendorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVendor = ((VendorDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenCode {
                get {
                    return ((string)(this[this.tableVendor.VenCodeColumn]));
                }
                set {
                    this[this.tableVendor.VenCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenName {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenAbbName {
                get {
                    return ((string)(this[this.tableVendor.VenAbbNameColumn]));
                }
                set {
                    this[this.tableVendor.VenAbbNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenPhone {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenPhone”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenWhCode {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenWhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenWhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenWhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDepart {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDepartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDepart”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDepartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine1 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine2 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine3 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine4 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine5 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine6 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine7 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine8 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine9 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VenDefine10 {
                get {
                    try {
                        return ((string)(this[this.tableVendor.VenDefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VenDefine11 {
                get {
                    try {
                        return ((int)(this[this.tableVendor.VenDefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VenDefine12 {
                get {
                    try {
                        return ((int)(this[this.tableVendor.VenDefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VenDefine13 {
                get {
                    try {
                        return ((double)(this[this.tableVendor.VenDefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VenDefine14 {
                get {
                    try {
                        return ((double)(this[this.tableVendor.VenDefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VenDefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVendor.VenDefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VenDefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVendor.VenDefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Vendor”中列“VenDefine16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVendor.VenDefine16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenNameNull() {
                return this.IsNull(this.tableVendor.VenNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenNameNull() {
                this[this.tableVendor.VenNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenPhoneNull() {
                return this.IsNull(this.tableVendor.VenPhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenPhoneNull() {
                this[this.tableVendor.VenPhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenWhCodeNull() {
                return this.IsNull(this.tableVendor.VenWhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenWhCodeNull() {
                this[this.tableVendor.VenWhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDepartNull() {
                return this.IsNull(this.tableVendor.VenDepartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDepartNull() {
                this[this.tableVendor.VenDepartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine1Null() {
                return this.IsNull(this.tableVendor.VenDefine1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine1Null() {
                this[this.tableVendor.VenDefine1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine2Null() {
                return this.IsNull(this.tableVendor.VenDefine2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine2Null() {
                this[this.tableVendor.VenDefine2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine3Null() {
                return this.IsNull(this.tableVendor.VenDefine3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine3Null() {
                this[this.tableVendor.VenDefine3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine4Null() {
                return this.IsNull(this.tableVendor.VenDefine4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine4Null() {
                this[this.tableVendor.VenDefine4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine5Null() {
                return this.IsNull(this.tableVendor.VenDefine5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine5Null() {
                this[this.tableVendor.VenDefine5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine6Null() {
                return this.IsNull(this.tableVendor.VenDefine6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine6Null() {
                this[this.tableVendor.VenDefine6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine7Null() {
                return this.IsNull(this.tableVendor.VenDefine7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine7Null() {
                this[this.tableVendor.VenDefine7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine8Null() {
                return this.IsNull(this.tableVendor.VenDefine8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine8Null() {
                this[this.tableVendor.VenDefine8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine9Null() {
                return this.IsNull(this.tableVendor.VenDefine9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine9Null() {
                this[this.tableVendor.VenDefine9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine10Null() {
                return this.IsNull(this.tableVendor.VenDefine10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine10Null() {
                this[this.tableVendor.VenDefine10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine11Null() {
                return this.IsNull(this.tableVendor.VenDefine11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine11Null() {
                this[this.tableVendor.VenDefine11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine12Null() {
                return this.IsNull(this.tableVendor.VenDefine12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine12Null() {
                this[this.tableVendor.VenDefine12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine13Null() {
                return this.IsNull(this.tableVendor.VenDefine13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine13Null() {
                this[this.tableVendor.VenDefine13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine14Null() {
                return this.IsNull(this.tableVendor.VenDefine14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine14Null() {
                this[this.tableVendor.VenDefine14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine15Null() {
                return this.IsNull(this.tableVendor.VenDefine15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine15Null() {
                this[this.tableVendor.VenDefine15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVenDefine16Null() {
                return this.IsNull(this.tableVendor.VenDefine16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVenDefine16Null() {
                this[this.tableVendor.VenDefine16Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VendorRowChangeEvent : global::System.EventArgs {
            
            private VendorRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VendorRowChangeEvent(VendorRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VendorRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void VendorRowChangeEventHandler(object sender, VendorRowChangeEvent e);

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        private VendorDataTable tableVendor;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public VendorDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected VendorDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
                if ((ds.Tables["Vendor"] != null)) {
                    base.Tables.Add(new VendorDataTable(ds.Tables["Vendor"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                this.ReadXmlSchema(schemaReader);
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VendorDataTable Vendor {
            get {
                return this.tableVendor;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            VendorDs cln = ((VendorDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Vendor"] != null)) {
                    base.Tables.Add(new VendorDataTable(ds.Tables["Vendor"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableVendor = ((VendorDataTable)(base.Tables["Vendor"]));
            if ((initTable == true)) {
                if ((this.tableVendor != null)) {
                    this.tableVendor.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "VendorDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/VendorDs.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableVendor = new VendorDataTable();
            base.Tables.Add(this.tableVendor);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeVendor() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            VendorDs ds = new VendorDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
    }
}

#pragma warning restore 1591
