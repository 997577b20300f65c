namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
	using System;
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
    public partial class MoRoutingDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
		public partial class MoroutingShiftRow : global::System.Data.DataRow {
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsUftsNull() {
				return this.IsNull(this.tableMoroutingShift.UftsColumn);
			}
			
			/// <summary>
			///Sets the Ufts to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetUftsNull() {
				this[this.tableMoroutingShift.UftsColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsEmployCodeNull() {
				return this.IsNull(this.tableMoroutingShift.EmployCodeColumn);
			}
			
			/// <summary>
			///Sets the EmployCode to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetEmployCodeNull() {
				this[this.tableMoroutingShift.EmployCodeColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsEQIdNull() {
				return this.IsNull(this.tableMoroutingShift.EQIdColumn);
			}
			
			/// <summary>
			///Sets the EQId to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetEQIdNull() {
				this[this.tableMoroutingShift.EQIdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsRemarkNull() {
				return this.IsNull(this.tableMoroutingShift.RemarkColumn);
			}
			
			/// <summary>
			///Sets the Remark to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetRemarkNull() {
				this[this.tableMoroutingShift.RemarkColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAuxQtyNull() {
				return this.IsNull(this.tableMoroutingShift.AuxQtyColumn);
			}
			
			/// <summary>
			///Sets the AuxQty to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAuxQtyNull() {
				this[this.tableMoroutingShift.AuxQtyColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine22Null() {
				return this.IsNull(this.tableMoroutingShift.Define22Column);
			}
			
			/// <summary>
			///Sets the Define22 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine22Null() {
				this[this.tableMoroutingShift.Define22Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine23Null() {
				return this.IsNull(this.tableMoroutingShift.Define23Column);
			}
			
			/// <summary>
			///Sets the Define23 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine23Null() {
				this[this.tableMoroutingShift.Define23Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine24Null() {
				return this.IsNull(this.tableMoroutingShift.Define24Column);
			}
			
			/// <summary>
			///Sets the Define24 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine24Null() {
				this[this.tableMoroutingShift.Define24Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine25Null() {
				return this.IsNull(this.tableMoroutingShift.Define25Column);
			}
			
			/// <summary>
			///Sets the Define25 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine25Null() {
				this[this.tableMoroutingShift.Define25Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine26Null() {
				return this.IsNull(this.tableMoroutingShift.Define26Column);
			}
			
			/// <summary>
			///Sets the Define26 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine26Null() {
				this[this.tableMoroutingShift.Define26Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine27Null() {
				return this.IsNull(this.tableMoroutingShift.Define27Column);
			}
			
			/// <summary>
			///Sets the Define27 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine27Null() {
				this[this.tableMoroutingShift.Define27Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine28Null() {
				return this.IsNull(this.tableMoroutingShift.Define28Column);
			}
			
			/// <summary>
			///Sets the Define28 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine28Null() {
				this[this.tableMoroutingShift.Define28Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine29Null() {
				return this.IsNull(this.tableMoroutingShift.Define29Column);
			}
			
			/// <summary>
			///Sets the Define29 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine29Null() {
				this[this.tableMoroutingShift.Define29Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine30Null() {
				return this.IsNull(this.tableMoroutingShift.Define30Column);
			}
			
			/// <summary>
			///Sets the Define30 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine30Null() {
				this[this.tableMoroutingShift.Define30Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine31Null() {
				return this.IsNull(this.tableMoroutingShift.Define31Column);
			}
			
			/// <summary>
			///Sets the Define31 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine31Null() {
				this[this.tableMoroutingShift.Define31Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine32Null() {
				return this.IsNull(this.tableMoroutingShift.Define32Column);
			}
			
			/// <summary>
			///Sets the Define32 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine32Null() {
				this[this.tableMoroutingShift.Define32Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine33Null() {
				return this.IsNull(this.tableMoroutingShift.Define33Column);
			}
			
			/// <summary>
			///Sets the Define33 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine33Null() {
				this[this.tableMoroutingShift.Define33Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine34Null() {
				return this.IsNull(this.tableMoroutingShift.Define34Column);
			}
			
			/// <summary>
			///Sets the Define34 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine34Null() {
				this[this.tableMoroutingShift.Define34Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine35Null() {
				return this.IsNull(this.tableMoroutingShift.Define35Column);
			}
			
			/// <summary>
			///Sets the Define35 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine35Null() {
				this[this.tableMoroutingShift.Define35Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine36Null() {
				return this.IsNull(this.tableMoroutingShift.Define36Column);
			}
			
			/// <summary>
			///Sets the Define36 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine36Null() {
				this[this.tableMoroutingShift.Define36Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDefine37Null() {
				return this.IsNull(this.tableMoroutingShift.Define37Column);
			}
			
			/// <summary>
			///Sets the Define37 to null value.
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDefine37Null() {
				this[this.tableMoroutingShift.Define37Column] = global::System.Convert.DBNull;
			}
		}

    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class MoroutingDetailRow : global::System.Data.DataRow {
        private MoroutingDetailDataTable tableMoroutingDetail;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal MoroutingDetailRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableMoroutingDetail = ((MoroutingDetailDataTable)(this.Table));
        }

        /// <summary>
        ///Gets or sets the MoRoutingDId.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MoRoutingDId {
            get {
                return ((int)(this[this.tableMoroutingDetail.MoRoutingDIdColumn]));
            }
            set {
                this[this.tableMoroutingDetail.MoRoutingDIdColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the MoRoutingId.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MoRoutingId {
            get {
                return ((int)(this[this.tableMoroutingDetail.MoRoutingIdColumn]));
            }
            set {
                this[this.tableMoroutingDetail.MoRoutingIdColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the MoId.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MoId {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.MoIdColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“MoId”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.MoIdColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the MoDId.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MoDId {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.MoDIdColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“MoDId”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.MoDIdColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the OpSeq.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string OpSeq {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.OpSeqColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“OpSeq”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.OpSeqColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the OperationId.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int OperationId {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.OperationIdColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“OperationId”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.OperationIdColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Description.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Description {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.DescriptionColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Description”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.DescriptionColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the WcId.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int WcId {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.WcIdColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“WcId”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.WcIdColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the StartDate.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime StartDate {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableMoroutingDetail.StartDateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“StartDate”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.StartDateColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the DueDate.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime DueDate {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableMoroutingDetail.DueDateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“DueDate”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.DueDateColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the SubFlag.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool SubFlag {
            get {
                try {
                    return ((bool)(this[this.tableMoroutingDetail.SubFlagColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“SubFlag”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.SubFlagColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the SVendorCode.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SVendorCode {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.SVendorCodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“SVendorCode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.SVendorCodeColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the LtRate.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal LtRate {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.LtRateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“LtRate”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.LtRateColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Remark.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Remark {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.RemarkColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Remark”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.RemarkColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the BalQualifiedQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal BalQualifiedQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.BalQualifiedQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“BalQualifiedQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.BalQualifiedQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the BalRefusedQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal BalRefusedQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.BalRefusedQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“BalRefusedQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.BalRefusedQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the BalScrapQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal BalScrapQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.BalScrapQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“BalScrapQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.BalScrapQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the BalDeclareQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal BalDeclareQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.BalDeclareQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“BalDeclareQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.BalDeclareQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the BalMachiningQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal BalMachiningQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.BalMachiningQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“BalMachiningQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.BalMachiningQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the LastFlag.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool LastFlag {
            get {
                try {
                    return ((bool)(this[this.tableMoroutingDetail.LastFlagColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“LastFlag”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.LastFlagColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the QualifiedQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal QualifiedQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.QualifiedQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“QualifiedQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.QualifiedQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the RefusedQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal RefusedQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.RefusedQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“RefusedQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.RefusedQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the ScrapQty.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal ScrapQty {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.ScrapQtyColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“ScrapQty”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.ScrapQtyColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the MoRoutingInspId.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MoRoutingInspId {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.MoRoutingInspIdColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“MoRoutingInspId”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.MoRoutingInspIdColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Ufts.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public byte[] Ufts {
            get {
                try {
                    return ((byte[])(this[this.tableMoroutingDetail.UftsColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Ufts”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.UftsColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define22.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define22 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define22Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define22”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define22Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define23.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define23 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define23Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define23”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define23Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define24.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define24 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define24Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define24”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define24Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define25.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define25 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define25Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define25”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define25Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define26.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double Define26 {
            get {
                try {
                    return ((double)(this[this.tableMoroutingDetail.Define26Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define26”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define26Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define27.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double Define27 {
            get {
                try {
                    return ((double)(this[this.tableMoroutingDetail.Define27Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define27”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define27Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define28.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define28 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define28Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define28”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define28Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define29.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define29 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define29Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define29”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define29Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define30.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define30 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define30Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define30”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define30Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define31.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define31 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define31Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define31”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define31Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define32.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define32 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define32Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define32”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define32Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define33.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Define33 {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.Define33Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define33”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define33Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define34.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Define34 {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.Define34Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define34”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define34Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define35.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Define35 {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.Define35Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define35”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define35Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define36.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Define36 {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableMoroutingDetail.Define36Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define36”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define36Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the Define37.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Define37 {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableMoroutingDetail.Define37Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“Define37”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.Define37Column] = value;
            }
        }

        /// <summary>
        ///Gets or sets the ReportFlag.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ReportFlag {
            get {
                try {
                    return ((bool)(this[this.tableMoroutingDetail.ReportFlagColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“ReportFlag”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.ReportFlagColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the BFFlag.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool BFFlag {
            get {
                try {
                    return ((bool)(this[this.tableMoroutingDetail.BFFlagColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“BFFlag”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.BFFlagColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the FeeFlag.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool FeeFlag {
            get {
                try {
                    return ((bool)(this[this.tableMoroutingDetail.FeeFlagColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“FeeFlag”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.FeeFlagColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the PlanSubFlag.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PlanSubFlag {
            get {
                try {
                    return ((bool)(this[this.tableMoroutingDetail.PlanSubFlagColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“PlanSubFlag”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.PlanSubFlagColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the AuxUnitCode.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AuxUnitCode {
            get {
                try {
                    return ((string)(this[this.tableMoroutingDetail.AuxUnitCodeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“AuxUnitCode”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.AuxUnitCodeColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the ChangeRate.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal ChangeRate {
            get {
                try {
                    return ((decimal)(this[this.tableMoroutingDetail.ChangeRateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“ChangeRate”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.ChangeRateColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the DeliveryDays.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int DeliveryDays {
            get {
                try {
                    return ((int)(this[this.tableMoroutingDetail.DeliveryDaysColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“DeliveryDays”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.DeliveryDaysColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the FirstFlag.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool FirstFlag {
            get {
                try {
                    return ((bool)(this[this.tableMoroutingDetail.FirstFlagColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("表“MoroutingDetail”中列“FirstFlag”的值为 DBNull。", e);
                }
            }
            set {
                this[this.tableMoroutingDetail.FirstFlagColumn] = value;
            }
        }

        /// <summary>
        ///Gets or sets the MoroutingRow.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MoroutingRow MoroutingRow {
            get {
                return ((MoroutingRow)(this.GetParentRow(this.Table.ParentRelations["MoroutingMoroutingDetail"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["MoroutingMoroutingDetail"]);
            }
        }
    }
	}
}

#pragma warning restore 1591
