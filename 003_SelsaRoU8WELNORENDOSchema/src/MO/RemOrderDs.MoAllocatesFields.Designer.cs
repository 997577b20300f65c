namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    public partial class RemOrderDs : global::System.Data.DataSet, IOrderDs {
        /// <summary>
        ///MoAllocates 表示强类型化表。
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MoAllocatesDataTable : global::System.Data.DataTable, IMoAllocatesDataTable {
            /// <summary>
            ///  定义强类型化 DataTable 中的列。
            ///</summary>
            private global::System.Data.DataColumn columnAllocateId;
            private global::System.Data.DataColumn columnMoDId;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnOpSeq;
            private global::System.Data.DataColumn columnComponentId;
            private global::System.Data.DataColumn columnFVFlag;
            private global::System.Data.DataColumn columnBaseQtyN;
            private global::System.Data.DataColumn columnBaseQtyD;
            private global::System.Data.DataColumn columnParentScrap;
            private global::System.Data.DataColumn columnCompScrap;
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnIssQty;
            private global::System.Data.DataColumn columnDeclaredQty;
            private global::System.Data.DataColumn columnStartDemDate;
            private global::System.Data.DataColumn columnEndDemDate;
            private global::System.Data.DataColumn columnWhCode;
            private global::System.Data.DataColumn columnLotNo;
            private global::System.Data.DataColumn columnWIPType;
            private global::System.Data.DataColumn columnIsByproduct;
            private global::System.Data.DataColumn columnIsQc;
            private global::System.Data.DataColumn columnOffset;
            private global::System.Data.DataColumn columnInvCode;
            private global::System.Data.DataColumn columnFree1;
            private global::System.Data.DataColumn columnFree2;
            private global::System.Data.DataColumn columnFree3;
            private global::System.Data.DataColumn columnFree4;
            private global::System.Data.DataColumn columnFree5;
            private global::System.Data.DataColumn columnFree6;
            private global::System.Data.DataColumn columnFree7;
            private global::System.Data.DataColumn columnFree8;
            private global::System.Data.DataColumn columnFree9;
            private global::System.Data.DataColumn columnFree10;
            private global::System.Data.DataColumn columnDefine22;
            private global::System.Data.DataColumn columnDefine23;
            private global::System.Data.DataColumn columnDefine24;
            private global::System.Data.DataColumn columnDefine25;
            private global::System.Data.DataColumn columnDefine26;
            private global::System.Data.DataColumn columnDefine27;
            private global::System.Data.DataColumn columnDefine28;
            private global::System.Data.DataColumn columnDefine29;
            private global::System.Data.DataColumn columnDefine30;
            private global::System.Data.DataColumn columnDefine31;
            private global::System.Data.DataColumn columnDefine32;
            private global::System.Data.DataColumn columnDefine33;
            private global::System.Data.DataColumn columnDefine34;
            private global::System.Data.DataColumn columnDefine35;
            private global::System.Data.DataColumn columnDefine36;
            private global::System.Data.DataColumn columnDefine37;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnDAllocateSubFlag;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnAuxBaseQtyN;
            private global::System.Data.DataColumn columnAuxQty;
            private global::System.Data.DataColumn columnReplenishQty;
            private global::System.Data.DataColumn columnRemark;
            private global::System.Data.DataColumn columnTransQty;
            private global::System.Data.DataColumn columnProductType;
            private RemOrderDs.MoAllocatesRowChangeEventHandler moAllocatesRowChangingHandler;
            private RemOrderDs.MoAllocatesRowChangeEventHandler moAllocatesRowChangedHandler;
            private RemOrderDs.MoAllocatesRowChangeEventHandler moAllocatesRowDeletingHandler;
            private RemOrderDs.MoAllocatesRowChangeEventHandler moAllocatesRowDeletedHandler;
            IMoAllocatesRow IMoAllocatesDataTable.this[int index] {
                get { return this[index]; }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public MoAllocatesDataTable() {
                this.TableName = "MoAllocates";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            internal MoAllocatesDataTable(global::System.Data.DataTable table) {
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
        }
    }
}

#pragma warning restore 1591
