#pragma warning disable 1591

namespace SelsaRo.U8.Variation.History.EX {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId="Body")]
    public partial class HistoryEX : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ex_orderdetail_historyRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscitemnameNull() {
                return this.IsNull(this.tableex_orderdetail_history.citemnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcitemnameNull() {
                this[this.tableex_orderdetail_history.citemnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscmemoNull() {
                return this.IsNull(this.tableex_orderdetail_history.cmemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcmemoNull() {
                this[this.tableex_orderdetail_history.cmemoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdshippingdateNull() {
                return this.IsNull(this.tableex_orderdetail_history.dshippingdateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdshippingdateNull() {
                this[this.tableex_orderdetail_history.dshippingdateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdcompletedateNull() {
                return this.IsNull(this.tableex_orderdetail_history.dcompletedateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdcompletedateNull() {
                this[this.tableex_orderdetail_history.dcompletedateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsirownoNull() {
                return this.IsNull(this.tableex_orderdetail_history.irownoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetirownoNull() {
                this[this.tableex_orderdetail_history.irownoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsclinecloserNull() {
                return this.IsNull(this.tableex_orderdetail_history.clinecloserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetclinecloserNull() {
                this[this.tableex_orderdetail_history.clinecloserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdlineclosedateNull() {
                return this.IsNull(this.tableex_orderdetail_history.dlineclosedateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdlineclosedateNull() {
                this[this.tableex_orderdetail_history.dlineclosedateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfpuqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fpuqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfpuqtyNull() {
                this[this.tableex_orderdetail_history.fpuqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfmoqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fmoqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfmoqtyNull() {
                this[this.tableex_orderdetail_history.fmoqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfsaleqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fsaleqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfsaleqtyNull() {
                this[this.tableex_orderdetail_history.fsaleqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfunsaleqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.funsaleqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfunsaleqtyNull() {
                this[this.tableex_orderdetail_history.funsaleqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfstockupqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fstockupqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfstockupqtyNull() {
                this[this.tableex_orderdetail_history.fstockupqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfoutqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.foutqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfoutqtyNull() {
                this[this.tableex_orderdetail_history.foutqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfunoutqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.funoutqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfunoutqtyNull() {
                this[this.tableex_orderdetail_history.funoutqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfinvoiceqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.finvoiceqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfinvoiceqtyNull() {
                this[this.tableex_orderdetail_history.finvoiceqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfuninvoiceqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.funinvoiceqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfuninvoiceqtyNull() {
                this[this.tableex_orderdetail_history.funinvoiceqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfgatheringqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fgatheringqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfgatheringqtyNull() {
                this[this.tableex_orderdetail_history.fgatheringqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfpayqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fpayqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfpayqtyNull() {
                this[this.tableex_orderdetail_history.fpayqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscquotationcodeNull() {
                return this.IsNull(this.tableex_orderdetail_history.cquotationcodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcquotationcodeNull() {
                this[this.tableex_orderdetail_history.cquotationcodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiconfigstatusidNull() {
                return this.IsNull(this.tableex_orderdetail_history.iconfigstatusidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SeticonfigstatusidNull() {
                this[this.tableex_orderdetail_history.iconfigstatusidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsippartseqidNull() {
                return this.IsNull(this.tableex_orderdetail_history.ippartseqidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetippartseqidNull() {
                this[this.tableex_orderdetail_history.ippartseqidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsicusbomidNull() {
                return this.IsNull(this.tableex_orderdetail_history.icusbomidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SeticusbomidNull() {
                this[this.tableex_orderdetail_history.icusbomidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfppartqtyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fppartqtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfppartqtyNull() {
                this[this.tableex_orderdetail_history.fppartqtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbpricecontailtaxNull() {
                return this.IsNull(this.tableex_orderdetail_history.bpricecontailtaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbpricecontailtaxNull() {
                this[this.tableex_orderdetail_history.bpricecontailtaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbpuflagNull() {
                return this.IsNull(this.tableex_orderdetail_history.bpuflagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbpuflagNull() {
                this[this.tableex_orderdetail_history.bpuflagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbmoflagNull() {
                return this.IsNull(this.tableex_orderdetail_history.bmoflagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbmoflagNull() {
                this[this.tableex_orderdetail_history.bmoflagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbsaleflagNull() {
                return this.IsNull(this.tableex_orderdetail_history.bsaleflagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbsaleflagNull() {
                this[this.tableex_orderdetail_history.bsaleflagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbcreditflagNull() {
                return this.IsNull(this.tableex_orderdetail_history.bcreditflagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbcreditflagNull() {
                this[this.tableex_orderdetail_history.bcreditflagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbchargeflgNull() {
                return this.IsNull(this.tableex_orderdetail_history.bchargeflgColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbchargeflgNull() {
                this[this.tableex_orderdetail_history.bchargeflgColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbexecuteNull() {
                return this.IsNull(this.tableex_orderdetail_history.bexecuteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbexecuteNull() {
                this[this.tableex_orderdetail_history.bexecuteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isobjectid_sourceNull() {
                return this.IsNull(this.tableex_orderdetail_history.objectid_sourceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setobjectid_sourceNull() {
                this[this.tableex_orderdetail_history.objectid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isguid_sourceNull() {
                return this.IsNull(this.tableex_orderdetail_history.guid_sourceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setguid_sourceNull() {
                this[this.tableex_orderdetail_history.guid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isufts_sourceNull() {
                return this.IsNull(this.tableex_orderdetail_history.ufts_sourceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setufts_sourceNull() {
                this[this.tableex_orderdetail_history.ufts_sourceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiexecutetimeNull() {
                return this.IsNull(this.tableex_orderdetail_history.iexecutetimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiexecutetimeNull() {
                this[this.tableex_orderdetail_history.iexecutetimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsaddversionNull() {
                return this.IsNull(this.tableex_orderdetail_history.addversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetaddversionNull() {
                this[this.tableex_orderdetail_history.addversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfsalenumNull() {
                return this.IsNull(this.tableex_orderdetail_history.fsalenumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfsalenumNull() {
                this[this.tableex_orderdetail_history.fsalenumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfsalemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fsalemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfsalemoneyNull() {
                this[this.tableex_orderdetail_history.fsalemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatsalemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatsalemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatsalemoneyNull() {
                this[this.tableex_orderdetail_history.fnatsalemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfstockupnumNull() {
                return this.IsNull(this.tableex_orderdetail_history.fstockupnumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfstockupnumNull() {
                this[this.tableex_orderdetail_history.fstockupnumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfpunumNull() {
                return this.IsNull(this.tableex_orderdetail_history.fpunumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfpunumNull() {
                this[this.tableex_orderdetail_history.fpunumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfmonumNull() {
                return this.IsNull(this.tableex_orderdetail_history.fmonumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfmonumNull() {
                this[this.tableex_orderdetail_history.fmonumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfunsalenumNull() {
                return this.IsNull(this.tableex_orderdetail_history.funsalenumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfunsalenumNull() {
                this[this.tableex_orderdetail_history.funsalenumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfunsalemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.funsalemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfunsalemoneyNull() {
                this[this.tableex_orderdetail_history.funsalemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatunsalemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatunsalemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatunsalemoneyNull() {
                this[this.tableex_orderdetail_history.fnatunsalemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfoutnumNull() {
                return this.IsNull(this.tableex_orderdetail_history.foutnumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfoutnumNull() {
                this[this.tableex_orderdetail_history.foutnumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfunoutnumNull() {
                return this.IsNull(this.tableex_orderdetail_history.funoutnumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfunoutnumNull() {
                this[this.tableex_orderdetail_history.funoutnumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfinvoicenumNull() {
                return this.IsNull(this.tableex_orderdetail_history.finvoicenumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfinvoicenumNull() {
                this[this.tableex_orderdetail_history.finvoicenumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfinvoicemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.finvoicemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfinvoicemoneyNull() {
                this[this.tableex_orderdetail_history.finvoicemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatinvoicemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatinvoicemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatinvoicemoneyNull() {
                this[this.tableex_orderdetail_history.fnatinvoicemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfuninvoicenumNull() {
                return this.IsNull(this.tableex_orderdetail_history.funinvoicenumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfuninvoicenumNull() {
                this[this.tableex_orderdetail_history.funinvoicenumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfuninvoicemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.funinvoicemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfuninvoicemoneyNull() {
                this[this.tableex_orderdetail_history.funinvoicemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatuninvoicemoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatuninvoicemoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatuninvoicemoneyNull() {
                this[this.tableex_orderdetail_history.fnatuninvoicemoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfgatheringmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fgatheringmoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfgatheringmoneyNull() {
                this[this.tableex_orderdetail_history.fgatheringmoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatgatheringmoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatgatheringmoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatgatheringmoneyNull() {
                this[this.tableex_orderdetail_history.fnatgatheringmoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfpaymoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fpaymoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfpaymoneyNull() {
                this[this.tableex_orderdetail_history.fpaymoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatpaymoneyNull() {
                return this.IsNull(this.tableex_orderdetail_history.fnatpaymoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatpaymoneyNull() {
                this[this.tableex_orderdetail_history.fnatpaymoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine22Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine22Null() {
                this[this.tableex_orderdetail_history.cdefine22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine23Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine23Null() {
                this[this.tableex_orderdetail_history.cdefine23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine24Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine24Null() {
                this[this.tableex_orderdetail_history.cdefine24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine25Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine25Null() {
                this[this.tableex_orderdetail_history.cdefine25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine26Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine26Null() {
                this[this.tableex_orderdetail_history.cdefine26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine27Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine27Null() {
                this[this.tableex_orderdetail_history.cdefine27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine28Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine28Null() {
                this[this.tableex_orderdetail_history.cdefine28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine29Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine29Null() {
                this[this.tableex_orderdetail_history.cdefine29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine30Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine30Null() {
                this[this.tableex_orderdetail_history.cdefine30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine31Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine31Null() {
                this[this.tableex_orderdetail_history.cdefine31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine32Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine32Null() {
                this[this.tableex_orderdetail_history.cdefine32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine33Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine33Null() {
                this[this.tableex_orderdetail_history.cdefine33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine34Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine34Null() {
                this[this.tableex_orderdetail_history.cdefine34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine35Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine35Null() {
                this[this.tableex_orderdetail_history.cdefine35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine36Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine36Null() {
                this[this.tableex_orderdetail_history.cdefine36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine37Null() {
                return this.IsNull(this.tableex_orderdetail_history.cdefine37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine37Null() {
                this[this.tableex_orderdetail_history.cdefine37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree1Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree1Null() {
                this[this.tableex_orderdetail_history.cfree1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree2Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree2Null() {
                this[this.tableex_orderdetail_history.cfree2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree3Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree3Null() {
                this[this.tableex_orderdetail_history.cfree3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree4Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree4Null() {
                this[this.tableex_orderdetail_history.cfree4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree5Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree5Null() {
                this[this.tableex_orderdetail_history.cfree5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree6Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree6Null() {
                this[this.tableex_orderdetail_history.cfree6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree7Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree7Null() {
                this[this.tableex_orderdetail_history.cfree7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree8Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree8Null() {
                this[this.tableex_orderdetail_history.cfree8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree9Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree9Null() {
                this[this.tableex_orderdetail_history.cfree9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscfree10Null() {
                return this.IsNull(this.tableex_orderdetail_history.cfree10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcfree10Null() {
                this[this.tableex_orderdetail_history.cfree10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsballpurchaseNull() {
                return this.IsNull(this.tableex_orderdetail_history.ballpurchaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetballpurchaseNull() {
                this[this.tableex_orderdetail_history.ballpurchaseColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
