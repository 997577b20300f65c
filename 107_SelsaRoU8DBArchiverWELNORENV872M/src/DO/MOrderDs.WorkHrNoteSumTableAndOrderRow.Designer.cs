#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class sfc_workhrnotesumDataTable : global::System.Data.DataTable, System.Collections.IEnumerable
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                this.columnWorkHrSumId = new global::System.Data.DataColumn("WorkHrSumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrSumId);
                this.columnWorkHrId = new global::System.Data.DataColumn("WorkHrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                this.columnDefine26 = new global::System.Data.DataColumn("Define26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine26);
                this.columnDefine27 = new global::System.Data.DataColumn("Define27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine27);
                this.columnDefine28 = new global::System.Data.DataColumn("Define28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine28);
                this.columnDefine29 = new global::System.Data.DataColumn("Define29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine29);
                this.columnDefine30 = new global::System.Data.DataColumn("Define30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine30);
                this.columnDefine31 = new global::System.Data.DataColumn("Define31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine31);
                this.columnDefine32 = new global::System.Data.DataColumn("Define32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine32);
                this.columnDefine33 = new global::System.Data.DataColumn("Define33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine33);
                this.columnDefine34 = new global::System.Data.DataColumn("Define34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine34);
                this.columnDefine35 = new global::System.Data.DataColumn("Define35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine35);
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnPerWorkHr = new global::System.Data.DataColumn("PerWorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPerWorkHr);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnPWorkHr = new global::System.Data.DataColumn("PWorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPWorkHr);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWorkHrSumId}, true));
                this.columnWorkHrSumId.AllowDBNull = false;
                this.columnWorkHrSumId.Unique = true;
                this.columnSortSeq.AllowDBNull = false;
                this.columnDefine22.MaxLength = 60;
                this.columnDefine23.MaxLength = 60;
                this.columnDefine24.MaxLength = 60;
                this.columnDefine25.MaxLength = 60;
                this.columnDefine28.MaxLength = 120;
                this.columnDefine29.MaxLength = 120;
                this.columnDefine30.MaxLength = 120;
                this.columnDefine31.MaxLength = 120;
                this.columnDefine32.MaxLength = 120;
                this.columnDefine33.MaxLength = 120;
                this.columnAuxUnitCode.MaxLength = 35;
                this.columnRemark.MaxLength = 255;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRow Newsfc_workhrnotesumRow()
            {
                return ((sfc_workhrnotesumRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new sfc_workhrnotesumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType()
            {
                return typeof(sfc_workhrnotesumRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.sfc_workhrnotesumRowChanged != null))
                {
                    this.sfc_workhrnotesumRowChanged(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.sfc_workhrnotesumRowChanging != null))
                {
                    this.sfc_workhrnotesumRowChanging(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.sfc_workhrnotesumRowDeleted != null))
                {
                    this.sfc_workhrnotesumRowDeleted(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.sfc_workhrnotesumRowDeleting != null))
                {
                    this.sfc_workhrnotesumRowDeleting(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_workhrnotesumRow(sfc_workhrnotesumRow row)
            {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs)
            {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_workhrnotesumDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try
                    {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                        {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length))
                            {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); )
                                {
                                    ;
                                }
                                if ((s1.Position == s1.Length))
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if ((s1 != null))
                        {
                            s1.Close();
                        }
                        if ((s2 != null))
                        {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }


        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_orderRow : global::System.Data.DataRow
        {

            private mom_orderDataTable tablemom_order;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderRow(global::System.Data.DataRowBuilder rb) :
                        base(rb)
            {
                this.tablemom_order = ((mom_orderDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId
            {
                get
                {
                    return ((int)(this[this.tablemom_order.MoIdColumn]));
                }
                set
                {
                    this[this.tablemom_order.MoIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode
            {
                get
                {
                    return ((string)(this[this.tablemom_order.MoCodeColumn]));
                }
                set
                {
                    this[this.tablemom_order.MoCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablemom_order.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.CreateDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.CreateUserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablemom_order.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.ModifyDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.ModifyUserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tablemom_order.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.UpdCountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablemom_order.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tablemom_order.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablemom_order.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tablemom_order.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define9Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define11Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define12Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define13Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablemom_order.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define14Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tablemom_order.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define15Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tablemom_order.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.Define16Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tablemom_order.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.VTidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablemom_order.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.CreateTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablemom_order.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("表“mom_order”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tablemom_order.ModifyTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull()
            {
                return this.IsNull(this.tablemom_order.CreateDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull()
            {
                this[this.tablemom_order.CreateDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull()
            {
                return this.IsNull(this.tablemom_order.CreateUserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull()
            {
                this[this.tablemom_order.CreateUserColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull()
            {
                return this.IsNull(this.tablemom_order.ModifyDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull()
            {
                this[this.tablemom_order.ModifyDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull()
            {
                return this.IsNull(this.tablemom_order.ModifyUserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull()
            {
                this[this.tablemom_order.ModifyUserColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull()
            {
                return this.IsNull(this.tablemom_order.UpdCountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull()
            {
                this[this.tablemom_order.UpdCountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null()
            {
                return this.IsNull(this.tablemom_order.Define1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null()
            {
                this[this.tablemom_order.Define1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null()
            {
                return this.IsNull(this.tablemom_order.Define2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null()
            {
                this[this.tablemom_order.Define2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null()
            {
                return this.IsNull(this.tablemom_order.Define3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null()
            {
                this[this.tablemom_order.Define3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null()
            {
                return this.IsNull(this.tablemom_order.Define4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null()
            {
                this[this.tablemom_order.Define4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null()
            {
                return this.IsNull(this.tablemom_order.Define5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null()
            {
                this[this.tablemom_order.Define5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null()
            {
                return this.IsNull(this.tablemom_order.Define6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null()
            {
                this[this.tablemom_order.Define6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null()
            {
                return this.IsNull(this.tablemom_order.Define7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null()
            {
                this[this.tablemom_order.Define7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null()
            {
                return this.IsNull(this.tablemom_order.Define8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null()
            {
                this[this.tablemom_order.Define8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null()
            {
                return this.IsNull(this.tablemom_order.Define9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null()
            {
                this[this.tablemom_order.Define9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null()
            {
                return this.IsNull(this.tablemom_order.Define10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null()
            {
                this[this.tablemom_order.Define10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null()
            {
                return this.IsNull(this.tablemom_order.Define11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null()
            {
                this[this.tablemom_order.Define11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null()
            {
                return this.IsNull(this.tablemom_order.Define12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null()
            {
                this[this.tablemom_order.Define12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null()
            {
                return this.IsNull(this.tablemom_order.Define13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null()
            {
                this[this.tablemom_order.Define13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null()
            {
                return this.IsNull(this.tablemom_order.Define14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null()
            {
                this[this.tablemom_order.Define14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null()
            {
                return this.IsNull(this.tablemom_order.Define15Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null()
            {
                this[this.tablemom_order.Define15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null()
            {
                return this.IsNull(this.tablemom_order.Define16Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null()
            {
                this[this.tablemom_order.Define16Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull()
            {
                return this.IsNull(this.tablemom_order.VTidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull()
            {
                this[this.tablemom_order.VTidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull()
            {
                return this.IsNull(this.tablemom_order.CreateTimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull()
            {
                this[this.tablemom_order.CreateTimeColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
