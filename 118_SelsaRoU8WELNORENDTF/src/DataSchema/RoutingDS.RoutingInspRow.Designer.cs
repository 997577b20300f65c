using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("RoutingDS")]
    [HelpKeywordAttribute("vs.data.DataSet")]
    public partial class RoutingDS : DataSet {
        public delegate void PartRowChangeEventHandler(object sender, PartRowChangeEvent e);
        
        public delegate void RoutingDetailRowChangeEventHandler(object sender, RoutingDetailRowChangeEvent e);

        public delegate void RoutingInspRowChangeEventHandler(object sender, RoutingInspRowChangeEvent e);

        public delegate void RoutingResRowChangeEventHandler(object sender, RoutingResRowChangeEvent e);

        public delegate void VersionRowChangeEventHandler(object sender, VersionRowChangeEvent e);

        /// <summary>
        ///表示的 RoutingInsp 行。
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RoutingInspRow : DataRow {
            private RoutingInspDataTable tableRoutingInsp;

            [DebuggerNonUserCode()]
            internal RoutingInspRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableRoutingInsp = ((RoutingInspDataTable)(this.Table));
            }
            
            [DebuggerNonUserCode()]
            public string PRoutinginspId {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.PRoutinginspIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“PRoutinginspId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.PRoutinginspIdColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string QTMethod {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.QTMethodColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“QTMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.QTMethodColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string DtMethod {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.DtMethodColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“DtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.DtMethodColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string DtRate {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.DtRateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“DtRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.DtRateColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string DtNum {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.DtNumColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“DtNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.DtNumColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string DtStyle {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.DtStyleColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“DtStyle”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.DtStyleColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string DtUnit {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.DtUnitColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“DtUnit”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.DtUnitColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string QtLevel {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.QtLevelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“QtLevel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.QtLevelColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ProjectCode {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.ProjectCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“ProjectCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.ProjectCodeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string AqlVal {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.AqlValColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“AqlVal”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.AqlValColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string OpTransType {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.OpTransTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“OpTransType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.OpTransTypeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CruleCode {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.CruleCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“CruleCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.CruleCodeColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ItestRule {
                get {
                    try {
                        return ((string)(this[this.tableRoutingInsp.ItestRuleColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("表“RoutingInsp”中列“ItestRule”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableRoutingInsp.ItestRuleColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool IsPRoutinginspIdNull() {
                return this.IsNull(this.tableRoutingInsp.PRoutinginspIdColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetPRoutinginspIdNull() {
                this[this.tableRoutingInsp.PRoutinginspIdColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsQTMethodNull() {
                return this.IsNull(this.tableRoutingInsp.QTMethodColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetQTMethodNull() {
                this[this.tableRoutingInsp.QTMethodColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDtMethodNull() {
                return this.IsNull(this.tableRoutingInsp.DtMethodColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDtMethodNull() {
                this[this.tableRoutingInsp.DtMethodColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDtRateNull() {
                return this.IsNull(this.tableRoutingInsp.DtRateColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDtRateNull() {
                this[this.tableRoutingInsp.DtRateColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDtNumNull() {
                return this.IsNull(this.tableRoutingInsp.DtNumColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDtNumNull() {
                this[this.tableRoutingInsp.DtNumColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDtStyleNull() {
                return this.IsNull(this.tableRoutingInsp.DtStyleColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDtStyleNull() {
                this[this.tableRoutingInsp.DtStyleColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsDtUnitNull() {
                return this.IsNull(this.tableRoutingInsp.DtUnitColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDtUnitNull() {
                this[this.tableRoutingInsp.DtUnitColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsQtLevelNull() {
                return this.IsNull(this.tableRoutingInsp.QtLevelColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetQtLevelNull() {
                this[this.tableRoutingInsp.QtLevelColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsProjectCodeNull() {
                return this.IsNull(this.tableRoutingInsp.ProjectCodeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetProjectCodeNull() {
                this[this.tableRoutingInsp.ProjectCodeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsAqlValNull() {
                return this.IsNull(this.tableRoutingInsp.AqlValColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetAqlValNull() {
                this[this.tableRoutingInsp.AqlValColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsOpTransTypeNull() {
                return this.IsNull(this.tableRoutingInsp.OpTransTypeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetOpTransTypeNull() {
                this[this.tableRoutingInsp.OpTransTypeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsCruleCodeNull() {
                return this.IsNull(this.tableRoutingInsp.CruleCodeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetCruleCodeNull() {
                this[this.tableRoutingInsp.CruleCodeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsItestRuleNull() {
                return this.IsNull(this.tableRoutingInsp.ItestRuleColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetItestRuleNull() {
                this[this.tableRoutingInsp.ItestRuleColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示的 VersionRow 行更改事件。
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VersionRowChangeEvent : EventArgs {
            
            private VersionRow eventRow;

            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public VersionRowChangeEvent(VersionRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public VersionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示的 PartRow 行更改事件。
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PartRowChangeEvent : EventArgs {
            private PartRow eventRow;

            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public PartRowChangeEvent(PartRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public PartRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示的 RoutingDetailRow 行更改事件。
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RoutingDetailRowChangeEvent : EventArgs {
            
            private RoutingDetailRow eventRow;

            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public RoutingDetailRowChangeEvent(RoutingDetailRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public RoutingDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示的 RoutingResRow 行更改事件。
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RoutingResRowChangeEvent : EventArgs {
            private RoutingResRow eventRow;

            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public RoutingResRowChangeEvent(RoutingResRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public RoutingResRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示的 RoutingInspRow 行更改事件。
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RoutingInspRowChangeEvent : EventArgs {
            
            private RoutingInspRow eventRow;

            private DataRowAction eventAction;
            
            [DebuggerNonUserCode()]
            public RoutingInspRowChangeEvent(RoutingInspRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public RoutingInspRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///表示的 RoutingResRow 行。
        ///</summary>
        public partial class RoutingResRow : DataRow {
            
            [DebuggerNonUserCode()]
            public void SetPRoutingDIdNull() {
                this[this.tableRoutingRes.PRoutingDIdColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsResSeqNull() {
                return this.IsNull(this.tableRoutingRes.ResSeqColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetResSeqNull() {
                this[this.tableRoutingRes.ResSeqColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsResCodeNull() {
                return this.IsNull(this.tableRoutingRes.ResCodeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetResCodeNull() {
                this[this.tableRoutingRes.ResCodeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tableRoutingRes.BaseTypeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetBaseTypeNull() {
                this[this.tableRoutingRes.BaseTypeColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tableRoutingRes.BaseQtyNColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetBaseQtyNNull() {
                this[this.tableRoutingRes.BaseQtyNColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tableRoutingRes.BaseQtyDColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetBaseQtyDNull() {
                this[this.tableRoutingRes.BaseQtyDColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsPlanFlagNull() {
                return this.IsNull(this.tableRoutingRes.PlanFlagColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetPlanFlagNull() {
                this[this.tableRoutingRes.PlanFlagColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsResActivityNull() {
                return this.IsNull(this.tableRoutingRes.ResActivityColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetResActivityNull() {
                this[this.tableRoutingRes.ResActivityColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsResQtyNull() {
                return this.IsNull(this.tableRoutingRes.ResQtyColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetResQtyNull() {
                this[this.tableRoutingRes.ResQtyColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsEffRateNull() {
                return this.IsNull(this.tableRoutingRes.EffRateColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetEffRateNull() {
                this[this.tableRoutingRes.EffRateColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsFeeTypeNull() {
                return this.IsNull(this.tableRoutingRes.FeeTypeColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetFeeTypeNull() {
                this[this.tableRoutingRes.FeeTypeColumn] = System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
