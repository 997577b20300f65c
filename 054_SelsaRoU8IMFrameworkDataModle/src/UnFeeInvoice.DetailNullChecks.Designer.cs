namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class UnFeeInvoice : IMDataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UnFeeInvoiceDetailRow : IMDataRow {
        
            /// <summary>
            ///Represents method that sets the cinvcode column value to null.
            ///</summary>
            public void SetcinvcodeNull() {
                this[this.tableUnFeeInvoiceDetail.cinvcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvname column value is null.
            ///</summary>
            public bool IscinvnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvnameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cinvname column value to null.
            ///</summary>
            public void SetcinvnameNull() {
                this[this.tableUnFeeInvoiceDetail.cinvnameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cenglishname column value is null.
            ///</summary>
            public bool IscenglishnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cenglishnameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cenglishname column value to null.
            ///</summary>
            public void SetcenglishnameNull() {
                this[this.tableUnFeeInvoiceDetail.cenglishnameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvaddcode column value is null.
            ///</summary>
            public bool IscinvaddcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvaddcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cinvaddcode column value to null.
            ///</summary>
            public void SetcinvaddcodeNull() {
                this[this.tableUnFeeInvoiceDetail.cinvaddcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvstd column value is null.
            ///</summary>
            public bool IscinvstdNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvstdColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cinvstd column value to null.
            ///</summary>
            public void SetcinvstdNull() {
                this[this.tableUnFeeInvoiceDetail.cinvstdColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ccomunitcode column value is null.
            ///</summary>
            public bool IsccomunitcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ccomunitcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ccomunitcode column value to null.
            ///</summary>
            public void SetccomunitcodeNull() {
                this[this.tableUnFeeInvoiceDetail.ccomunitcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ccomunitname column value is null.
            ///</summary>
            public bool IsccomunitnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ccomunitnameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ccomunitname column value to null.
            ///</summary>
            public void SetccomunitnameNull() {
                this[this.tableUnFeeInvoiceDetail.ccomunitnameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cpucomunitcode column value is null.
            ///</summary>
            public bool IscpucomunitcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cpucomunitcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cpucomunitcode column value to null.
            ///</summary>
            public void SetcpucomunitcodeNull() {
                this[this.tableUnFeeInvoiceDetail.cpucomunitcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cpucomunitname column value is null.
            ///</summary>
            public bool IscpucomunitnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cpucomunitnameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cpucomunitname column value to null.
            ///</summary>
            public void SetcpucomunitnameNull() {
                this[this.tableUnFeeInvoiceDetail.cpucomunitnameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fchangrate column value is null.
            ///</summary>
            public bool IsfchangrateNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fchangrateColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fchangrate column value to null.
            ///</summary>
            public void SetfchangrateNull() {
                this[this.tableUnFeeInvoiceDetail.fchangrateColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fquantity column value is null.
            ///</summary>
            public bool IsfquantityNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fquantityColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fquantity column value to null.
            ///</summary>
            public void SetfquantityNull() {
                this[this.tableUnFeeInvoiceDetail.fquantityColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fnum column value is null.
            ///</summary>
            public bool IsfnumNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fnumColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fnum column value to null.
            ///</summary>
            public void SetfnumNull() {
                this[this.tableUnFeeInvoiceDetail.fnumColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the finqty column value is null.
            ///</summary>
            public bool IsfinqtyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.finqtyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the finqty column value to null.
            ///</summary>
            public void SetfinqtyNull() {
                this[this.tableUnFeeInvoiceDetail.finqtyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the finnum column value is null.
            ///</summary>
            public bool IsfinnumNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.finnumColumn);
            }
        
            /// <summary>
            ///Represents method that sets the finnum column value to null.
            ///</summary>
            public void SetfinnumNull() {
                this[this.tableUnFeeInvoiceDetail.finnumColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fprice column value is null.
            ///</summary>
            public bool IsfpriceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fpriceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fprice column value to null.
            ///</summary>
            public void SetfpriceNull() {
                this[this.tableUnFeeInvoiceDetail.fpriceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fmoney column value is null.
            ///</summary>
            public bool IsfmoneyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fmoneyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fmoney column value to null.
            ///</summary>
            public void SetfmoneyNull() {
                this[this.tableUnFeeInvoiceDetail.fmoneyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fnatprice column value is null.
            ///</summary>
            public bool IsfnatpriceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fnatpriceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fnatprice column value to null.
            ///</summary>
            public void SetfnatpriceNull() {
                this[this.tableUnFeeInvoiceDetail.fnatpriceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fnatmoney column value is null.
            ///</summary>
            public bool IsfnatmoneyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fnatmoneyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fnatmoney column value to null.
            ///</summary>
            public void SetfnatmoneyNull() {
                this[this.tableUnFeeInvoiceDetail.fnatmoneyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ftaxprice column value is null.
            ///</summary>
            public bool IsftaxpriceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ftaxpriceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ftaxprice column value to null.
            ///</summary>
            public void SetftaxpriceNull() {
                this[this.tableUnFeeInvoiceDetail.ftaxpriceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ftaxmoney column value is null.
            ///</summary>
            public bool IsftaxmoneyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ftaxmoneyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ftaxmoney column value to null.
            ///</summary>
            public void SetftaxmoneyNull() {
                this[this.tableUnFeeInvoiceDetail.ftaxmoneyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fnattaxprice column value is null.
            ///</summary>
            public bool IsfnattaxpriceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fnattaxpriceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fnattaxprice column value to null.
            ///</summary>
            public void SetfnattaxpriceNull() {
                this[this.tableUnFeeInvoiceDetail.fnattaxpriceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fnattaxmoney column value is null.
            ///</summary>
            public bool IsfnattaxmoneyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fnattaxmoneyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fnattaxmoney column value to null.
            ///</summary>
            public void SetfnattaxmoneyNull() {
                this[this.tableUnFeeInvoiceDetail.fnattaxmoneyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ftax column value is null.
            ///</summary>
            public bool IsftaxNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ftaxColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ftax column value to null.
            ///</summary>
            public void SetftaxNull() {
                this[this.tableUnFeeInvoiceDetail.ftaxColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fnattax column value is null.
            ///</summary>
            public bool IsfnattaxNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fnattaxColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fnattax column value to null.
            ///</summary>
            public void SetfnattaxNull() {
                this[this.tableUnFeeInvoiceDetail.fnattaxColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the dcalcdate column value is null.
            ///</summary>
            public bool IsdcalcdateNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.dcalcdateColumn);
            }
        
            /// <summary>
            ///Represents method that sets the dcalcdate column value to null.
            ///</summary>
            public void SetdcalcdateNull() {
                this[this.tableUnFeeInvoiceDetail.dcalcdateColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the citem_class column value is null.
            ///</summary>
            public bool Iscitem_classNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.citem_classColumn);
            }
        
            /// <summary>
            ///Represents method that sets the citem_class column value to null.
            ///</summary>
            public void Setcitem_classNull() {
                this[this.tableUnFeeInvoiceDetail.citem_classColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the citem_cname column value is null.
            ///</summary>
            public bool Iscitem_cnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.citem_cnameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the citem_cname column value to null.
            ///</summary>
            public void Setcitem_cnameNull() {
                this[this.tableUnFeeInvoiceDetail.citem_cnameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the citemcode column value is null.
            ///</summary>
            public bool IscitemcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.citemcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the citemcode column value to null.
            ///</summary>
            public void SetcitemcodeNull() {
                this[this.tableUnFeeInvoiceDetail.citemcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the citemname column value is null.
            ///</summary>
            public bool IscitemnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.citemnameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the citemname column value to null.
            ///</summary>
            public void SetcitemnameNull() {
                this[this.tableUnFeeInvoiceDetail.citemnameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the foverflowrange column value is null.
            ///</summary>
            public bool IsfoverflowrangeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.foverflowrangeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the foverflowrange column value to null.
            ///</summary>
            public void SetfoverflowrangeNull() {
                this[this.tableUnFeeInvoiceDetail.foverflowrangeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cveninvcode column value is null.
            ///</summary>
            public bool IscveninvcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cveninvcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cveninvcode column value to null.
            ///</summary>
            public void SetcveninvcodeNull() {
                this[this.tableUnFeeInvoiceDetail.cveninvcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cveninvname column value is null.
            ///</summary>
            public bool IscveninvnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cveninvnameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cveninvname column value to null.
            ///</summary>
            public void SetcveninvnameNull() {
                this[this.tableUnFeeInvoiceDetail.cveninvnameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cnlostcode column value is null.
            ///</summary>
            public bool IscnlostcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cnlostcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cnlostcode column value to null.
            ///</summary>
            public void SetcnlostcodeNull() {
                this[this.tableUnFeeInvoiceDetail.cnlostcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ilostquan column value is null.
            ///</summary>
            public bool IsilostquanNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ilostquanColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ilostquan column value to null.
            ///</summary>
            public void SetilostquanNull() {
                this[this.tableUnFeeInvoiceDetail.ilostquanColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the mnlosttax column value is null.
            ///</summary>
            public bool IsmnlosttaxNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.mnlosttaxColumn);
            }
        
            /// <summary>
            ///Represents method that sets the mnlosttax column value to null.
            ///</summary>
            public void SetmnlosttaxNull() {
                this[this.tableUnFeeInvoiceDetail.mnlosttaxColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the inlostquan column value is null.
            ///</summary>
            public bool IsinlostquanNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.inlostquanColumn);
            }
        
            /// <summary>
            ///Represents method that sets the inlostquan column value to null.
            ///</summary>
            public void SetinlostquanNull() {
                this[this.tableUnFeeInvoiceDetail.inlostquanColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the inlostMoney column value is null.
            ///</summary>
            public bool IsinlostMoneyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.inlostMoneyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the inlostMoney column value to null.
            ///</summary>
            public void SetinlostMoneyNull() {
                this[this.tableUnFeeInvoiceDetail.inlostMoneyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the objectid_source column value is null.
            ///</summary>
            public bool Isobjectid_sourceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.objectid_sourceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the objectid_source column value to null.
            ///</summary>
            public void Setobjectid_sourceNull() {
                this[this.tableUnFeeInvoiceDetail.objectid_sourceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the autoid_source column value is null.
            ///</summary>
            public bool Isautoid_sourceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.autoid_sourceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the autoid_source column value to null.
            ///</summary>
            public void Setautoid_sourceNull() {
                this[this.tableUnFeeInvoiceDetail.autoid_sourceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ufts_source column value is null.
            ///</summary>
            public bool Isufts_sourceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ufts_sourceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ufts_source column value to null.
            ///</summary>
            public void Setufts_sourceNull() {
                this[this.tableUnFeeInvoiceDetail.ufts_sourceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the irowno_source column value is null.
            ///</summary>
            public bool Isirowno_sourceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.irowno_sourceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the irowno_source column value to null.
            ///</summary>
            public void Setirowno_sourceNull() {
                this[this.tableUnFeeInvoiceDetail.irowno_sourceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree1 column value is null.
            ///</summary>
            public bool Iscfree1Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree1Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree1 column value to null.
            ///</summary>
            public void Setcfree1Null() {
                this[this.tableUnFeeInvoiceDetail.cfree1Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree2 column value is null.
            ///</summary>
            public bool Iscfree2Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree2Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree2 column value to null.
            ///</summary>
            public void Setcfree2Null() {
                this[this.tableUnFeeInvoiceDetail.cfree2Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree3 column value is null.
            ///</summary>
            public bool Iscfree3Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree3Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree3 column value to null.
            ///</summary>
            public void Setcfree3Null() {
                this[this.tableUnFeeInvoiceDetail.cfree3Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree4 column value is null.
            ///</summary>
            public bool Iscfree4Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree4Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree4 column value to null.
            ///</summary>
            public void Setcfree4Null() {
                this[this.tableUnFeeInvoiceDetail.cfree4Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree5 column value is null.
            ///</summary>
            public bool Iscfree5Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree5Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree5 column value to null.
            ///</summary>
            public void Setcfree5Null() {
                this[this.tableUnFeeInvoiceDetail.cfree5Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree6 column value is null.
            ///</summary>
            public bool Iscfree6Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree6Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree6 column value to null.
            ///</summary>
            public void Setcfree6Null() {
                this[this.tableUnFeeInvoiceDetail.cfree6Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree7 column value is null.
            ///</summary>
            public bool Iscfree7Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree7Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree7 column value to null.
            ///</summary>
            public void Setcfree7Null() {
                this[this.tableUnFeeInvoiceDetail.cfree7Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree8 column value is null.
            ///</summary>
            public bool Iscfree8Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree8Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree8 column value to null.
            ///</summary>
            public void Setcfree8Null() {
                this[this.tableUnFeeInvoiceDetail.cfree8Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree9 column value is null.
            ///</summary>
            public bool Iscfree9Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree9Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree9 column value to null.
            ///</summary>
            public void Setcfree9Null() {
                this[this.tableUnFeeInvoiceDetail.cfree9Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cfree10 column value is null.
            ///</summary>
            public bool Iscfree10Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cfree10Column);
            }
        
            /// <summary>
            ///Represents method that sets the cfree10 column value to null.
            ///</summary>
            public void Setcfree10Null() {
                this[this.tableUnFeeInvoiceDetail.cfree10Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine22 column value is null.
            ///</summary>
            public bool Iscdefine22Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine22Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine22 column value to null.
            ///</summary>
            public void Setcdefine22Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine22Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine23 column value is null.
            ///</summary>
            public bool Iscdefine23Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine23Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine23 column value to null.
            ///</summary>
            public void Setcdefine23Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine23Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine24 column value is null.
            ///</summary>
            public bool Iscdefine24Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine24Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine24 column value to null.
            ///</summary>
            public void Setcdefine24Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine24Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine25 column value is null.
            ///</summary>
            public bool Iscdefine25Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine25Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine25 column value to null.
            ///</summary>
            public void Setcdefine25Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine25Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine26 column value is null.
            ///</summary>
            public bool Iscdefine26Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine26Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine26 column value to null.
            ///</summary>
            public void Setcdefine26Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine26Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine27 column value is null.
            ///</summary>
            public bool Iscdefine27Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine27Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine27 column value to null.
            ///</summary>
            public void Setcdefine27Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine27Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine28 column value is null.
            ///</summary>
            public bool Iscdefine28Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine28Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine28 column value to null.
            ///</summary>
            public void Setcdefine28Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine28Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine29 column value is null.
            ///</summary>
            public bool Iscdefine29Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine29Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine29 column value to null.
            ///</summary>
            public void Setcdefine29Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine29Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine30 column value is null.
            ///</summary>
            public bool Iscdefine30Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine30Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine30 column value to null.
            ///</summary>
            public void Setcdefine30Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine30Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine31 column value is null.
            ///</summary>
            public bool Iscdefine31Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine31Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine31 column value to null.
            ///</summary>
            public void Setcdefine31Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine31Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine32 column value is null.
            ///</summary>
            public bool Iscdefine32Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine32Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine32 column value to null.
            ///</summary>
            public void Setcdefine32Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine32Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine33 column value is null.
            ///</summary>
            public bool Iscdefine33Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine33Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine33 column value to null.
            ///</summary>
            public void Setcdefine33Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine33Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine34 column value is null.
            ///</summary>
            public bool Iscdefine34Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine34Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine34 column value to null.
            ///</summary>
            public void Setcdefine34Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine34Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine35 column value is null.
            ///</summary>
            public bool Iscdefine35Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine35Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine35 column value to null.
            ///</summary>
            public void Setcdefine35Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine35Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine36 column value is null.
            ///</summary>
            public bool Iscdefine36Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine36Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine36 column value to null.
            ///</summary>
            public void Setcdefine36Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine36Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cdefine37 column value is null.
            ///</summary>
            public bool Iscdefine37Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cdefine37Column);
            }
        
            /// <summary>
            ///Represents method that sets the cdefine37 column value to null.
            ///</summary>
            public void Setcdefine37Null() {
                this[this.tableUnFeeInvoiceDetail.cdefine37Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine1 column value is null.
            ///</summary>
            public bool Iscinvdefine1Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine1Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine1 column value to null.
            ///</summary>
            public void Setcinvdefine1Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine1Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine2 column value is null.
            ///</summary>
            public bool Iscinvdefine2Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine2Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine2 column value to null.
            ///</summary>
            public void Setcinvdefine2Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine2Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine3 column value is null.
            ///</summary>
            public bool Iscinvdefine3Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine3Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine3 column value to null.
            ///</summary>
            public void Setcinvdefine3Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine3Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine4 column value is null.
            ///</summary>
            public bool Iscinvdefine4Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine4Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine4 column value to null.
            ///</summary>
            public void Setcinvdefine4Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine4Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine5 column value is null.
            ///</summary>
            public bool Iscinvdefine5Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine5Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine5 column value to null.
            ///</summary>
            public void Setcinvdefine5Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine5Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine6 column value is null.
            ///</summary>
            public bool Iscinvdefine6Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine6Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine6 column value to null.
            ///</summary>
            public void Setcinvdefine6Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine6Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine7 column value is null.
            ///</summary>
            public bool Iscinvdefine7Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine7Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine7 column value to null.
            ///</summary>
            public void Setcinvdefine7Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine7Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine8 column value is null.
            ///</summary>
            public bool Iscinvdefine8Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine8Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine8 column value to null.
            ///</summary>
            public void Setcinvdefine8Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine8Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine9 column value is null.
            ///</summary>
            public bool Iscinvdefine9Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine9Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine9 column value to null.
            ///</summary>
            public void Setcinvdefine9Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine9Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine10 column value is null.
            ///</summary>
            public bool Iscinvdefine10Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine10Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine10 column value to null.
            ///</summary>
            public void Setcinvdefine10Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine10Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine11 column value is null.
            ///</summary>
            public bool Iscinvdefine11Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine11Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine11 column value to null.
            ///</summary>
            public void Setcinvdefine11Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine11Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine12 column value is null.
            ///</summary>
            public bool Iscinvdefine12Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine12Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine12 column value to null.
            ///</summary>
            public void Setcinvdefine12Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine12Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine13 column value is null.
            ///</summary>
            public bool Iscinvdefine13Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine13Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine13 column value to null.
            ///</summary>
            public void Setcinvdefine13Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine13Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine14 column value is null.
            ///</summary>
            public bool Iscinvdefine14Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine14Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine14 column value to null.
            ///</summary>
            public void Setcinvdefine14Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine14Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine15 column value is null.
            ///</summary>
            public bool Iscinvdefine15Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine15Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine15 column value to null.
            ///</summary>
            public void Setcinvdefine15Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine15Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cinvdefine16 column value is null.
            ///</summary>
            public bool Iscinvdefine16Null() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cinvdefine16Column);
            }
        
            /// <summary>
            ///Represents method that sets the cinvdefine16 column value to null.
            ///</summary>
            public void Setcinvdefine16Null() {
                this[this.tableUnFeeInvoiceDetail.cinvdefine16Column] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the igrouptype column value is null.
            ///</summary>
            public bool IsigrouptypeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.igrouptypeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the igrouptype column value to null.
            ///</summary>
            public void SetigrouptypeNull() {
                this[this.tableUnFeeInvoiceDetail.igrouptypeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cordercode column value is null.
            ///</summary>
            public bool IscordercodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cordercodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cordercode column value to null.
            ///</summary>
            public void SetcordercodeNull() {
                this[this.tableUnFeeInvoiceDetail.cordercodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the iorderrowno column value is null.
            ///</summary>
            public bool IsiorderrownoNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.iorderrownoColumn);
            }
        
            /// <summary>
            ///Represents method that sets the iorderrowno column value to null.
            ///</summary>
            public void SetiorderrownoNull() {
                this[this.tableUnFeeInvoiceDetail.iorderrownoColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the iorderautoid column value is null.
            ///</summary>
            public bool IsiorderautoidNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.iorderautoidColumn);
            }
        
            /// <summary>
            ///Represents method that sets the iorderautoid column value to null.
            ///</summary>
            public void SetiorderautoidNull() {
                this[this.tableUnFeeInvoiceDetail.iorderautoidColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the sotypeid column value is null.
            ///</summary>
            public bool IssotypeidNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.sotypeidColumn);
            }
        
            /// <summary>
            ///Represents method that sets the sotypeid column value to null.
            ///</summary>
            public void SetsotypeidNull() {
                this[this.tableUnFeeInvoiceDetail.sotypeidColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the csocode column value is null.
            ///</summary>
            public bool IscsocodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.csocodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the csocode column value to null.
            ///</summary>
            public void SetcsocodeNull() {
                this[this.tableUnFeeInvoiceDetail.csocodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the isorowno column value is null.
            ///</summary>
            public bool IsisorownoNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.isorownoColumn);
            }
        
            /// <summary>
            ///Represents method that sets the isorowno column value to null.
            ///</summary>
            public void SetisorownoNull() {
                this[this.tableUnFeeInvoiceDetail.isorownoColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the sodid column value is null.
            ///</summary>
            public bool IssodidNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.sodidColumn);
            }
        
            /// <summary>
            ///Represents method that sets the sodid column value to null.
            ///</summary>
            public void SetsodidNull() {
                this[this.tableUnFeeInvoiceDetail.sodidColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fpaymoney column value is null.
            ///</summary>
            public bool IsfpaymoneyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fpaymoneyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fpaymoney column value to null.
            ///</summary>
            public void SetfpaymoneyNull() {
                this[this.tableUnFeeInvoiceDetail.fpaymoneyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the fnatpaymoney column value is null.
            ///</summary>
            public bool IsfnatpaymoneyNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.fnatpaymoneyColumn);
            }
        
            /// <summary>
            ///Represents method that sets the fnatpaymoney column value to null.
            ///</summary>
            public void SetfnatpaymoneyNull() {
                this[this.tableUnFeeInvoiceDetail.fnatpaymoneyColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the ccredence column value is null.
            ///</summary>
            public bool IsccredenceNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.ccredenceColumn);
            }
        
            /// <summary>
            ///Represents method that sets the ccredence column value to null.
            ///</summary>
            public void SetccredenceNull() {
                this[this.tableUnFeeInvoiceDetail.ccredenceColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cciqcode column value is null.
            ///</summary>
            public bool IscciqcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cciqcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cciqcode column value to null.
            ///</summary>
            public void SetcciqcodeNull() {
                this[this.tableUnFeeInvoiceDetail.cciqcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cexpcode column value is null.
            ///</summary>
            public bool IscexpcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cexpcodeColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cexpcode column value to null.
            ///</summary>
            public void SetcexpcodeNull() {
                this[this.tableUnFeeInvoiceDetail.cexpcodeColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the itaxrate column value is null.
            ///</summary>
            public bool IsitaxrateNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.itaxrateColumn);
            }
        
            /// <summary>
            ///Represents method that sets the itaxrate column value to null.
            ///</summary>
            public void SetitaxrateNull() {
                this[this.tableUnFeeInvoiceDetail.itaxrateColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cExpName column value is null.
            ///</summary>
            public bool IscExpNameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cExpNameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cExpName column value to null.
            ///</summary>
            public void SetcExpNameNull() {
                this[this.tableUnFeeInvoiceDetail.cExpNameColumn] = global::System.Convert.DBNull;
            }
        
            /// <summary>
            ///Represents method that checks if the cExpEnName column value is null.
            ///</summary>
            public bool IscExpEnNameNull() {
                return this.IsNull(this.tableUnFeeInvoiceDetail.cExpEnNameColumn);
            }
        
            /// <summary>
            ///Represents method that sets the cExpEnName column value to null.
            ///</summary>
            public void SetcExpEnNameNull() {
                this[this.tableUnFeeInvoiceDetail.cExpEnNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class UnFeeInvoiceDetailRowChangeEvent : global::System.EventArgs {
            
            private UnFeeInvoiceDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public UnFeeInvoiceDetailRowChangeEvent(UnFeeInvoiceDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public UnFeeInvoiceDetailRow Row {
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

        public delegate void UnFeeInvoiceDetailRowChangeEventHandler(object sender, UnFeeInvoiceDetailRowChangeEvent e);

        public delegate void UnFeeInvoiceHeaderRowChangeEventHandler(object sender, UnFeeInvoiceHeaderRowChangeEvent e);
    }
}
