using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    public partial class MOrderDS : DataSet {

        public partial class AllocateSubDataTable : DataTable, IEnumerable {
            [DebuggerNonUserCode()]
            public AllocateSubRow AddAllocateSubRow(string ID, AllocateRow parentAllocateRowByAllocate_AllocateSub, int Sequence, string InvCode, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, string Factor, string EffBegDate, string EffEndDate, string ReplaceFlag, string Define_22, string Define_23, string Define_24, string Define_25, string Define_26, string Define_27, string Define_28, string Define_29, string Define_30, string Define_31, string Define_32, string Define_33, string Define_34, string Define_35, string Define_36, string Define_37) {
                AllocateSubRow rowAllocateSubRow = ((AllocateSubRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        null,
                        Sequence,
                        InvCode,
                        InvFree_1,
                        InvFree_2,
                        InvFree_3,
                        InvFree_4,
                        InvFree_5,
                        InvFree_6,
                        InvFree_7,
                        InvFree_8,
                        InvFree_9,
                        InvFree_10,
                        Factor,
                        EffBegDate,
                        EffEndDate,
                        ReplaceFlag,
                        Define_22,
                        Define_23,
                        Define_24,
                        Define_25,
                        Define_26,
                        Define_27,
                        Define_28,
                        Define_29,
                        Define_30,
                        Define_31,
                        Define_32,
                        Define_33,
                        Define_34,
                        Define_35,
                        Define_36,
                        Define_37};
                if ((parentAllocateRowByAllocate_AllocateSub != null)) {
                    columnValuesArray[1] = parentAllocateRowByAllocate_AllocateSub[0];
                }
                rowAllocateSubRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAllocateSubRow);
                return rowAllocateSubRow;
            }

            [DebuggerNonUserCode()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                AllocateSubDataTable cln = ((AllocateSubDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new AllocateSubDataTable();
            }

            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnDID = base.Columns["DID"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnInvFree_1 = base.Columns["InvFree_1"];
                this.columnInvFree_2 = base.Columns["InvFree_2"];
                this.columnInvFree_3 = base.Columns["InvFree_3"];
                this.columnInvFree_4 = base.Columns["InvFree_4"];
                this.columnInvFree_5 = base.Columns["InvFree_5"];
                this.columnInvFree_6 = base.Columns["InvFree_6"];
                this.columnInvFree_7 = base.Columns["InvFree_7"];
                this.columnInvFree_8 = base.Columns["InvFree_8"];
                this.columnInvFree_9 = base.Columns["InvFree_9"];
                this.columnInvFree_10 = base.Columns["InvFree_10"];
                this.columnFactor = base.Columns["Factor"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnReplaceFlag = base.Columns["ReplaceFlag"];
                this.columnDefine_22 = base.Columns["Define_22"];
                this.columnDefine_23 = base.Columns["Define_23"];
                this.columnDefine_24 = base.Columns["Define_24"];
                this.columnDefine_25 = base.Columns["Define_25"];
                this.columnDefine_26 = base.Columns["Define_26"];
                this.columnDefine_27 = base.Columns["Define_27"];
                this.columnDefine_28 = base.Columns["Define_28"];
                this.columnDefine_29 = base.Columns["Define_29"];
                this.columnDefine_30 = base.Columns["Define_30"];
                this.columnDefine_31 = base.Columns["Define_31"];
                this.columnDefine_32 = base.Columns["Define_32"];
                this.columnDefine_33 = base.Columns["Define_33"];
                this.columnDefine_34 = base.Columns["Define_34"];
                this.columnDefine_35 = base.Columns["Define_35"];
                this.columnDefine_36 = base.Columns["Define_36"];
                this.columnDefine_37 = base.Columns["Define_37"];
            }

            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnDID = new DataColumn("DID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDID);
                this.columnSequence = new DataColumn("Sequence", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnInvCode = new DataColumn("InvCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnInvFree_1 = new DataColumn("InvFree_1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_1);
                this.columnInvFree_2 = new DataColumn("InvFree_2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_2);
                this.columnInvFree_3 = new DataColumn("InvFree_3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_3);
                this.columnInvFree_4 = new DataColumn("InvFree_4", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_4);
                this.columnInvFree_5 = new DataColumn("InvFree_5", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_5);
                this.columnInvFree_6 = new DataColumn("InvFree_6", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_6);
                this.columnInvFree_7 = new DataColumn("InvFree_7", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_7);
                this.columnInvFree_8 = new DataColumn("InvFree_8", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_8);
                this.columnInvFree_9 = new DataColumn("InvFree_9", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_9);
                this.columnInvFree_10 = new DataColumn("InvFree_10", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_10);
                this.columnFactor = new DataColumn("Factor", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactor);
                this.columnEffBegDate = new DataColumn("EffBegDate", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new DataColumn("EffEndDate", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnReplaceFlag = new DataColumn("ReplaceFlag", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceFlag);
                this.columnDefine_22 = new DataColumn("Define_22", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_22);
                this.columnDefine_23 = new DataColumn("Define_23", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_23);
                this.columnDefine_24 = new DataColumn("Define_24", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_24);
                this.columnDefine_25 = new DataColumn("Define_25", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_25);
                this.columnDefine_26 = new DataColumn("Define_26", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_26);
                this.columnDefine_27 = new DataColumn("Define_27", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_27);
                this.columnDefine_28 = new DataColumn("Define_28", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_28);
                this.columnDefine_29 = new DataColumn("Define_29", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_29);
                this.columnDefine_30 = new DataColumn("Define_30", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_30);
                this.columnDefine_31 = new DataColumn("Define_31", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_31);
                this.columnDefine_32 = new DataColumn("Define_32", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_32);
                this.columnDefine_33 = new DataColumn("Define_33", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_33);
                this.columnDefine_34 = new DataColumn("Define_34", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_34);
                this.columnDefine_35 = new DataColumn("Define_35", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_35);
                this.columnDefine_36 = new DataColumn("Define_36", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_36);
                this.columnDefine_37 = new DataColumn("Define_37", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_37);
                this.Constraints.Add(new UniqueConstraint("AllocateSubKey1", new DataColumn[] {
                                this.columnID}, false));
                this.columnID.Unique = true;
                this.columnSequence.AllowDBNull = false;
                this.columnInvCode.AllowDBNull = false;
                this.columnInvFree_1.AllowDBNull = false;
                this.columnInvFree_2.AllowDBNull = false;
                this.columnInvFree_3.AllowDBNull = false;
                this.columnInvFree_4.AllowDBNull = false;
                this.columnInvFree_5.AllowDBNull = false;
                this.columnInvFree_6.AllowDBNull = false;
                this.columnInvFree_7.AllowDBNull = false;
                this.columnInvFree_8.AllowDBNull = false;
                this.columnInvFree_9.AllowDBNull = false;
                this.columnInvFree_10.AllowDBNull = false;
                this.columnFactor.AllowDBNull = false;
                this.columnEffBegDate.AllowDBNull = false;
                this.columnEffEndDate.AllowDBNull = false;
            }

            [DebuggerNonUserCode()]
            public AllocateSubRow NewAllocateSubRow() {
                return ((AllocateSubRow)(this.NewRow()));
            }

            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AllocateSubRow(builder);
            }

            [DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(AllocateSubRow);
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AllocateSubRowChanged != null)) {
                    this.AllocateSubRowChanged(this, new AllocateSubRowChangeEvent(((AllocateSubRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AllocateSubRowChanging != null)) {
                    this.AllocateSubRowChanging(this, new AllocateSubRowChangeEvent(((AllocateSubRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AllocateSubRowDeleted != null)) {
                    this.AllocateSubRowDeleted(this, new AllocateSubRowChangeEvent(((AllocateSubRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AllocateSubRowDeleting != null)) {
                    this.AllocateSubRowDeleting(this, new AllocateSubRowChangeEvent(((AllocateSubRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            public void RemoveAllocateSubRow(AllocateSubRow row) {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                MOrderDS ds = new MOrderDS();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "AllocateSubDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((XmlSchema)(schemas.Current));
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

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderRow : DataRow {

            private OrderDataTable tableOrder;

            [DebuggerNonUserCode()]
            internal OrderRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrder = ((OrderDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public int ID {
                get {
                    return ((int)(this[this.tableOrder.IDColumn]));
                }
                set {
                    this[this.tableOrder.IDColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string MoCode {
                get {
                    try {
                        return ((string)(this[this.tableOrder.MoCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“MoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.MoCodeColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_1 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_1Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_2 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_2Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_3 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_3Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_3Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_4 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_4Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_4Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_5 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_5Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_5Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_6 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_6Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_6Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_7 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_7Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_7Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_8 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_8Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_8Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_9 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_9Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_9Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_10 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_10Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_10Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_11 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_11Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_11Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_12 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_12Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_12Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_13 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_13Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_13Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_14 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_14Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_14Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_15 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_15Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_15Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Define_16 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define_16Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define_16Column] = value;
                }
            }

            [DebuggerNonUserCode()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tableOrder.MoCodeColumn);
            }

            [DebuggerNonUserCode()]
            public void SetMoCodeNull() {
                this[this.tableOrder.MoCodeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_1Null() {
                return this.IsNull(this.tableOrder.Define_1Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_1Null() {
                this[this.tableOrder.Define_1Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_2Null() {
                return this.IsNull(this.tableOrder.Define_2Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_2Null() {
                this[this.tableOrder.Define_2Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_3Null() {
                return this.IsNull(this.tableOrder.Define_3Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_3Null() {
                this[this.tableOrder.Define_3Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_4Null() {
                return this.IsNull(this.tableOrder.Define_4Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_4Null() {
                this[this.tableOrder.Define_4Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_5Null() {
                return this.IsNull(this.tableOrder.Define_5Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_5Null() {
                this[this.tableOrder.Define_5Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_6Null() {
                return this.IsNull(this.tableOrder.Define_6Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_6Null() {
                this[this.tableOrder.Define_6Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_7Null() {
                return this.IsNull(this.tableOrder.Define_7Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_7Null() {
                this[this.tableOrder.Define_7Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_8Null() {
                return this.IsNull(this.tableOrder.Define_8Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_8Null() {
                this[this.tableOrder.Define_8Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_9Null() {
                return this.IsNull(this.tableOrder.Define_9Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_9Null() {
                this[this.tableOrder.Define_9Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_10Null() {
                return this.IsNull(this.tableOrder.Define_10Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_10Null() {
                this[this.tableOrder.Define_10Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_11Null() {
                return this.IsNull(this.tableOrder.Define_11Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_11Null() {
                this[this.tableOrder.Define_11Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_12Null() {
                return this.IsNull(this.tableOrder.Define_12Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_12Null() {
                this[this.tableOrder.Define_12Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_13Null() {
                return this.IsNull(this.tableOrder.Define_13Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_13Null() {
                this[this.tableOrder.Define_13Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_14Null() {
                return this.IsNull(this.tableOrder.Define_14Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_14Null() {
                this[this.tableOrder.Define_14Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_15Null() {
                return this.IsNull(this.tableOrder.Define_15Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_15Null() {
                this[this.tableOrder.Define_15Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsDefine_16Null() {
                return this.IsNull(this.tableOrder.Define_16Column);
            }

            [DebuggerNonUserCode()]
            public void SetDefine_16Null() {
                this[this.tableOrder.Define_16Column] = System.Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public OrderDetailRow[] GetOrderDetailRows() {
                if ((this.Table.ChildRelations["OrderOrderDetail"] == null)) {
                    return new OrderDetailRow[0];
                }
                else {
                    return ((OrderDetailRow[])(base.GetChildRows(this.Table.ChildRelations["OrderOrderDetail"])));
                }
            }
        }
    }
}
