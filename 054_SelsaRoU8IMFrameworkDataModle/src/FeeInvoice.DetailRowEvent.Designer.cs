using System;
using System.Data;

namespace SelsaRo.U8.IM.Framework.DataModle {
    /// <summary>
    ///代表类型化的数据集的一个强类型实例。
    ///</summary>
    public partial class FeeInvoice : IMDataSet {
        public delegate void FeeInvoiceDetailRowChangeEventHandler(object sender, FeeInvoiceDetailRowChangeEvent e);
        public delegate void FeeInvoiceHeaderRowChangeEventHandler(object sender, FeeInvoiceHeaderRowChangeEvent e);
        public partial class FeeInvoiceDetailRow : IMDataRow {
            public void Setcinvdefine3Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine3Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine4Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine4Column);
            }
            public void Setcinvdefine4Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine4Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine5Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine5Column);
            }
            public void Setcinvdefine5Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine5Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine6Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine6Column);
            }
            public void Setcinvdefine6Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine6Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine7Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine7Column);
            }
            public void Setcinvdefine7Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine7Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine8Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine8Column);
            }
            public void Setcinvdefine8Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine8Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine9Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine9Column);
            }
            public void Setcinvdefine9Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine9Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine10Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine10Column);
            }
            public void Setcinvdefine10Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine10Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine11Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine11Column);
            }
            public void Setcinvdefine11Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine11Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine12Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine12Column);
            }
            public void Setcinvdefine12Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine12Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine13Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine13Column);
            }
            public void Setcinvdefine13Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine13Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine14Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine14Column);
            }
            public void Setcinvdefine14Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine14Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine15Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine15Column);
            }
            public void Setcinvdefine15Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine15Column] = System.Convert.DBNull;
            }
            public bool Iscinvdefine16Null() {
                return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine16Column);
            }
            public void Setcinvdefine16Null() {
                this[this.tableFeeInvoiceDetail.cinvdefine16Column] = System.Convert.DBNull;
            }
            public bool IsigrouptypeNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.igrouptypeColumn);
            }
            public void SetigrouptypeNull() {
                this[this.tableFeeInvoiceDetail.igrouptypeColumn] = System.Convert.DBNull;
            }
            public bool IscordercodeNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.cordercodeColumn);
            }
            public void SetcordercodeNull() {
                this[this.tableFeeInvoiceDetail.cordercodeColumn] = System.Convert.DBNull;
            }
            public bool IsiorderrownoNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.iorderrownoColumn);
            }
            public void SetiorderrownoNull() {
                this[this.tableFeeInvoiceDetail.iorderrownoColumn] = System.Convert.DBNull;
            }
            public bool IsiorderautoidNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.iorderautoidColumn);
            }
            public void SetiorderautoidNull() {
                this[this.tableFeeInvoiceDetail.iorderautoidColumn] = System.Convert.DBNull;
            }
            public bool IssotypeidNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.sotypeidColumn);
            }
            public void SetsotypeidNull() {
                this[this.tableFeeInvoiceDetail.sotypeidColumn] = System.Convert.DBNull;
            }

            public bool IscsocodeNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.csocodeColumn);
            }
            public void SetcsocodeNull() {
                this[this.tableFeeInvoiceDetail.csocodeColumn] = System.Convert.DBNull;
            }

            public bool IsisorownoNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.isorownoColumn);
            }
            public void SetisorownoNull() {
                this[this.tableFeeInvoiceDetail.isorownoColumn] = System.Convert.DBNull;
            }

            public bool IssodidNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.sodidColumn);
            }
            public void SetsodidNull() {
                this[this.tableFeeInvoiceDetail.sodidColumn] = System.Convert.DBNull;
            }

            public bool IsfpaymoneyNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.fpaymoneyColumn);
            }
            public void SetfpaymoneyNull() {
                this[this.tableFeeInvoiceDetail.fpaymoneyColumn] = System.Convert.DBNull;
            }

            public bool IsfnatpaymoneyNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.fnatpaymoneyColumn);
            }
            public void SetfnatpaymoneyNull() {
                this[this.tableFeeInvoiceDetail.fnatpaymoneyColumn] = System.Convert.DBNull;
            }

            public bool IsccredenceNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.ccredenceColumn);
            }
            public void SetccredenceNull() {
                this[this.tableFeeInvoiceDetail.ccredenceColumn] = System.Convert.DBNull;
            }

            public bool IscciqcodeNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.cciqcodeColumn);
            }
            public void SetcciqcodeNull() {
                this[this.tableFeeInvoiceDetail.cciqcodeColumn] = System.Convert.DBNull;
            }

            public bool IscexpcodeNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.cexpcodeColumn);
            }
            public void SetcexpcodeNull() {
                this[this.tableFeeInvoiceDetail.cexpcodeColumn] = System.Convert.DBNull;
            }

            public bool IsitaxrateNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.itaxrateColumn);
            }
            public void SetitaxrateNull() {
                this[this.tableFeeInvoiceDetail.itaxrateColumn] = System.Convert.DBNull;
            }
            public bool IscExpNameNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.cExpNameColumn);
            }
            public void SetcExpNameNull() {
                this[this.tableFeeInvoiceDetail.cExpNameColumn] = System.Convert.DBNull;
            }

            public bool IscExpEnNameNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.cExpEnNameColumn);
            }
            public void SetcExpEnNameNull() {
                this[this.tableFeeInvoiceDetail.cExpEnNameColumn] = System.Convert.DBNull;
            }
            public bool IsbGeneFollowVoucherDetailNull() {
                return this.IsNull(this.tableFeeInvoiceDetail.bGeneFollowVoucherDetailColumn);
            }

            public void SetbGeneFollowVoucherDetailNull() {
                this[this.tableFeeInvoiceDetail.bGeneFollowVoucherDetailColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        ///表示类型化 FeeInvoiceDetailRow 对象的更改事件。
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class FeeInvoiceDetailRowChangeEvent : EventArgs {

            private FeeInvoiceDetailRow eventRow;

            private DataRowAction eventAction;

            public FeeInvoiceDetailRowChangeEvent(FeeInvoiceDetailRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FeeInvoiceDetailRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
