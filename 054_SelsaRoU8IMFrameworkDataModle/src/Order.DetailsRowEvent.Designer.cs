namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Order : IMDataSet {
        
        public partial class OrderDetailsRow : IMDataRow {
            
            #region Null处理函数
            public bool IscItemNameNull() {
                return this.IsNull(this.tableOrderDetails.cItemNameColumn);
            }
            
            public void SetcItemNameNull() {
                this[this.tableOrderDetails.cItemNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isobjectid_sourceNull() {
                return this.IsNull(this.tableOrderDetails.objectid_sourceColumn);
            }
            
            public void Setobjectid_sourceNull() {
                this[this.tableOrderDetails.objectid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isobjectname_sourceNull() {
                return this.IsNull(this.tableOrderDetails.objectname_sourceColumn);
            }
            
            public void Setobjectname_sourceNull() {
                this[this.tableOrderDetails.objectname_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isautoid_sourceNull() {
                return this.IsNull(this.tableOrderDetails.autoid_sourceColumn);
            }
            
            public void Setautoid_sourceNull() {
                this[this.tableOrderDetails.autoid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isirowno_sourceNull() {
                return this.IsNull(this.tableOrderDetails.irowno_sourceColumn);
            }
            
            public void Setirowno_sourceNull() {
                this[this.tableOrderDetails.irowno_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isccode_sourceNull() {
                return this.IsNull(this.tableOrderDetails.ccode_sourceColumn);
            }
            
            public void Setccode_sourceNull() {
                this[this.tableOrderDetails.ccode_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isufts_sourceNull() {
                return this.IsNull(this.tableOrderDetails.ufts_sourceColumn);
            }
            
            public void Setufts_sourceNull() {
                this[this.tableOrderDetails.ufts_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IssotypeidNull() {
                return this.IsNull(this.tableOrderDetails.sotypeidColumn);
            }
            
            public void SetsotypeidNull() {
                this[this.tableOrderDetails.sotypeidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IssotypeNull() {
                return this.IsNull(this.tableOrderDetails.sotypeColumn);
            }
            
            public void SetsotypeNull() {
                this[this.tableOrderDetails.sotypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsocodeNull() {
                return this.IsNull(this.tableOrderDetails.csocodeColumn);
            }
            
            public void SetcsocodeNull() {
                this[this.tableOrderDetails.csocodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsisorownoNull() {
                return this.IsNull(this.tableOrderDetails.isorownoColumn);
            }
            
            public void SetisorownoNull() {
                this[this.tableOrderDetails.isorownoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IssodidNull() {
                return this.IsNull(this.tableOrderDetails.sodidColumn);
            }
            
            public void SetsodidNull() {
                this[this.tableOrderDetails.sodidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsclinecloserNull() {
                return this.IsNull(this.tableOrderDetails.clinecloserColumn);
            }
            
            public void SetclinecloserNull() {
                this[this.tableOrderDetails.clinecloserColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdlineclosedateNull() {
                return this.IsNull(this.tableOrderDetails.dlineclosedateColumn);
            }
            
            public void SetdlineclosedateNull() {
                this[this.tableOrderDetails.dlineclosedateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfuninvmoneyNull() {
                return this.IsNull(this.tableOrderDetails.funinvmoneyColumn);
            }
            
            public void SetfuninvmoneyNull() {
                this[this.tableOrderDetails.funinvmoneyColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfnatuninvmoneyNull() {
                return this.IsNull(this.tableOrderDetails.fnatuninvmoneyColumn);
            }
            
            public void SetfnatuninvmoneyNull() {
                this[this.tableOrderDetails.fnatuninvmoneyColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isfcreditmoney_remainNull() {
                return this.IsNull(this.tableOrderDetails.fcreditmoney_remainColumn);
            }
            
            public void Setfcreditmoney_remainNull() {
                this[this.tableOrderDetails.fcreditmoney_remainColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isfnatcreditmoney_remainNull() {
                return this.IsNull(this.tableOrderDetails.fnatcreditmoney_remainColumn);
            }
            
            public void Setfnatcreditmoney_remainNull() {
                this[this.tableOrderDetails.fnatcreditmoney_remainColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isfinvoiceqty_remainNull() {
                return this.IsNull(this.tableOrderDetails.finvoiceqty_remainColumn);
            }
            
            public void Setfinvoiceqty_remainNull() {
                this[this.tableOrderDetails.finvoiceqty_remainColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isfinvoicenum_remainNull() {
                return this.IsNull(this.tableOrderDetails.finvoicenum_remainColumn);
            }
            
            public void Setfinvoicenum_remainNull() {
                this[this.tableOrderDetails.finvoicenum_remainColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isfinvmoney_remainNull() {
                return this.IsNull(this.tableOrderDetails.finvmoney_remainColumn);
            }
            
            public void Setfinvmoney_remainNull() {
                this[this.tableOrderDetails.finvmoney_remainColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isfnatinvmoney_remainNull() {
                return this.IsNull(this.tableOrderDetails.fnatinvmoney_remainColumn);
            }
            
            public void Setfnatinvmoney_remainNull() {
                this[this.tableOrderDetails.fnatinvmoney_remainColumn] = global::System.Convert.DBNull;
            }
            #endregion
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class OrderDetailsRowChangeEvent : global::System.EventArgs {
            
            private OrderDetailsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public OrderDetailsRowChangeEvent(OrderDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public OrderDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void OrderDetailsRowChangeEventHandler(object sender, OrderDetailsRowChangeEvent e);
        
        public delegate void OrderHeaderRowChangeEventHandler(object sender, OrderHeaderRowChangeEvent e);
    }
}
#pragma warning restore 1591
