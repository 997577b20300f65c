namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;

    /// <summary>
    ///表示类型化数据集的表示形式。
    ///</summary>
    public partial class UnInvoice : IMDataSet {
        public partial class UnInvoiceDetailRow : IMDataRow {

            ///<summary>
            ///获取或设置 cinvenname 值。
            ///</summary>
            public string cinvenname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceDetail.cinvennameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.cinvennameColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 cordercode 值。
            ///</summary>
            public string cordercode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceDetail.cordercodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.cordercodeColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 iorderrowno 值。
            ///</summary>
            public int iorderrowno {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceDetail.iorderrownoColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.iorderrownoColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 iorderautoid 值。
            ///</summary>
            public int iorderautoid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceDetail.iorderautoidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.iorderautoidColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 sotypeid 值。
            ///</summary>
            public int sotypeid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceDetail.sotypeidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.sotypeidColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 csocode 值。
            ///</summary>
            public string csocode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceDetail.csocodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.csocodeColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 isorowno 值。
            ///</summary>
            public int isorowno {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceDetail.isorownoColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.isorownoColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 sodid 值。
            ///</summary>
            public int sodid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceDetail.sodidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.sodidColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 fpaymoney 值。
            ///</summary>
            public decimal fpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableUnInvoiceDetail.fpaymoneyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.fpaymoneyColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 fnatpaymoney 值。
            ///</summary>
            public decimal fnatpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableUnInvoiceDetail.fnatpaymoneyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.fnatpaymoneyColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 ccredence 值。
            ///</summary>
            public string ccredence {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceDetail.ccredenceColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.ccredenceColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 ftaxprice 值。
            ///</summary>
            public decimal ftaxprice {
                get {
                    try {
                        return ((decimal)(this[this.tableUnInvoiceDetail.ftaxpriceColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.ftaxpriceColumn] = value;
                }
            }

            ///<summary>
            ///获取或设置 ftaxmoney 值。
            ///</summary>
            public decimal ftaxmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableUnInvoiceDetail.ftaxmoneyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.ftaxmoneyColumn] = value;
                }
            }

            ///<summary>
            ///指示 autoid 是否为空。
            ///</summary>
            public bool IsautoidNull() {
                return this.IsNull(this.tableUnInvoiceDetail.autoidColumn);
            }

            ///<summary>
            ///将 autoid 设置为空值。
            ///</summary>
            public void SetautoidNull() {
                this[this.tableUnInvoiceDetail.autoidColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 id 是否为空。
            ///</summary>
            public bool IsidNull() {
                return this.IsNull(this.tableUnInvoiceDetail.idColumn);
            }

            ///<summary>
            ///将 id 设置为空值。
            ///</summary>
            public void SetidNull() {
                this[this.tableUnInvoiceDetail.idColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 guids 是否为空。
            ///</summary>
            public bool IsguidsNull() {
                return this.IsNull(this.tableUnInvoiceDetail.guidsColumn);
            }

            ///<summary>
            ///将 guids 设置为空值。
            ///</summary>
            public void SetguidsNull() {
                this[this.tableUnInvoiceDetail.guidsColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvcode 是否为空。
            ///</summary>
            public bool IscinvcodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvcodeColumn);
            }

            ///<summary>
            ///将 cinvcode 设置为空值。
            ///</summary>
            public void SetcinvcodeNull() {
                this[this.tableUnInvoiceDetail.cinvcodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvname 是否为空。
            ///</summary>
            public bool IscinvnameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvnameColumn);
            }

            ///<summary>
            ///将 cinvname 设置为空值。
            ///</summary>
            public void SetcinvnameNull() {
                this[this.tableUnInvoiceDetail.cinvnameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvaddcode 是否为空。
            ///</summary>
            public bool IscinvaddcodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvaddcodeColumn);
            }

            ///<summary>
            ///将 cinvaddcode 设置为空值。
            ///</summary>
            public void SetcinvaddcodeNull() {
                this[this.tableUnInvoiceDetail.cinvaddcodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cenglishname 是否为空。
            ///</summary>
            public bool IscenglishnameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cenglishnameColumn);
            }

            ///<summary>
            ///将 cenglishname 设置为空值。
            ///</summary>
            public void SetcenglishnameNull() {
                this[this.tableUnInvoiceDetail.cenglishnameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvstd 是否为空。
            ///</summary>
            public bool IscinvstdNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvstdColumn);
            }

            ///<summary>
            ///将 cinvstd 设置为空值。
            ///</summary>
            public void SetcinvstdNull() {
                this[this.tableUnInvoiceDetail.cinvstdColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 ccomunitcode 是否为空。
            ///</summary>
            public bool IsccomunitcodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.ccomunitcodeColumn);
            }

            ///<summary>
            ///将 ccomunitcode 设置为空值。
            ///</summary>
            public void SetccomunitcodeNull() {
                this[this.tableUnInvoiceDetail.ccomunitcodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 ccomunitname 是否为空。
            ///</summary>
            public bool IsccomunitnameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.ccomunitnameColumn);
            }

            ///<summary>
            ///将 ccomunitname 设置为空值。
            ///</summary>
            public void SetccomunitnameNull() {
                this[this.tableUnInvoiceDetail.ccomunitnameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cpucomunitcode 是否为空。
            ///</summary>
            public bool IscpucomunitcodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cpucomunitcodeColumn);
            }

            ///<summary>
            ///将 cpucomunitcode 设置为空值。
            ///</summary>
            public void SetcpucomunitcodeNull() {
                this[this.tableUnInvoiceDetail.cpucomunitcodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cpucomunitname 是否为空。
            ///</summary>
            public bool IscpucomunitnameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cpucomunitnameColumn);
            }

            ///<summary>
            ///将 cpucomunitname 设置为空值。
            ///</summary>
            public void SetcpucomunitnameNull() {
                this[this.tableUnInvoiceDetail.cpucomunitnameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fchangrate 是否为空。
            ///</summary>
            public bool IsfchangrateNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fchangrateColumn);
            }

            ///<summary>
            ///将 fchangrate 设置为空值。
            ///</summary>
            public void SetfchangrateNull() {
                this[this.tableUnInvoiceDetail.fchangrateColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fquantity 是否为空。
            ///</summary>
            public bool IsfquantityNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fquantityColumn);
            }

            ///<summary>
            ///将 fquantity 设置为空值。
            ///</summary>
            public void SetfquantityNull() {
                this[this.tableUnInvoiceDetail.fquantityColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fnum 是否为空。
            ///</summary>
            public bool IsfnumNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fnumColumn);
            }

            ///<summary>
            ///将 fnum 设置为空值。
            ///</summary>
            public void SetfnumNull() {
                this[this.tableUnInvoiceDetail.fnumColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 finqty 是否为空。
            ///</summary>
            public bool IsfinqtyNull() {
                return this.IsNull(this.tableUnInvoiceDetail.finqtyColumn);
            }

            ///<summary>
            ///将 finqty 设置为空值。
            ///</summary>
            public void SetfinqtyNull() {
                this[this.tableUnInvoiceDetail.finqtyColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 finnum 是否为空。
            ///</summary>
            public bool IsfinnumNull() {
                return this.IsNull(this.tableUnInvoiceDetail.finnumColumn);
            }

            ///<summary>
            ///将 finnum 设置为空值。
            ///</summary>
            public void SetfinnumNull() {
                this[this.tableUnInvoiceDetail.finnumColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fprice 是否为空。
            ///</summary>
            public bool IsfpriceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fpriceColumn);
            }

            ///<summary>
            ///将 fprice 设置为空值。
            ///</summary>
            public void SetfpriceNull() {
                this[this.tableUnInvoiceDetail.fpriceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fmoney 是否为空。
            ///</summary>
            public bool IsfmoneyNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fmoneyColumn);
            }

            ///<summary>
            ///将 fmoney 设置为空值。
            ///</summary>
            public void SetfmoneyNull() {
                this[this.tableUnInvoiceDetail.fmoneyColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fnatprice 是否为空。
            ///</summary>
            public bool IsfnatpriceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fnatpriceColumn);
            }

            ///<summary>
            ///将 fnatprice 设置为空值。
            ///</summary>
            public void SetfnatpriceNull() {
                this[this.tableUnInvoiceDetail.fnatpriceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fnatmoney 是否为空。
            ///</summary>
            public bool IsfnatmoneyNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fnatmoneyColumn);
            }

            ///<summary>
            ///将 fnatmoney 设置为空值。
            ///</summary>
            public void SetfnatmoneyNull() {
                this[this.tableUnInvoiceDetail.fnatmoneyColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 dcalcdate 是否为空。
            ///</summary>
            public bool IsdcalcdateNull() {
                return this.IsNull(this.tableUnInvoiceDetail.dcalcdateColumn);
            }

            ///<summary>
            ///将 dcalcdate 设置为空值。
            ///</summary>
            public void SetdcalcdateNull() {
                this[this.tableUnInvoiceDetail.dcalcdateColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 citem_class 是否为空。
            ///</summary>
            public bool Iscitem_classNull() {
                return this.IsNull(this.tableUnInvoiceDetail.citem_classColumn);
            }

            ///<summary>
            ///将 citem_class 设置为空值。
            ///</summary>
            public void Setcitem_classNull() {
                this[this.tableUnInvoiceDetail.citem_classColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 citem_cname 是否为空。
            ///</summary>
            public bool Iscitem_cnameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.citem_cnameColumn);
            }

            ///<summary>
            ///将 citem_cname 设置为空值。
            ///</summary>
            public void Setcitem_cnameNull() {
                this[this.tableUnInvoiceDetail.citem_cnameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 citemcode 是否为空。
            ///</summary>
            public bool IscitemcodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.citemcodeColumn);
            }

            ///<summary>
            ///将 citemcode 设置为空值。
            ///</summary>
            public void SetcitemcodeNull() {
                this[this.tableUnInvoiceDetail.citemcodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 citemname 是否为空。
            ///</summary>
            public bool IscitemnameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.citemnameColumn);
            }

            ///<summary>
            ///将 citemname 设置为空值。
            ///</summary>
            public void SetcitemnameNull() {
                this[this.tableUnInvoiceDetail.citemnameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 foverflowrange 是否为空。
            ///</summary>
            public bool IsfoverflowrangeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.foverflowrangeColumn);
            }

            ///<summary>
            ///将 foverflowrange 设置为空值。
            ///</summary>
            public void SetfoverflowrangeNull() {
                this[this.tableUnInvoiceDetail.foverflowrangeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cveninvcode 是否为空。
            ///</summary>
            public bool IscveninvcodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cveninvcodeColumn);
            }

            ///<summary>
            ///将 cveninvcode 设置为空值。
            ///</summary>
            public void SetcveninvcodeNull() {
                this[this.tableUnInvoiceDetail.cveninvcodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cveninvname 是否为空。
            ///</summary>
            public bool IscveninvnameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cveninvnameColumn);
            }

            ///<summary>
            ///将 cveninvname 设置为空值。
            ///</summary>
            public void SetcveninvnameNull() {
                this[this.tableUnInvoiceDetail.cveninvnameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cnlostcode 是否为空。
            ///</summary>
            public bool IscnlostcodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cnlostcodeColumn);
            }

            ///<summary>
            ///将 cnlostcode 设置为空值。
            ///</summary>
            public void SetcnlostcodeNull() {
                this[this.tableUnInvoiceDetail.cnlostcodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 ilostquan 是否为空。
            ///</summary>
            public bool IsilostquanNull() {
                return this.IsNull(this.tableUnInvoiceDetail.ilostquanColumn);
            }

            ///<summary>
            ///将 ilostquan 设置为空值。
            ///</summary>
            public void SetilostquanNull() {
                this[this.tableUnInvoiceDetail.ilostquanColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 mnlosttax 是否为空。
            ///</summary>
            public bool IsmnlosttaxNull() {
                return this.IsNull(this.tableUnInvoiceDetail.mnlosttaxColumn);
            }

            ///<summary>
            ///将 mnlosttax 设置为空值。
            ///</summary>
            public void SetmnlosttaxNull() {
                this[this.tableUnInvoiceDetail.mnlosttaxColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 inlostquan 是否为空。
            ///</summary>
            public bool IsinlostquanNull() {
                return this.IsNull(this.tableUnInvoiceDetail.inlostquanColumn);
            }

            ///<summary>
            ///将 inlostquan 设置为空值。
            ///</summary>
            public void SetinlostquanNull() {
                this[this.tableUnInvoiceDetail.inlostquanColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 inlostMoney 是否为空。
            ///</summary>
            public bool IsinlostMoneyNull() {
                return this.IsNull(this.tableUnInvoiceDetail.inlostMoneyColumn);
            }

            ///<summary>
            ///将 inlostMoney 设置为空值。
            ///</summary>
            public void SetinlostMoneyNull() {
                this[this.tableUnInvoiceDetail.inlostMoneyColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 objectid_source 是否为空。
            ///</summary>
            public bool Isobjectid_sourceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.objectid_sourceColumn);
            }

            ///<summary>
            ///将 objectid_source 设置为空值。
            ///</summary>
            public void Setobjectid_sourceNull() {
                this[this.tableUnInvoiceDetail.objectid_sourceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 autoid_source 是否为空。
            ///</summary>
            public bool Isautoid_sourceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.autoid_sourceColumn);
            }

            ///<summary>
            ///将 autoid_source 设置为空值。
            ///</summary>
            public void Setautoid_sourceNull() {
                this[this.tableUnInvoiceDetail.autoid_sourceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 ufts_source 是否为空。
            ///</summary>
            public bool Isufts_sourceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.ufts_sourceColumn);
            }

            ///<summary>
            ///将 ufts_source 设置为空值。
            ///</summary>
            public void Setufts_sourceNull() {
                this[this.tableUnInvoiceDetail.ufts_sourceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 irowno_source 是否为空。
            ///</summary>
            public bool Isirowno_sourceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.irowno_sourceColumn);
            }

            ///<summary>
            ///将 irowno_source 设置为空值。
            ///</summary>
            public void Setirowno_sourceNull() {
                this[this.tableUnInvoiceDetail.irowno_sourceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree1 是否为空。
            ///</summary>
            public bool Iscfree1Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree1Column);
            }

            ///<summary>
            ///将 cfree1 设置为空值。
            ///</summary>
            public void Setcfree1Null() {
                this[this.tableUnInvoiceDetail.cfree1Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree2 是否为空。
            ///</summary>
            public bool Iscfree2Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree2Column);
            }

            ///<summary>
            ///将 cfree2 设置为空值。
            ///</summary>
            public void Setcfree2Null() {
                this[this.tableUnInvoiceDetail.cfree2Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree3 是否为空。
            ///</summary>
            public bool Iscfree3Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree3Column);
            }

            ///<summary>
            ///将 cfree3 设置为空值。
            ///</summary>
            public void Setcfree3Null() {
                this[this.tableUnInvoiceDetail.cfree3Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree4 是否为空。
            ///</summary>
            public bool Iscfree4Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree4Column);
            }

            ///<summary>
            ///将 cfree4 设置为空值。
            ///</summary>
            public void Setcfree4Null() {
                this[this.tableUnInvoiceDetail.cfree4Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree5 是否为空。
            ///</summary>
            public bool Iscfree5Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree5Column);
            }

            ///<summary>
            ///将 cfree5 设置为空值。
            ///</summary>
            public void Setcfree5Null() {
                this[this.tableUnInvoiceDetail.cfree5Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree6 是否为空。
            ///</summary>
            public bool Iscfree6Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree6Column);
            }

            ///<summary>
            ///将 cfree6 设置为空值。
            ///</summary>
            public void Setcfree6Null() {
                this[this.tableUnInvoiceDetail.cfree6Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree7 是否为空。
            ///</summary>
            public bool Iscfree7Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree7Column);
            }

            ///<summary>
            ///将 cfree7 设置为空值。
            ///</summary>
            public void Setcfree7Null() {
                this[this.tableUnInvoiceDetail.cfree7Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree8 是否为空。
            ///</summary>
            public bool Iscfree8Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree8Column);
            }

            ///<summary>
            ///将 cfree8 设置为空值。
            ///</summary>
            public void Setcfree8Null() {
                this[this.tableUnInvoiceDetail.cfree8Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree9 是否为空。
            ///</summary>
            public bool Iscfree9Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree9Column);
            }

            ///<summary>
            ///将 cfree9 设置为空值。
            ///</summary>
            public void Setcfree9Null() {
                this[this.tableUnInvoiceDetail.cfree9Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cfree10 是否为空。
            ///</summary>
            public bool Iscfree10Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cfree10Column);
            }

            ///<summary>
            ///将 cfree10 设置为空值。
            ///</summary>
            public void Setcfree10Null() {
                this[this.tableUnInvoiceDetail.cfree10Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine22 是否为空。
            ///</summary>
            public bool Iscdefine22Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine22Column);
            }

            ///<summary>
            ///将 cdefine22 设置为空值。
            ///</summary>
            public void Setcdefine22Null() {
                this[this.tableUnInvoiceDetail.cdefine22Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine23 是否为空。
            ///</summary>
            public bool Iscdefine23Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine23Column);
            }

            ///<summary>
            ///将 cdefine23 设置为空值。
            ///</summary>
            public void Setcdefine23Null() {
                this[this.tableUnInvoiceDetail.cdefine23Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine24 是否为空。
            ///</summary>
            public bool Iscdefine24Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine24Column);
            }

            ///<summary>
            ///将 cdefine24 设置为空值。
            ///</summary>
            public void Setcdefine24Null() {
                this[this.tableUnInvoiceDetail.cdefine24Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine25 是否为空。
            ///</summary>
            public bool Iscdefine25Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine25Column);
            }

            ///<summary>
            ///将 cdefine25 设置为空值。
            ///</summary>
            public void Setcdefine25Null() {
                this[this.tableUnInvoiceDetail.cdefine25Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine26 是否为空。
            ///</summary>
            public bool Iscdefine26Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine26Column);
            }

            ///<summary>
            ///将 cdefine26 设置为空值。
            ///</summary>
            public void Setcdefine26Null() {
                this[this.tableUnInvoiceDetail.cdefine26Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine27 是否为空。
            ///</summary>
            public bool Iscdefine27Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine27Column);
            }

            ///<summary>
            ///将 cdefine27 设置为空值。
            ///</summary>
            public void Setcdefine27Null() {
                this[this.tableUnInvoiceDetail.cdefine27Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine28 是否为空。
            ///</summary>
            public bool Iscdefine28Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine28Column);
            }

            ///<summary>
            ///将 cdefine28 设置为空值。
            ///</summary>
            public void Setcdefine28Null() {
                this[this.tableUnInvoiceDetail.cdefine28Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine29 是否为空。
            ///</summary>
            public bool Iscdefine29Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine29Column);
            }

            ///<summary>
            ///将 cdefine29 设置为空值。
            ///</summary>
            public void Setcdefine29Null() {
                this[this.tableUnInvoiceDetail.cdefine29Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine30 是否为空。
            ///</summary>
            public bool Iscdefine30Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine30Column);
            }

            ///<summary>
            ///将 cdefine30 设置为空值。
            ///</summary>
            public void Setcdefine30Null() {
                this[this.tableUnInvoiceDetail.cdefine30Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine31 是否为空。
            ///</summary>
            public bool Iscdefine31Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine31Column);
            }

            ///<summary>
            ///将 cdefine31 设置为空值。
            ///</summary>
            public void Setcdefine31Null() {
                this[this.tableUnInvoiceDetail.cdefine31Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine32 是否为空。
            ///</summary>
            public bool Iscdefine32Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine32Column);
            }

            ///<summary>
            ///将 cdefine32 设置为空值。
            ///</summary>
            public void Setcdefine32Null() {
                this[this.tableUnInvoiceDetail.cdefine32Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine33 是否为空。
            ///</summary>
            public bool Iscdefine33Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine33Column);
            }

            ///<summary>
            ///将 cdefine33 设置为空值。
            ///</summary>
            public void Setcdefine33Null() {
                this[this.tableUnInvoiceDetail.cdefine33Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine34 是否为空。
            ///</summary>
            public bool Iscdefine34Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine34Column);
            }

            ///<summary>
            ///将 cdefine34 设置为空值。
            ///</summary>
            public void Setcdefine34Null() {
                this[this.tableUnInvoiceDetail.cdefine34Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine35 是否为空。
            ///</summary>
            public bool Iscdefine35Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine35Column);
            }

            ///<summary>
            ///将 cdefine35 设置为空值。
            ///</summary>
            public void Setcdefine35Null() {
                this[this.tableUnInvoiceDetail.cdefine35Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine36 是否为空。
            ///</summary>
            public bool Iscdefine36Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine36Column);
            }

            ///<summary>
            ///将 cdefine36 设置为空值。
            ///</summary>
            public void Setcdefine36Null() {
                this[this.tableUnInvoiceDetail.cdefine36Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cdefine37 是否为空。
            ///</summary>
            public bool Iscdefine37Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cdefine37Column);
            }

            ///<summary>
            ///将 cdefine37 设置为空值。
            ///</summary>
            public void Setcdefine37Null() {
                this[this.tableUnInvoiceDetail.cdefine37Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine1 是否为空。
            ///</summary>
            public bool Iscinvdefine1Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine1Column);
            }

            ///<summary>
            ///将 cinvdefine1 设置为空值。
            ///</summary>
            public void Setcinvdefine1Null() {
                this[this.tableUnInvoiceDetail.cinvdefine1Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine2 是否为空。
            ///</summary>
            public bool Iscinvdefine2Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine2Column);
            }

            ///<summary>
            ///将 cinvdefine2 设置为空值。
            ///</summary>
            public void Setcinvdefine2Null() {
                this[this.tableUnInvoiceDetail.cinvdefine2Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine3 是否为空。
            ///</summary>
            public bool Iscinvdefine3Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine3Column);
            }

            ///<summary>
            ///将 cinvdefine3 设置为空值。
            ///</summary>
            public void Setcinvdefine3Null() {
                this[this.tableUnInvoiceDetail.cinvdefine3Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine4 是否为空。
            ///</summary>
            public bool Iscinvdefine4Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine4Column);
            }

            ///<summary>
            ///将 cinvdefine4 设置为空值。
            ///</summary>
            public void Setcinvdefine4Null() {
                this[this.tableUnInvoiceDetail.cinvdefine4Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine5 是否为空。
            ///</summary>
            public bool Iscinvdefine5Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine5Column);
            }

            ///<summary>
            ///将 cinvdefine5 设置为空值。
            ///</summary>
            public void Setcinvdefine5Null() {
                this[this.tableUnInvoiceDetail.cinvdefine5Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine6 是否为空。
            ///</summary>
            public bool Iscinvdefine6Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine6Column);
            }

            ///<summary>
            ///将 cinvdefine6 设置为空值。
            ///</summary>
            public void Setcinvdefine6Null() {
                this[this.tableUnInvoiceDetail.cinvdefine6Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine7 是否为空。
            ///</summary>
            public bool Iscinvdefine7Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine7Column);
            }

            ///<summary>
            ///将 cinvdefine7 设置为空值。
            ///</summary>
            public void Setcinvdefine7Null() {
                this[this.tableUnInvoiceDetail.cinvdefine7Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine8 是否为空。
            ///</summary>
            public bool Iscinvdefine8Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine8Column);
            }

            ///<summary>
            ///将 cinvdefine8 设置为空值。
            ///</summary>
            public void Setcinvdefine8Null() {
                this[this.tableUnInvoiceDetail.cinvdefine8Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine9 是否为空。
            ///</summary>
            public bool Iscinvdefine9Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine9Column);
            }

            ///<summary>
            ///将 cinvdefine9 设置为空值。
            ///</summary>
            public void Setcinvdefine9Null() {
                this[this.tableUnInvoiceDetail.cinvdefine9Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine10 是否为空。
            ///</summary>
            public bool Iscinvdefine10Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine10Column);
            }

            ///<summary>
            ///将 cinvdefine10 设置为空值。
            ///</summary>
            public void Setcinvdefine10Null() {
                this[this.tableUnInvoiceDetail.cinvdefine10Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine11 是否为空。
            ///</summary>
            public bool Iscinvdefine11Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine11Column);
            }

            ///<summary>
            ///将 cinvdefine11 设置为空值。
            ///</summary>
            public void Setcinvdefine11Null() {
                this[this.tableUnInvoiceDetail.cinvdefine11Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine12 是否为空。
            ///</summary>
            public bool Iscinvdefine12Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine12Column);
            }

            ///<summary>
            ///将 cinvdefine12 设置为空值。
            ///</summary>
            public void Setcinvdefine12Null() {
                this[this.tableUnInvoiceDetail.cinvdefine12Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine13 是否为空。
            ///</summary>
            public bool Iscinvdefine13Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine13Column);
            }

            ///<summary>
            ///将 cinvdefine13 设置为空值。
            ///</summary>
            public void Setcinvdefine13Null() {
                this[this.tableUnInvoiceDetail.cinvdefine13Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine14 是否为空。
            ///</summary>
            public bool Iscinvdefine14Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine14Column);
            }

            ///<summary>
            ///将 cinvdefine14 设置为空值。
            ///</summary>
            public void Setcinvdefine14Null() {
                this[this.tableUnInvoiceDetail.cinvdefine14Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine15 是否为空。
            ///</summary>
            public bool Iscinvdefine15Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine15Column);
            }

            ///<summary>
            ///将 cinvdefine15 设置为空值。
            ///</summary>
            public void Setcinvdefine15Null() {
                this[this.tableUnInvoiceDetail.cinvdefine15Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvdefine16 是否为空。
            ///</summary>
            public bool Iscinvdefine16Null() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvdefine16Column);
            }

            ///<summary>
            ///将 cinvdefine16 设置为空值。
            ///</summary>
            public void Setcinvdefine16Null() {
                this[this.tableUnInvoiceDetail.cinvdefine16Column] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 igrouptype 是否为空。
            ///</summary>
            public bool IsigrouptypeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.igrouptypeColumn);
            }

            ///<summary>
            ///将 igrouptype 设置为空值。
            ///</summary>
            public void SetigrouptypeNull() {
                this[this.tableUnInvoiceDetail.igrouptypeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 iid 是否为空。
            ///</summary>
            public bool IsiidNull() {
                return this.IsNull(this.tableUnInvoiceDetail.iidColumn);
            }

            ///<summary>
            ///将 iid 设置为空值。
            ///</summary>
            public void SetiidNull() {
                this[this.tableUnInvoiceDetail.iidColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cinvenname 是否为空。
            ///</summary>
            public bool IscinvennameNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cinvennameColumn);
            }

            ///<summary>
            ///将 cinvenname 设置为空值。
            ///</summary>
            public void SetcinvennameNull() {
                this[this.tableUnInvoiceDetail.cinvennameColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 cordercode 是否为空。
            ///</summary>
            public bool IscordercodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.cordercodeColumn);
            }

            ///<summary>
            ///将 cordercode 设置为空值。
            ///</summary>
            public void SetcordercodeNull() {
                this[this.tableUnInvoiceDetail.cordercodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 iorderrowno 是否为空。
            ///</summary>
            public bool IsiorderrownoNull() {
                return this.IsNull(this.tableUnInvoiceDetail.iorderrownoColumn);
            }

            ///<summary>
            ///将 iorderrowno 设置为空值。
            ///</summary>
            public void SetiorderrownoNull() {
                this[this.tableUnInvoiceDetail.iorderrownoColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 iorderautoid 是否为空。
            ///</summary>
            public bool IsiorderautoidNull() {
                return this.IsNull(this.tableUnInvoiceDetail.iorderautoidColumn);
            }

            ///<summary>
            ///将 iorderautoid 设置为空值。
            ///</summary>
            public void SetiorderautoidNull() {
                this[this.tableUnInvoiceDetail.iorderautoidColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 sotypeid 是否为空。
            ///</summary>
            public bool IssotypeidNull() {
                return this.IsNull(this.tableUnInvoiceDetail.sotypeidColumn);
            }

            ///<summary>
            ///将 sotypeid 设置为空值。
            ///</summary>
            public void SetsotypeidNull() {
                this[this.tableUnInvoiceDetail.sotypeidColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 csocode 是否为空。
            ///</summary>
            public bool IscsocodeNull() {
                return this.IsNull(this.tableUnInvoiceDetail.csocodeColumn);
            }

            ///<summary>
            ///将 csocode 设置为空值。
            ///</summary>
            public void SetcsocodeNull() {
                this[this.tableUnInvoiceDetail.csocodeColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 isorowno 是否为空。
            ///</summary>
            public bool IsisorownoNull() {
                return this.IsNull(this.tableUnInvoiceDetail.isorownoColumn);
            }

            ///<summary>
            ///将 isorowno 设置为空值。
            ///</summary>
            public void SetisorownoNull() {
                this[this.tableUnInvoiceDetail.isorownoColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 sodid 是否为空。
            ///</summary>
            public bool IssodidNull() {
                return this.IsNull(this.tableUnInvoiceDetail.sodidColumn);
            }

            ///<summary>
            ///将 sodid 设置为空值。
            ///</summary>
            public void SetsodidNull() {
                this[this.tableUnInvoiceDetail.sodidColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fpaymoney 是否为空。
            ///</summary>
            public bool IsfpaymoneyNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fpaymoneyColumn);
            }

            ///<summary>
            ///将 fpaymoney 设置为空值。
            ///</summary>
            public void SetfpaymoneyNull() {
                this[this.tableUnInvoiceDetail.fpaymoneyColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 fnatpaymoney 是否为空。
            ///</summary>
            public bool IsfnatpaymoneyNull() {
                return this.IsNull(this.tableUnInvoiceDetail.fnatpaymoneyColumn);
            }

            ///<summary>
            ///将 fnatpaymoney 设置为空值。
            ///</summary>
            public void SetfnatpaymoneyNull() {
                this[this.tableUnInvoiceDetail.fnatpaymoneyColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 ccredence 是否为空。
            ///</summary>
            public bool IsccredenceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.ccredenceColumn);
            }

            ///<summary>
            ///将 ccredence 设置为空值。
            ///</summary>
            public void SetccredenceNull() {
                this[this.tableUnInvoiceDetail.ccredenceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 ftaxprice 是否为空。
            ///</summary>
            public bool IsftaxpriceNull() {
                return this.IsNull(this.tableUnInvoiceDetail.ftaxpriceColumn);
            }

            ///<summary>
            ///将 ftaxprice 设置为空值。
            ///</summary>
            public void SetftaxpriceNull() {
                this[this.tableUnInvoiceDetail.ftaxpriceColumn] = System.Convert.DBNull;
            }

            ///<summary>
            ///指示 ftaxmoney 是否为空。
            ///</summary>
            public bool IsftaxmoneyNull() {
                return this.IsNull(this.tableUnInvoiceDetail.ftaxmoneyColumn);
            }

            ///<summary>
            ///将 ftaxmoney 设置为空值。
            ///</summary>
            public void SetftaxmoneyNull() {
                this[this.tableUnInvoiceDetail.ftaxmoneyColumn] = System.Convert.DBNull;
            }
        }

        ///<summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class UnInvoiceDetailRowChangeEvent : System.EventArgs {

            private UnInvoiceDetailRow eventRow;
            private System.Data.DataRowAction eventAction;

            public UnInvoiceDetailRowChangeEvent(UnInvoiceDetailRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public UnInvoiceDetailRow Row {
                get {
                    return this.eventRow;
                }
            }

            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        public delegate void UnInvoiceDetailRowChangeEventHandler(object sender, UnInvoiceDetailRowChangeEvent e);
        
        public delegate void UnInvoiceHeaderRowChangeEventHandler(object sender, UnInvoiceHeaderRowChangeEvent e);
    }
}
#pragma warning restore 1591
