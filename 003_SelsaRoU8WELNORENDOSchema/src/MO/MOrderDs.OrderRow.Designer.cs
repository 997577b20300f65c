namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet, IOrderDs {
        public partial class OrderRow : global::System.Data.DataRow, IOrderRow, IDataRow {

            /// <summary>
            ///Gets or sets the value of the 'Define3' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define3Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define4' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define4Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define5' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tableOrder.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define5Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define6' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define6Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define7' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tableOrder.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define7Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define8' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define8Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define9' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define9Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define10' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define10Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define11' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define11Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define12' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define12Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define13' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define13Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define14' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define14Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define15' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tableOrder.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define15Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Define16' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tableOrder.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define16Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'CreateUser' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.CreateUserColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'CreateDate' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.CreateDateColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'CreateTime' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.CreateTimeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'ModifyUser' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableOrder.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.ModifyUserColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'ModifyDate' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.ModifyDateColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'ModifyTime' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.ModifyTimeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'UpdCount' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tableOrder.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.UpdCountColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'Ufts' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableOrder.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.UftsColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value of the 'VTid' column in the 'Order' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableOrder.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Order”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.VTidColumn] = value;
                }
            }

            /// <summary>
            ///Indicates whether the 'MoCode' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tableOrder.MoCodeColumn);
            }

            /// <summary>
            ///Sets the value of the 'MoCode' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoCodeNull() {
                this[this.tableOrder.MoCodeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define1' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableOrder.Define1Column);
            }

            /// <summary>
            ///Sets the value of the 'Define1' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tableOrder.Define1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define2' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableOrder.Define2Column);
            }

            /// <summary>
            ///Sets the value of the 'Define2' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableOrder.Define2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define3' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableOrder.Define3Column);
            }

            /// <summary>
            ///Sets the value of the 'Define3' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableOrder.Define3Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define4' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableOrder.Define4Column);
            }

            /// <summary>
            ///Sets the value of the 'Define4' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableOrder.Define4Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define5' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableOrder.Define5Column);
            }

            /// <summary>
            ///Sets the value of the 'Define5' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableOrder.Define5Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define6' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableOrder.Define6Column);
            }

            /// <summary>
            ///Sets the value of the 'Define6' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableOrder.Define6Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define7' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableOrder.Define7Column);
            }

            /// <summary>
            ///Sets the value of the 'Define7' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableOrder.Define7Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define8' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableOrder.Define8Column);
            }

            /// <summary>
            ///Sets the value of the 'Define8' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableOrder.Define8Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define9' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableOrder.Define9Column);
            }

            /// <summary>
            ///Sets the value of the 'Define9' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableOrder.Define9Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define10' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableOrder.Define10Column);
            }

            /// <summary>
            ///Sets the value of the 'Define10' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableOrder.Define10Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define11' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableOrder.Define11Column);
            }

            /// <summary>
            ///Sets the value of the 'Define11' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableOrder.Define11Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define12' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableOrder.Define12Column);
            }

            /// <summary>
            ///Sets the value of the 'Define12' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableOrder.Define12Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define13' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableOrder.Define13Column);
            }

            /// <summary>
            ///Sets the value of the 'Define13' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableOrder.Define13Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define14' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableOrder.Define14Column);
            }

            /// <summary>
            ///Sets the value of the 'Define14' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableOrder.Define14Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define15' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableOrder.Define15Column);
            }

            /// <summary>
            ///Sets the value of the 'Define15' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableOrder.Define15Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Define16' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableOrder.Define16Column);
            }

            /// <summary>
            ///Sets the value of the 'Define16' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tableOrder.Define16Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'CreateUser' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tableOrder.CreateUserColumn);
            }

            /// <summary>
            ///Sets the value of the 'CreateUser' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableOrder.CreateUserColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'CreateDate' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableOrder.CreateDateColumn);
            }

            /// <summary>
            ///Sets the value of the 'CreateDate' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableOrder.CreateDateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'CreateTime' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableOrder.CreateTimeColumn);
            }

            /// <summary>
            ///Sets the value of the 'CreateTime' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableOrder.CreateTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'ModifyUser' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableOrder.ModifyUserColumn);
            }

            /// <summary>
            ///Sets the value of the 'ModifyUser' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableOrder.ModifyUserColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'ModifyDate' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tableOrder.ModifyDateColumn);
            }

            /// <summary>
            ///Sets the value of the 'ModifyDate' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableOrder.ModifyDateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'ModifyTime' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableOrder.ModifyTimeColumn);
            }

            /// <summary>
            ///Sets the value of the 'ModifyTime' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableOrder.ModifyTimeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'UpdCount' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tableOrder.UpdCountColumn);
            }

            /// <summary>
            ///Sets the value of the 'UpdCount' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tableOrder.UpdCountColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'Ufts' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableOrder.UftsColumn);
            }

            /// <summary>
            ///Sets the value of the 'Ufts' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableOrder.UftsColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Indicates whether the 'VTid' column contains <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tableOrder.VTidColumn);
            }

            /// <summary>
            ///Sets the value of the 'VTid' column in the 'Order' table to <see cref="System.DBNull">null</see>. This property cannot be overridden.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableOrder.VTidColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///Gets the detail rows related to this order through the 'OrderOrderDetail' relation.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDs.MOrderDetailsRow[] GetMOrderDetailsRows() {
                if ((this.Table.ChildRelations["OrderOrderDetail"] == null)) {
                    return new MOrderDs.MOrderDetailsRow[0];
                }
                else {
                    return ((MOrderDs.MOrderDetailsRow[])(base.GetChildRows(this.Table.ChildRelations["OrderOrderDetail"])));
                }
            }
            System.Data.DataRowState IDataRow.RowState {
                get {
                    return this.RowState;
                }
            }
            
            System.Data.DataTable IDataRow.Table {
                get {
                    return Table;
                }
            }
            
            object[] IDataRow.ItemArray {
                get {
                    return ItemArray;
                }
                set {
                    ItemArray = value;
                }
            }
            
            void IDataRow.AcceptChanges() {
                AcceptChanges();
            }
            
            void IDataRow.Delete() {
                Delete();
            }
            
            bool IDataRow.HasVersion(System.Data.DataRowVersion version) {
                return HasVersion(version);
            }
            
            bool IDataRow.IsNull(System.Data.DataColumn column, System.Data.DataRowVersion version) {
                return IsNull(column, version);
            }
            
            bool IDataRow.IsNull(string columnName) {
                return IsNull(columnName);
            }
            
            bool IDataRow.IsNull(System.Data.DataColumn column) {
                return IsNull(column);
            }
            
            bool IDataRow.IsNull(int columnIndex) {
                return IsNull(columnIndex);
            }
            
            void IDataRow.RejectChanges() {
                RejectChanges();
            }
            
            void IDataRow.SetAdded() {
                SetAdded();
            }
            
            void IDataRow.SetModified() {
                SetModified();
            }
            
            object IDataRow.this[System.Data.DataColumn column, System.Data.DataRowVersion version] {
                get {
                    return this[column, version];
                }
            }
            
            object IDataRow.this[int columnIndex, System.Data.DataRowVersion version] {
                get {
                    return this[columnIndex, version];
                }
            }
            
            object IDataRow.this[string columnName] {
                get {
                    return this[columnName];
                }
                set {
                    this[columnName] = value;
                }
            }
            
            object IDataRow.this[string columnName, System.Data.DataRowVersion version] {
                get {
                    return this[columnName, version];
                }
            }
            
            object IDataRow.this[int columnIndex] {
                get {
                    return this[columnIndex];
                }
                set {
                    this[columnIndex] = value;
                }
            }
            
            object IDataRow.this[System.Data.DataColumn column] {
                get {
                    return this[column];
                }
                set {
                    this[column] = value;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MOrderDetailsRow : global::System.Data.DataRow, IOrderDetailsRow, IDataRow {
            
            private MOrderDs.MOrderDetailsDataTable tableMOrderDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MOrderDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMOrderDetails = ((MOrderDs.MOrderDetailsDataTable)(this.Table));
            }
            
            /// <summary>
            ///Gets or sets the value of the 'MoDId' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tableMOrderDetails.MoDIdColumn]));
                }
                set {
                    this[this.tableMOrderDetails.MoDIdColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'MoId' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“MoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MoIdColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'SortSeq' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'MoClass' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MoClass {
                get {
                    try {
                        return ((byte)(this[this.tableMOrderDetails.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“MoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MoClassColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'MoTypeId' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoTypeId {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.MoTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“MoTypeId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MoTypeIdColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Qty' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.QtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'MrpQty' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MrpQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.MrpQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“MrpQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MrpQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'AuxUnitCode' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'AuxQty' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'ChangeRate' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'MoLotCode' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MoLotCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'WhCode' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.WhCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'MDeptCode' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.MDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“MDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MDeptCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'SoType' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
                        return ((byte)(this[this.tableMOrderDetails.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SoTypeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'SoDId' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoDId {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SoDIdColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'SoCode' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SoCodeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'SoSeq' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SoSeqColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'DeclaredQty' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.DeclaredQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'QualifiedInQty' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedInQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.QualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“QualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.QualifiedInQtyColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Status' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tableMOrderDetails.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.StatusColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'OrgStatus' column in the 'MOrderDetails' table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
                        return ((byte)(this[this.tableMOrderDetails.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOrderDetails”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.OrgStatusColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
