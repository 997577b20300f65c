namespace SelsaRo.U8.Variation.History.SA {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("HistorySA")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public partial class HistorySA : global::System.Data.DataSet
    {
[global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SO_SOMainHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine7Column
            {
                get
                {
            return this.columncDefine7;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine8Column
            {
                get
                {
            return this.columncDefine8;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine9Column
            {
                get
                {
            return this.columncDefine9;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine10Column
            {
                get
                {
            return this.columncDefine10;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn bReturnFlagColumn
            {
                get
                {
            return this.columnbReturnFlag;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cCusNameColumn
            {
                get
                {
            return this.columncCusName;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn bOrderColumn
            {
                get
                {
            return this.columnbOrder;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IDColumn
            {
                get
                {
            return this.columnID;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn iVTidColumn
            {
                get
                {
            return this.columniVTid;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn uftsColumn
            {
                get
                {
            return this.columnufts;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cChangerColumn
            {
                get
                {
            return this.columncChanger;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cBusTypeColumn
            {
                get
                {
            return this.columncBusType;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cCreChpNameColumn
            {
                get
                {
            return this.columncCreChpName;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine11Column
            {
                get
                {
            return this.columncDefine11;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine12Column
            {
                get
                {
            return this.columncDefine12;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine13Column
            {
                get
                {
            return this.columncDefine13;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine14Column
            {
                get
                {
            return this.columncDefine14;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine15Column
            {
                get
                {
            return this.columncDefine15;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cDefine16Column
            {
                get
                {
            return this.columncDefine16;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn coppcodeColumn
            {
                get
                {
            return this.columncoppcode;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cLockerColumn
            {
                get
                {
            return this.columncLocker;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn dPreMoDateBTColumn
            {
                get
                {
            return this.columndPreMoDateBT;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn dPreDateBTColumn
            {
                get
                {
            return this.columndPreDateBT;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn cgatheringplanColumn
            {
                get
                {
            return this.columncgatheringplan;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn caddcodeColumn
            {
                get
                {
            return this.columncaddcode;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn HistoryIdColumn
            {
                get
                {
            return this.columnHistoryId;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn VariationActionColumn
            {
                get
                {
            return this.columnVariationAction;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn VariationLogIdColumn
            {
                get
                {
            return this.columnVariationLogId;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataColumn .
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SubVariationActionColumn
            {
                get
                {
            return this.columnSubVariationAction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            ///Represents the strongly named DataRow in the <see cref="SO_SOMainHistoryDataTable"/>.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public HistorySA.SO_SOMainHistoryRow this[int index]
            {
                get
                {
                    return ((HistorySA.SO_SOMainHistoryRow)(this.Rows[index]));
                }
            }
            
            public event SO_SOMainHistoryRowChangeEventHandler SO_SOMainHistoryRowChanging;

            public event SO_SOMainHistoryRowChangeEventHandler SO_SOMainHistoryRowChanged;

            public event SO_SOMainHistoryRowChangeEventHandler SO_SOMainHistoryRowDeleting;

            public event SO_SOMainHistoryRowChangeEventHandler SO_SOMainHistoryRowDeleted;

            /// <summary>
            ///Adds a <see cref="SO_SOMainHistoryRow"/> to the <see cref="SO_SOMainHistoryDataTable"/>.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddSO_SOMainHistoryRow(HistorySA.SO_SOMainHistoryRow row)
            {
                this.Rows.Add(row);
            }
            
            /// <summary>
            ///Adds a <see cref="SO_SOMainHistoryRow"/> to the <see cref="SO_SOMainHistoryDataTable"/>.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public HistorySA.SO_SOMainHistoryRow AddSO_SOMainHistoryRow(string cSTCode, System.DateTime dDate, string cOrderCode, string cCusCode, string cDepCode, string cPersonCode, string cSCCode, string cCusOAddress, string cPayCode, string cexch_name, double iExchRate, double iTaxRate, decimal iMoney, string cMemo, byte iStatus, string cMaker, string cVerifier, string cCloser, bool bDisFlag, string cDefine1, string cDefine2, string cDefine3, System.DateTime cDefine4, int cDefine5, System.DateTime cDefine6, double cDefine7, string cDefine8, string cDefine9, string cDefine10, bool bReturnFlag, string cCusName, bool bOrder, int ID, int iVTid, byte[] ufts, string cChanger, string cBusType, string cCreChpName, string cDefine11, string cDefine12, string cDefine13, string cDefine14, int cDefine15, double cDefine16, string coppcode, string cLocker, System.DateTime dPreMoDateBT, System.DateTime dPreDateBT, string cgatheringplan, string caddcode, byte VariationAction, int VariationLogId, byte SubVariationAction) {
                HistorySA.SO_SOMainHistoryRow rowSO_SOMainHistoryRow = ((HistorySA.SO_SOMainHistoryRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        cSTCode,
                        dDate,
                        cOrderCode,
                        cCusCode,
                        cDepCode,
                        cPersonCode,
                        cSCCode,
                        cCusOAddress,
                        cPayCode,
                        cexch_name,
                        iExchRate,
                        iTaxRate,
                        iMoney,
                        cMemo,
                        iStatus,
                        cMaker,
                        cVerifier,
                        cCloser,
                        bDisFlag,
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
                        bReturnFlag,
                        cCusName,
                        bOrder,
                        ID,
                        iVTid,
                        ufts,
                        cChanger,
                        cBusType,
                        cCreChpName,
                        cDefine11,
                        cDefine12,
                        cDefine13,
                        cDefine14,
                        cDefine15,
                        cDefine16,
                        coppcode,
                        cLocker,
                        dPreMoDateBT,
                        dPreDateBT,
                        cgatheringplan,
                        caddcode,
                        null,
                        VariationAction,
                        VariationLogId,
                        SubVariationAction};
                rowSO_SOMainHistoryRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSO_SOMainHistoryRow);
                return rowSO_SOMainHistoryRow;
            }
            
            /// <summary>
            ///Gets the <see cref="SO_SOMainHistoryRow"/> object with the primary key.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public HistorySA.SO_SOMainHistoryRow FindByHistoryIdVariationLogId(long HistoryId, int VariationLogId) {
                return ((HistorySA.SO_SOMainHistoryRow)(this.Rows.Find(new object[] {
                            HistoryId,
                            VariationLogId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                HistorySA.SO_SOMainHistoryDataTable cln = ((HistorySA.SO_SOMainHistoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HistorySA.SO_SOMainHistoryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columncSTCode = base.Columns["cSTCode"];
                this.columndDate = base.Columns["dDate"];
                this.columncOrderCode = base.Columns["cOrderCode"];
                this.columncCusCode = base.Columns["cCusCode"];
                this.columncDepCode = base.Columns["cDepCode"];
                this.columncPersonCode = base.Columns["cPersonCode"];
                this.columncSCCode = base.Columns["cSCCode"];
                this.columncCusOAddress = base.Columns["cCusOAddress"];
                this.columncPayCode = base.Columns["cPayCode"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columniExchRate = base.Columns["iExchRate"];
                this.columniTaxRate = base.Columns["iTaxRate"];
                this.columniMoney = base.Columns["iMoney"];
                this.columncMemo = base.Columns["cMemo"];
                this.columniStatus = base.Columns["iStatus"];
                this.columncMaker = base.Columns["cMaker"];
                this.columncVerifier = base.Columns["cVerifier"];
                this.columncCloser = base.Columns["cCloser"];
                this.columnbDisFlag = base.Columns["bDisFlag"];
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
                this.columnbReturnFlag = base.Columns["bReturnFlag"];
                this.columncCusName = base.Columns["cCusName"];
                this.columnbOrder = base.Columns["bOrder"];
                this.columnID = base.Columns["ID"];
                this.columniVTid = base.Columns["iVTid"];
                this.columnufts = base.Columns["ufts"];
                this.columncChanger = base.Columns["cChanger"];
                this.columncBusType = base.Columns["cBusType"];
                this.columncCreChpName = base.Columns["cCreChpName"];
                this.columncDefine11 = base.Columns["cDefine11"];
                this.columncDefine12 = base.Columns["cDefine12"];
                this.columncDefine13 = base.Columns["cDefine13"];
                this.columncDefine14 = base.Columns["cDefine14"];
                this.columncDefine15 = base.Columns["cDefine15"];
                this.columncDefine16 = base.Columns["cDefine16"];
                this.columncoppcode = base.Columns["coppcode"];
                this.columncLocker = base.Columns["cLocker"];
                this.columndPreMoDateBT = base.Columns["dPreMoDateBT"];
                this.columndPreDateBT = base.Columns["dPreDateBT"];
                this.columncgatheringplan = base.Columns["cgatheringplan"];
                this.columncaddcode = base.Columns["caddcode"];
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnSubVariationAction = base.Columns["SubVariationAction"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columncSTCode = new global::System.Data.DataColumn("cSTCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncSTCode);
                this.columndDate = new global::System.Data.DataColumn("dDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndDate);
                this.columncOrderCode = new global::System.Data.DataColumn("cOrderCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncOrderCode);
                this.columncCusCode = new global::System.Data.DataColumn("cCusCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCusCode);
                this.columncDepCode = new global::System.Data.DataColumn("cDepCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncDepCode);
                this.columncPersonCode = new global::System.Data.DataColumn("cPersonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncPersonCode);
                this.columncSCCode = new global::System.Data.DataColumn("cSCCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncSCCode);
                this.columncCusOAddress = new global::System.Data.DataColumn("cCusOAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCusOAddress);
                this.columncPayCode = new global::System.Data.DataColumn("cPayCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncPayCode);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                this.columniExchRate = new global::System.Data.DataColumn("iExchRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniExchRate);
                this.columniTaxRate = new global::System.Data.DataColumn("iTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTaxRate);
                this.columniMoney = new global::System.Data.DataColumn("iMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniMoney);
                this.columncMemo = new global::System.Data.DataColumn("cMemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncMemo);
                this.columniStatus = new global::System.Data.DataColumn("iStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniStatus);
                this.columncMaker = new global::System.Data.DataColumn("cMaker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncMaker);
                this.columncVerifier = new global::System.Data.DataColumn("cVerifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVerifier);
                this.columncCloser = new global::System.Data.DataColumn("cCloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCloser);
                this.columnbDisFlag = new global::System.Data.DataColumn("bDisFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbDisFlag);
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
                this.columnbReturnFlag = new global::System.Data.DataColumn("bReturnFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbReturnFlag);
                this.columncCusName = new global::System.Data.DataColumn("cCusName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCusName);
                this.columnbOrder = new global::System.Data.DataColumn("bOrder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbOrder);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columniVTid = new global::System.Data.DataColumn("iVTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniVTid);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columncChanger = new global::System.Data.DataColumn("cChanger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncChanger);
                this.columncBusType = new global::System.Data.DataColumn("cBusType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncBusType);
                this.columncCreChpName = new global::System.Data.DataColumn("cCreChpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncCreChpName);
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
                this.columncoppcode = new global::System.Data.DataColumn("coppcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoppcode);
                this.columncLocker = new global::System.Data.DataColumn("cLocker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncLocker);
                this.columndPreMoDateBT = new global::System.Data.DataColumn("dPreMoDateBT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndPreMoDateBT);
                this.columndPreDateBT = new global::System.Data.DataColumn("dPreDateBT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndPreDateBT);
                this.columncgatheringplan = new global::System.Data.DataColumn("cgatheringplan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncgatheringplan);
                this.columncaddcode = new global::System.Data.DataColumn("caddcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaddcode);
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
                this.columncSTCode.AllowDBNull = false;
                this.columncSTCode.MaxLength = 2;
                this.columndDate.AllowDBNull = false;
                this.columncOrderCode.MaxLength = 30;
                this.columncCusCode.MaxLength = 20;
                this.columncDepCode.AllowDBNull = false;
                this.columncDepCode.MaxLength = 12;
                this.columncPersonCode.MaxLength = 20;
                this.columncSCCode.MaxLength = 2;
                this.columncCusOAddress.MaxLength = 200;
                this.columncPayCode.MaxLength = 3;
                this.columncexch_name.AllowDBNull = false;
                this.columncexch_name.MaxLength = 8;
                this.columncMemo.MaxLength = 60;
                this.columncMaker.MaxLength = 20;
                this.columncVerifier.MaxLength = 20;
                this.columncCloser.MaxLength = 20;
                this.columncDefine1.MaxLength = 20;
                this.columncDefine2.MaxLength = 20;
                this.columncDefine3.MaxLength = 20;
                this.columncDefine8.MaxLength = 4;
                this.columncDefine9.MaxLength = 8;
                this.columncDefine10.MaxLength = 60;
                this.columnbReturnFlag.AllowDBNull = false;
                this.columncCusName.MaxLength = 120;
                this.columnID.AllowDBNull = false;
                this.columniVTid.AllowDBNull = false;
                this.columnufts.ReadOnly = true;
                this.columncChanger.MaxLength = 20;
                this.columncBusType.AllowDBNull = false;
                this.columncBusType.MaxLength = 8;
                this.columncCreChpName.MaxLength = 20;
                this.columncDefine11.MaxLength = 120;
                this.columncDefine12.MaxLength = 120;
                this.columncDefine13.MaxLength = 120;
                this.columncDefine14.MaxLength = 120;
                this.columncoppcode.MaxLength = 30;
                this.columncLocker.MaxLength = 20;
                this.columncgatheringplan.MaxLength = 20;
                this.columncaddcode.MaxLength = 30;
                this.columnHistoryId.AutoIncrement = true;
                this.columnHistoryId.AllowDBNull = false;
                this.columnHistoryId.ReadOnly = true;
                this.columnVariationLogId.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public HistorySA.SO_SOMainHistoryRow NewSO_SOMainHistoryRow() {
                return ((HistorySA.SO_SOMainHistoryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HistorySA.SO_SOMainHistoryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(HistorySA.SO_SOMainHistoryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SO_SOMainHistoryRowChanged != null)) {
                    this.SO_SOMainHistoryRowChanged(this, new SO_SOMainHistoryRowChangeEvent(((HistorySA.SO_SOMainHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SO_SOMainHistoryRowChanging != null)) {
                    this.SO_SOMainHistoryRowChanging(this, new SO_SOMainHistoryRowChangeEvent(((HistorySA.SO_SOMainHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SO_SOMainHistoryRowDeleted != null)) {
                    this.SO_SOMainHistoryRowDeleted(this, new SO_SOMainHistoryRowChangeEvent(((HistorySA.SO_SOMainHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SO_SOMainHistoryRowDeleting != null)) {
                    this.SO_SOMainHistoryRowDeleting(this, new SO_SOMainHistoryRowChangeEvent(((HistorySA.SO_SOMainHistoryRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveSO_SOMainHistoryRow(HistorySA.SO_SOMainHistoryRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HistorySA ds = new HistorySA();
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
                attribute2.FixedValue = "SO_SOMainHistoryDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public partial class SO_SOMainHistoryRow : global::System.Data.DataRow {
            private	HistorySA.SO_SOMainHistoryDataTable	tableSO_SOMainHistory;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal SO_SOMainHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSO_SOMainHistory = ((HistorySA.SO_SOMainHistoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string cSTCode {
                get {
                    return ((string)(this[this.tableSO_SOMainHistory.cSTCodeColumn]));
                }
                set {
                    this[this.tableSO_SOMainHistory.cSTCodeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
