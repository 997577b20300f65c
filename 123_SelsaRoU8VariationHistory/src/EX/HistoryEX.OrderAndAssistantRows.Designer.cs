#pragma warning disable 1591

namespace SelsaRo.U8.Variation.History.EX {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryEX : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ex_order_historyRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscalterNull() {
                return this.IsNull(this.tableex_order_history.calterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcalterNull() {
                this[this.tableex_order_history.calterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdalterdateNull() {
                return this.IsNull(this.tableex_order_history.dalterdateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdalterdateNull() {
                this[this.tableex_order_history.dalterdateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsclockerNull() {
                return this.IsNull(this.tableex_order_history.clockerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetclockerNull() {
                this[this.tableex_order_history.clockerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscquotationcodesNull() {
                return this.IsNull(this.tableex_order_history.cquotationcodesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcquotationcodesNull() {
                this[this.tableex_order_history.cquotationcodesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsifarecontrolidNull() {
                return this.IsNull(this.tableex_order_history.ifarecontrolidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetifarecontrolidNull() {
                this[this.tableex_order_history.ifarecontrolidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsifarecontroltypeidNull() {
                return this.IsNull(this.tableex_order_history.ifarecontroltypeidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetifarecontroltypeidNull() {
                this[this.tableex_order_history.ifarecontroltypeidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsivtidNull() {
                return this.IsNull(this.tableex_order_history.ivtidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetivtidNull() {
                this[this.tableex_order_history.ivtidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscvouchtypeNull() {
                return this.IsNull(this.tableex_order_history.cvouchtypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcvouchtypeNull() {
                this[this.tableex_order_history.cvouchtypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuftsNull() {
                return this.IsNull(this.tableex_order_history.uftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuftsNull() {
                this[this.tableex_order_history.uftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiverifystateNull() {
                return this.IsNull(this.tableex_order_history.iverifystateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiverifystateNull() {
                this[this.tableex_order_history.iverifystateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbdraftNull() {
                return this.IsNull(this.tableex_order_history.bdraftColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbdraftNull() {
                this[this.tableex_order_history.bdraftColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiyearNull() {
                return this.IsNull(this.tableex_order_history.iyearColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiyearNull() {
                this[this.tableex_order_history.iyearColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdtimeNull() {
                return this.IsNull(this.tableex_order_history.dtimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdtimeNull() {
                this[this.tableex_order_history.dtimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscreceivecompanyNull() {
                return this.IsNull(this.tableex_order_history.creceivecompanyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcreceivecompanyNull() {
                this[this.tableex_order_history.creceivecompanyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscreceiveaddressNull() {
                return this.IsNull(this.tableex_order_history.creceiveaddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcreceiveaddressNull() {
                this[this.tableex_order_history.creceiveaddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscreceivepersonNull() {
                return this.IsNull(this.tableex_order_history.creceivepersonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcreceivepersonNull() {
                this[this.tableex_order_history.creceivepersonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscprocessordercodeNull() {
                return this.IsNull(this.tableex_order_history.cprocessordercodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcprocessordercodeNull() {
                this[this.tableex_order_history.cprocessordercodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiexecutetimesNull() {
                return this.IsNull(this.tableex_order_history.iexecutetimesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiexecutetimesNull() {
                this[this.tableex_order_history.iexecutetimesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprocessguidNull() {
                return this.IsNull(this.tableex_order_history.processguidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprocessguidNull() {
                this[this.tableex_order_history.processguidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdplanbeginNull() {
                return this.IsNull(this.tableex_order_history.dplanbeginColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdplanbeginNull() {
                this[this.tableex_order_history.dplanbeginColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdplanendNull() {
                return this.IsNull(this.tableex_order_history.dplanendColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdplanendNull() {
                this[this.tableex_order_history.dplanendColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiplanperiodNull() {
                return this.IsNull(this.tableex_order_history.iplanperiodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiplanperiodNull() {
                this[this.tableex_order_history.iplanperiodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscprocessdepcodeNull() {
                return this.IsNull(this.tableex_order_history.cprocessdepcodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcprocessdepcodeNull() {
                this[this.tableex_order_history.cprocessdepcodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscprocesspersoncodeNull() {
                return this.IsNull(this.tableex_order_history.cprocesspersoncodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcprocesspersoncodeNull() {
                this[this.tableex_order_history.cprocesspersoncodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdactualbeginNull() {
                return this.IsNull(this.tableex_order_history.dactualbeginColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdactualbeginNull() {
                this[this.tableex_order_history.dactualbeginColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdactualendNull() {
                return this.IsNull(this.tableex_order_history.dactualendColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdactualendNull() {
                this[this.tableex_order_history.dactualendColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiactualperiodNull() {
                return this.IsNull(this.tableex_order_history.iactualperiodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiactualperiodNull() {
                this[this.tableex_order_history.iactualperiodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine1Null() {
                return this.IsNull(this.tableex_order_history.cdefine1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine1Null() {
                this[this.tableex_order_history.cdefine1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine2Null() {
                return this.IsNull(this.tableex_order_history.cdefine2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine2Null() {
                this[this.tableex_order_history.cdefine2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine3Null() {
                return this.IsNull(this.tableex_order_history.cdefine3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine3Null() {
                this[this.tableex_order_history.cdefine3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine4Null() {
                return this.IsNull(this.tableex_order_history.cdefine4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine4Null() {
                this[this.tableex_order_history.cdefine4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine5Null() {
                return this.IsNull(this.tableex_order_history.cdefine5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine5Null() {
                this[this.tableex_order_history.cdefine5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine6Null() {
                return this.IsNull(this.tableex_order_history.cdefine6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine6Null() {
                this[this.tableex_order_history.cdefine6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine7Null() {
                return this.IsNull(this.tableex_order_history.cdefine7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine7Null() {
                this[this.tableex_order_history.cdefine7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine8Null() {
                return this.IsNull(this.tableex_order_history.cdefine8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine8Null() {
                this[this.tableex_order_history.cdefine8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine9Null() {
                return this.IsNull(this.tableex_order_history.cdefine9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine9Null() {
                this[this.tableex_order_history.cdefine9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine10Null() {
                return this.IsNull(this.tableex_order_history.cdefine10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine10Null() {
                this[this.tableex_order_history.cdefine10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine11Null() {
                return this.IsNull(this.tableex_order_history.cdefine11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine11Null() {
                this[this.tableex_order_history.cdefine11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine12Null() {
                return this.IsNull(this.tableex_order_history.cdefine12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine12Null() {
                this[this.tableex_order_history.cdefine12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine13Null() {
                return this.IsNull(this.tableex_order_history.cdefine13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine13Null() {
                this[this.tableex_order_history.cdefine13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine14Null() {
                return this.IsNull(this.tableex_order_history.cdefine14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine14Null() {
                this[this.tableex_order_history.cdefine14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine15Null() {
                return this.IsNull(this.tableex_order_history.cdefine15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine15Null() {
                this[this.tableex_order_history.cdefine15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Iscdefine16Null() {
                return this.IsNull(this.tableex_order_history.cdefine16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setcdefine16Null() {
                this[this.tableex_order_history.cdefine16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscgatheringplanNull() {
                return this.IsNull(this.tableex_order_history.cgatheringplanColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcgatheringplanNull() {
                this[this.tableex_order_history.cgatheringplanColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsffreightsumNull() {
                return this.IsNull(this.tableex_order_history.ffreightsumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetffreightsumNull() {
                this[this.tableex_order_history.ffreightsumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatfreightsumNull() {
                return this.IsNull(this.tableex_order_history.fnatfreightsumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatfreightsumNull() {
                this[this.tableex_order_history.fnatfreightsumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbfreighttofareNull() {
                return this.IsNull(this.tableex_order_history.bfreighttofareColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbfreighttofareNull() {
                this[this.tableex_order_history.bfreighttofareColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfinsurancesumNull() {
                return this.IsNull(this.tableex_order_history.finsurancesumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfinsurancesumNull() {
                this[this.tableex_order_history.finsurancesumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfnatinsurancesumNull() {
                return this.IsNull(this.tableex_order_history.fnatinsurancesumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfnatinsurancesumNull() {
                this[this.tableex_order_history.fnatinsurancesumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscinsurancevencodeNull() {
                return this.IsNull(this.tableex_order_history.cinsurancevencodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcinsurancevencodeNull() {
                this[this.tableex_order_history.cinsurancevencodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbinsurancetofareNull() {
                return this.IsNull(this.tableex_order_history.binsurancetofareColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbinsurancetofareNull() {
                this[this.tableex_order_history.binsurancetofareColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbcommisiontypeNull() {
                return this.IsNull(this.tableex_order_history.bcommisiontypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbcommisiontypeNull() {
                this[this.tableex_order_history.bcommisiontypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbcommisiontofareNull() {
                return this.IsNull(this.tableex_order_history.bcommisiontofareColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbcommisiontofareNull() {
                this[this.tableex_order_history.bcommisiontofareColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tableex_order_history.VariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                this[this.tableex_order_history.VariationActionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubVariationActionNull() {
                return this.IsNull(this.tableex_order_history.SubVariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubVariationActionNull() {
                this[this.tableex_order_history.SubVariationActionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class ex_orderassistant_historyRow : global::System.Data.DataRow {
            
            private ex_orderassistant_historyDataTable tableex_orderassistant_history;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ex_orderassistant_historyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableex_orderassistant_history = ((ex_orderassistant_historyDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tableex_orderassistant_history.idColumn]));
                }
                set {
                    this[this.tableex_orderassistant_history.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iversion {
                get {
                    return ((int)(this[this.tableex_orderassistant_history.iversionColumn]));
                }
                set {
                    this[this.tableex_orderassistant_history.iversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cshippingitem {
                get {
                    try {
                        return ((string)(this[this.tableex_orderassistant_history.cshippingitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“cshippingitem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.cshippingitemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cpaymentitem {
                get {
                    try {
                        return ((string)(this[this.tableex_orderassistant_history.cpaymentitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“cpaymentitem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.cpaymentitemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cinsureitem {
                get {
                    try {
                        return ((string)(this[this.tableex_orderassistant_history.cinsureitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“cinsureitem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.cinsureitemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ccheckitem {
                get {
                    try {
                        return ((string)(this[this.tableex_orderassistant_history.ccheckitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“ccheckitem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.ccheckitemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ccompensationitem {
                get {
                    try {
                        return ((string)(this[this.tableex_orderassistant_history.ccompensationitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“ccompensationitem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.ccompensationitemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cforcemajeureitem {
                get {
                    try {
                        return ((string)(this[this.tableex_orderassistant_history.cforcemajeureitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“cforcemajeureitem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.cforcemajeureitemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cartbitationitem {
                get {
                    try {
                        return ((string)(this[this.tableex_orderassistant_history.cartbitationitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“cartbitationitem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.cartbitationitemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long HistoryId {
                get {
                    return ((long)(this[this.tableex_orderassistant_history.HistoryIdColumn]));
                }
                set {
                    this[this.tableex_orderassistant_history.HistoryIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableex_orderassistant_history.VariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.VariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    return ((int)(this[this.tableex_orderassistant_history.VariationLogIdColumn]));
                }
                set {
                    this[this.tableex_orderassistant_history.VariationLogIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SubVariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableex_orderassistant_history.SubVariationActionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ex_orderassistant_history”中列“SubVariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableex_orderassistant_history.SubVariationActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscshippingitemNull() {
                return this.IsNull(this.tableex_orderassistant_history.cshippingitemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcshippingitemNull() {
                this[this.tableex_orderassistant_history.cshippingitemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscpaymentitemNull() {
                return this.IsNull(this.tableex_orderassistant_history.cpaymentitemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcpaymentitemNull() {
                this[this.tableex_orderassistant_history.cpaymentitemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscinsureitemNull() {
                return this.IsNull(this.tableex_orderassistant_history.cinsureitemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcinsureitemNull() {
                this[this.tableex_orderassistant_history.cinsureitemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsccheckitemNull() {
                return this.IsNull(this.tableex_orderassistant_history.ccheckitemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetccheckitemNull() {
                this[this.tableex_orderassistant_history.ccheckitemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsccompensationitemNull() {
                return this.IsNull(this.tableex_orderassistant_history.ccompensationitemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetccompensationitemNull() {
                this[this.tableex_orderassistant_history.ccompensationitemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscforcemajeureitemNull() {
                return this.IsNull(this.tableex_orderassistant_history.cforcemajeureitemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcforcemajeureitemNull() {
                this[this.tableex_orderassistant_history.cforcemajeureitemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscartbitationitemNull() {
                return this.IsNull(this.tableex_orderassistant_history.cartbitationitemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcartbitationitemNull() {
                this[this.tableex_orderassistant_history.cartbitationitemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tableex_orderassistant_history.VariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                this[this.tableex_orderassistant_history.VariationActionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubVariationActionNull() {
                return this.IsNull(this.tableex_orderassistant_history.SubVariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubVariationActionNull() {
                this[this.tableex_orderassistant_history.SubVariationActionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class ex_order_historyRowChangeEvent : global::System.EventArgs {
            
            private ex_order_historyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_order_historyRowChangeEvent(ex_order_historyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_order_historyRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class ex_orderdetail_historyRowChangeEvent : global::System.EventArgs {
            
            private ex_orderdetail_historyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderdetail_historyRowChangeEvent(ex_orderdetail_historyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderdetail_historyRow Row {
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
    }
}
#pragma warning restore 1591
