namespace SelsaRo.U8.IM.Framework.DataModle
{
    using System;

    public partial class Order : IMDataSet
    {
        public partial class OrderDetailsRow : IMDataRow
        {
            public string citem_name
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.citem_nameColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.citem_nameColumn] = value;
                }
            }

            public string citemcode
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.citemcodeColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.citemcodeColumn] = value;
                }
            }

            public string cItemName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.cItemNameColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.cItemNameColumn] = value;
                }
            }

            public string objectid_source
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.objectid_sourceColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.objectid_sourceColumn] = value;
                }
            }

            public string objectname_source
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.objectname_sourceColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.objectname_sourceColumn] = value;
                }
            }

            public int autoid_source
            {
                get
                {
                    try
                    {
                        return (int) this[this.tableOrderDetails.autoid_sourceColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.autoid_sourceColumn] = value;
                }
            }

            public int irowno_source
            {
                get
                {
                    try
                    {
                        return (int) this[this.tableOrderDetails.irowno_sourceColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.irowno_sourceColumn] = value;
                }
            }

            public string ccode_source
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.ccode_sourceColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.ccode_sourceColumn] = value;
                }
            }

            public string ufts_source
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.ufts_sourceColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.ufts_sourceColumn] = value;
                }
            }

            public int sotypeid
            {
                get
                {
                    try
                    {
                        return (int) this[this.tableOrderDetails.sotypeidColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.sotypeidColumn] = value;
                }
            }

            public string sotype
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.sotypeColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.sotypeColumn] = value;
                }
            }

            public string csocode
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.csocodeColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.csocodeColumn] = value;
                }
            }

            public int isorowno
            {
                get
                {
                    try
                    {
                        return (int) this[this.tableOrderDetails.isorownoColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.isorownoColumn] = value;
                }
            }

            public int sodid
            {
                get
                {
                    try
                    {
                        return (int) this[this.tableOrderDetails.sodidColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.sodidColumn] = value;
                }
            }

            public string clinecloser
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableOrderDetails.clinecloserColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.clinecloserColumn] = value;
                }
            }

            public DateTime dlineclosedate
            {
                get
                {
                    try
                    {
                        return (DateTime) this[this.tableOrderDetails.dlineclosedateColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.dlineclosedateColumn] = value;
                }
            }

            public decimal funinvmoney
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.funinvmoneyColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.funinvmoneyColumn] = value;
                }
            }

            public decimal fnatuninvmoney
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.fnatuninvmoneyColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.fnatuninvmoneyColumn] = value;
                }
            }

            public decimal fcreditmoney_remain
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.fcreditmoney_remainColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.fcreditmoney_remainColumn] = value;
                }
            }

            public decimal fnatcreditmoney_remain
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.fnatcreditmoney_remainColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.fnatcreditmoney_remainColumn] = value;
                }
            }

            public decimal finvoiceqty_remain
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.finvoiceqty_remainColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.finvoiceqty_remainColumn] = value;
                }
            }

            public decimal finvoicenum_remain
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.finvoicenum_remainColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.finvoicenum_remainColumn] = value;
                }
            }

            public decimal finvmoney_remain
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.finvmoney_remainColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.finvmoney_remainColumn] = value;
                }
            }

            public decimal fnatinvmoney_remain
            {
                get
                {
                    try
                    {
                        return (decimal) this[this.tableOrderDetails.fnatinvmoney_remainColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tableOrderDetails.fnatinvmoney_remainColumn] = value;
                }
            }

            public bool IsirownoNull()
            {
                return this.IsNull(this.tableOrderDetails.irownoColumn);
            }

            public void SetirownoNull()
            {
                this[this.tableOrderDetails.irownoColumn] = Convert.DBNull;
            }

            public bool IsguidsNull()
            {
                return this.IsNull(this.tableOrderDetails.guidsColumn);
            }

            public void SetguidsNull()
            {
                this[this.tableOrderDetails.guidsColumn] = Convert.DBNull;
            }

            public bool IsautoidNull()
            {
                return this.IsNull(this.tableOrderDetails.autoidColumn);
            }

            public void SetautoidNull()
            {
                this[this.tableOrderDetails.autoidColumn] = Convert.DBNull;
            }

            public bool IsidNull()
            {
                return this.IsNull(this.tableOrderDetails.idColumn);
            }

            public void SetidNull()
            {
                this[this.tableOrderDetails.idColumn] = Convert.DBNull;
            }

            public bool IscinvcodeNull()
            {
                return this.IsNull(this.tableOrderDetails.cinvcodeColumn);
            }

            public void SetcinvcodeNull()
            {
                this[this.tableOrderDetails.cinvcodeColumn] = Convert.DBNull;
            }

            public bool IscinvnameNull()
            {
                return this.IsNull(this.tableOrderDetails.cinvnameColumn);
            }

            public void SetcinvnameNull()
            {
                this[this.tableOrderDetails.cinvnameColumn] = Convert.DBNull;
            }

            public bool IscEnglishNameNull()
            {
                return this.IsNull(this.tableOrderDetails.cEnglishNameColumn);
            }

            public void SetcEnglishNameNull()
            {
                this[this.tableOrderDetails.cEnglishNameColumn] = Convert.DBNull;
            }

            public bool IsiidNull()
            {
                return this.IsNull(this.tableOrderDetails.iidColumn);
            }

            public void SetiidNull()
            {
                this[this.tableOrderDetails.iidColumn] = Convert.DBNull;
            }

            public bool IscinvstdNull()
            {
                return this.IsNull(this.tableOrderDetails.cinvstdColumn);
            }

            public void SetcinvstdNull()
            {
                this[this.tableOrderDetails.cinvstdColumn] = Convert.DBNull;
            }

            public bool IscinvaddcodeNull()
            {
                return this.IsNull(this.tableOrderDetails.cinvaddcodeColumn);
            }

            public void SetcinvaddcodeNull()
            {
                this[this.tableOrderDetails.cinvaddcodeColumn] = Convert.DBNull;
            }

            public bool IsccomunitcodeNull()
            {
                return this.IsNull(this.tableOrderDetails.ccomunitcodeColumn);
            }

            public void SetccomunitcodeNull()
            {
                this[this.tableOrderDetails.ccomunitcodeColumn] = Convert.DBNull;
            }

            public bool IsccomunitnameNull()
            {
                return this.IsNull(this.tableOrderDetails.ccomunitnameColumn);
            }

            public void SetccomunitnameNull()
            {
                this[this.tableOrderDetails.ccomunitnameColumn] = Convert.DBNull;
            }

            public bool IscpucomunitcodeNull()
            {
                return this.IsNull(this.tableOrderDetails.cpucomunitcodeColumn);
            }

            public void SetcpucomunitcodeNull()
            {
                this[this.tableOrderDetails.cpucomunitcodeColumn] = Convert.DBNull;
            }

            public bool IscpucomunitnameNull()
            {
                return this.IsNull(this.tableOrderDetails.cpucomunitnameColumn);
            }

            public void SetcpucomunitnameNull()
            {
                this[this.tableOrderDetails.cpucomunitnameColumn] = Convert.DBNull;
            }

            public bool Iscinvdefine1Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine1Column);
            }

            public void Setcinvdefine1Null()
            {
                this[this.tableOrderDetails.cinvdefine1Column] = Convert.DBNull;
            }

            public bool Iscinvdefine2Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine2Column);
            }

            public void Setcinvdefine2Null()
            {
                this[this.tableOrderDetails.cinvdefine2Column] = Convert.DBNull;
            }

            public bool Iscinvdefine3Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine3Column);
            }

            public void Setcinvdefine3Null()
            {
                this[this.tableOrderDetails.cinvdefine3Column] = Convert.DBNull;
            }

            public bool Iscinvdefine4Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine4Column);
            }

            public void Setcinvdefine4Null()
            {
                this[this.tableOrderDetails.cinvdefine4Column] = Convert.DBNull;
            }

            public bool Iscinvdefine5Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine5Column);
            }

            public void Setcinvdefine5Null()
            {
                this[this.tableOrderDetails.cinvdefine5Column] = Convert.DBNull;
            }

            public bool Iscinvdefine6Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine6Column);
            }

            public void Setcinvdefine6Null()
            {
                this[this.tableOrderDetails.cinvdefine6Column] = Convert.DBNull;
            }

            public bool Iscinvdefine7Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine7Column);
            }

            public void Setcinvdefine7Null()
            {
                this[this.tableOrderDetails.cinvdefine7Column] = Convert.DBNull;
            }

            public bool Iscinvdefine8Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine8Column);
            }

            public void Setcinvdefine8Null()
            {
                this[this.tableOrderDetails.cinvdefine8Column] = Convert.DBNull;
            }

            public bool Iscinvdefine9Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine9Column);
            }

            public void Setcinvdefine9Null()
            {
                this[this.tableOrderDetails.cinvdefine9Column] = Convert.DBNull;
            }

            public bool Iscinvdefine10Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine10Column);
            }

            public void Setcinvdefine10Null()
            {
                this[this.tableOrderDetails.cinvdefine10Column] = Convert.DBNull;
            }

            public bool Iscinvdefine11Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine11Column);
            }

            public void Setcinvdefine11Null()
            {
                this[this.tableOrderDetails.cinvdefine11Column] = Convert.DBNull;
            }

            public bool Iscinvdefine12Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine12Column);
            }

            public void Setcinvdefine12Null()
            {
                this[this.tableOrderDetails.cinvdefine12Column] = Convert.DBNull;
            }

            public bool Iscinvdefine13Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine13Column);
            }

            public void Setcinvdefine13Null()
            {
                this[this.tableOrderDetails.cinvdefine13Column] = Convert.DBNull;
            }

            public bool Iscinvdefine14Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine14Column);
            }

            public void Setcinvdefine14Null()
            {
                this[this.tableOrderDetails.cinvdefine14Column] = Convert.DBNull;
            }

            public bool Iscinvdefine15Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine15Column);
            }

            public void Setcinvdefine15Null()
            {
                this[this.tableOrderDetails.cinvdefine15Column] = Convert.DBNull;
            }

            public bool Iscinvdefine16Null()
            {
                return this.IsNull(this.tableOrderDetails.cinvdefine16Column);
            }

            public void Setcinvdefine16Null()
            {
                this[this.tableOrderDetails.cinvdefine16Column] = Convert.DBNull;
            }

            public bool IsigrouptypeNull()
            {
                return this.IsNull(this.tableOrderDetails.igrouptypeColumn);
            }

            public void SetigrouptypeNull()
            {
                this[this.tableOrderDetails.igrouptypeColumn] = Convert.DBNull;
            }

            public bool IscgroupcodeNull()
            {
                return this.IsNull(this.tableOrderDetails.cgroupcodeColumn);
            }

            public void SetcgroupcodeNull()
            {
                this[this.tableOrderDetails.cgroupcodeColumn] = Convert.DBNull;
            }

            public bool IsfchangrateNull()
            {
                return this.IsNull(this.tableOrderDetails.fchangrateColumn);
            }

            public void SetfchangrateNull()
            {
                this[this.tableOrderDetails.fchangrateColumn] = Convert.DBNull;
            }

            public bool IsfquantityNull()
            {
                return this.IsNull(this.tableOrderDetails.fquantityColumn);
            }

            public void SetfquantityNull()
            {
                this[this.tableOrderDetails.fquantityColumn] = Convert.DBNull;
            }

            public bool IsfinvoiceqtyNull()
            {
                return this.IsNull(this.tableOrderDetails.finvoiceqtyColumn);
            }

            public void SetfinvoiceqtyNull()
            {
                this[this.tableOrderDetails.finvoiceqtyColumn] = Convert.DBNull;
            }

            public bool IsfinvoicenumNull()
            {
                return this.IsNull(this.tableOrderDetails.finvoicenumColumn);
            }

            public void SetfinvoicenumNull()
            {
                this[this.tableOrderDetails.finvoicenumColumn] = Convert.DBNull;
            }

            public bool IsfuninvoiceqtyNull()
            {
                return this.IsNull(this.tableOrderDetails.funinvoiceqtyColumn);
            }

            public void SetfuninvoiceqtyNull()
            {
                this[this.tableOrderDetails.funinvoiceqtyColumn] = Convert.DBNull;
            }

            public bool IsfuninvoicenumNull()
            {
                return this.IsNull(this.tableOrderDetails.funinvoicenumColumn);
            }

            public void SetfuninvoicenumNull()
            {
                this[this.tableOrderDetails.funinvoicenumColumn] = Convert.DBNull;
            }

            public bool IsfarrqtyNull()
            {
                return this.IsNull(this.tableOrderDetails.farrqtyColumn);
            }

            public void SetfarrqtyNull()
            {
                this[this.tableOrderDetails.farrqtyColumn] = Convert.DBNull;
            }

            public bool IsfarrnumNull()
            {
                return this.IsNull(this.tableOrderDetails.farrnumColumn);
            }

            public void SetfarrnumNull()
            {
                this[this.tableOrderDetails.farrnumColumn] = Convert.DBNull;
            }

            public bool IsfunarrqtyNull()
            {
                return this.IsNull(this.tableOrderDetails.funarrqtyColumn);
            }

            public void SetfunarrqtyNull()
            {
                this[this.tableOrderDetails.funarrqtyColumn] = Convert.DBNull;
            }

            public bool IsfunarrnumNull()
            {
                return this.IsNull(this.tableOrderDetails.funarrnumColumn);
            }

            public void SetfunarrnumNull()
            {
                this[this.tableOrderDetails.funarrnumColumn] = Convert.DBNull;
            }

            public bool IsfinqtyNull()
            {
                return this.IsNull(this.tableOrderDetails.finqtyColumn);
            }

            public void SetfinqtyNull()
            {
                this[this.tableOrderDetails.finqtyColumn] = Convert.DBNull;
            }

            public bool IsfinnumNull()
            {
                return this.IsNull(this.tableOrderDetails.finnumColumn);
            }

            public void SetfinnumNull()
            {
                this[this.tableOrderDetails.finnumColumn] = Convert.DBNull;
            }

            public bool IsfuninqtyNull()
            {
                return this.IsNull(this.tableOrderDetails.funinqtyColumn);
            }

            public void SetfuninqtyNull()
            {
                this[this.tableOrderDetails.funinqtyColumn] = Convert.DBNull;
            }

            public bool IsfuninnumNull()
            {
                return this.IsNull(this.tableOrderDetails.funinnumColumn);
            }

            public void SetfuninnumNull()
            {
                this[this.tableOrderDetails.funinnumColumn] = Convert.DBNull;
            }

            public bool IsfcreditmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fcreditmoneyColumn);
            }

            public void SetfcreditmoneyNull()
            {
                this[this.tableOrderDetails.fcreditmoneyColumn] = Convert.DBNull;
            }

            public bool IsfnatcreditmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fnatcreditmoneyColumn);
            }

            public void SetfnatcreditmoneyNull()
            {
                this[this.tableOrderDetails.fnatcreditmoneyColumn] = Convert.DBNull;
            }

            public bool IsfoverflowrangeNull()
            {
                return this.IsNull(this.tableOrderDetails.foverflowrangeColumn);
            }

            public void SetfoverflowrangeNull()
            {
                this[this.tableOrderDetails.foverflowrangeColumn] = Convert.DBNull;
            }

            public bool IsfnumNull()
            {
                return this.IsNull(this.tableOrderDetails.fnumColumn);
            }

            public void SetfnumNull()
            {
                this[this.tableOrderDetails.fnumColumn] = Convert.DBNull;
            }

            public bool IsfpriceNull()
            {
                return this.IsNull(this.tableOrderDetails.fpriceColumn);
            }

            public void SetfpriceNull()
            {
                this[this.tableOrderDetails.fpriceColumn] = Convert.DBNull;
            }

            public bool IsfmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fmoneyColumn);
            }

            public void SetfmoneyNull()
            {
                this[this.tableOrderDetails.fmoneyColumn] = Convert.DBNull;
            }

            public bool IsfnatpriceNull()
            {
                return this.IsNull(this.tableOrderDetails.fnatpriceColumn);
            }

            public void SetfnatpriceNull()
            {
                this[this.tableOrderDetails.fnatpriceColumn] = Convert.DBNull;
            }

            public bool IsfnatmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fnatmoneyColumn);
            }

            public void SetfnatmoneyNull()
            {
                this[this.tableOrderDetails.fnatmoneyColumn] = Convert.DBNull;
            }

            public bool IsdarrivedateNull()
            {
                return this.IsNull(this.tableOrderDetails.darrivedateColumn);
            }

            public void SetdarrivedateNull()
            {
                this[this.tableOrderDetails.darrivedateColumn] = Convert.DBNull;
            }

            public bool IsbgspNull()
            {
                return this.IsNull(this.tableOrderDetails.bgspColumn);
            }

            public void SetbgspNull()
            {
                this[this.tableOrderDetails.bgspColumn] = Convert.DBNull;
            }

            public bool IsfinvmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.finvmoneyColumn);
            }

            public void SetfinvmoneyNull()
            {
                this[this.tableOrderDetails.finvmoneyColumn] = Convert.DBNull;
            }

            public bool IsfnatinvmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fnatinvmoneyColumn);
            }

            public void SetfnatinvmoneyNull()
            {
                this[this.tableOrderDetails.fnatinvmoneyColumn] = Convert.DBNull;
            }

            public bool IsfpaymoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fpaymoneyColumn);
            }

            public void SetfpaymoneyNull()
            {
                this[this.tableOrderDetails.fpaymoneyColumn] = Convert.DBNull;
            }

            public bool IsfnatpaymoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fnatpaymoneyColumn);
            }

            public void SetfnatpaymoneyNull()
            {
                this[this.tableOrderDetails.fnatpaymoneyColumn] = Convert.DBNull;
            }

            public bool IsfrefundmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.frefundmoneyColumn);
            }

            public void SetfrefundmoneyNull()
            {
                this[this.tableOrderDetails.frefundmoneyColumn] = Convert.DBNull;
            }

            public bool IsfnatrefundmoneyNull()
            {
                return this.IsNull(this.tableOrderDetails.fnatrefundmoneyColumn);
            }

            public void SetfnatrefundmoneyNull()
            {
                this[this.tableOrderDetails.fnatrefundmoneyColumn] = Convert.DBNull;
            }

            public bool IsiflagNull()
            {
                return this.IsNull(this.tableOrderDetails.iflagColumn);
            }

            public void SetiflagNull()
            {
                this[this.tableOrderDetails.iflagColumn] = Convert.DBNull;
            }

            public bool IscpackinfoNull()
            {
                return this.IsNull(this.tableOrderDetails.cpackinfoColumn);
            }

            public void SetcpackinfoNull()
            {
                this[this.tableOrderDetails.cpackinfoColumn] = Convert.DBNull;
            }

            public bool Iscfree1Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree1Column);
            }

            public void Setcfree1Null()
            {
                this[this.tableOrderDetails.cfree1Column] = Convert.DBNull;
            }

            public bool Iscfree2Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree2Column);
            }

            public void Setcfree2Null()
            {
                this[this.tableOrderDetails.cfree2Column] = Convert.DBNull;
            }

            public bool Iscfree3Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree3Column);
            }

            public void Setcfree3Null()
            {
                this[this.tableOrderDetails.cfree3Column] = Convert.DBNull;
            }

            public bool Iscfree4Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree4Column);
            }

            public void Setcfree4Null()
            {
                this[this.tableOrderDetails.cfree4Column] = Convert.DBNull;
            }

            public bool Iscfree5Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree5Column);
            }

            public void Setcfree5Null()
            {
                this[this.tableOrderDetails.cfree5Column] = Convert.DBNull;
            }

            public bool Iscfree6Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree6Column);
            }

            public void Setcfree6Null()
            {
                this[this.tableOrderDetails.cfree6Column] = Convert.DBNull;
            }

            public bool Iscfree7Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree7Column);
            }

            public void Setcfree7Null()
            {
                this[this.tableOrderDetails.cfree7Column] = Convert.DBNull;
            }

            public bool Iscfree8Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree8Column);
            }

            public void Setcfree8Null()
            {
                this[this.tableOrderDetails.cfree8Column] = Convert.DBNull;
            }

            public bool Iscfree9Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree9Column);
            }

            public void Setcfree9Null()
            {
                this[this.tableOrderDetails.cfree9Column] = Convert.DBNull;
            }

            public bool Iscfree10Null()
            {
                return this.IsNull(this.tableOrderDetails.cfree10Column);
            }

            public void Setcfree10Null()
            {
                this[this.tableOrderDetails.cfree10Column] = Convert.DBNull;
            }

            public bool Iscdefine22Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine22Column);
            }

            public void Setcdefine22Null()
            {
                this[this.tableOrderDetails.cdefine22Column] = Convert.DBNull;
            }

            public bool Iscdefine23Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine23Column);
            }

            public void Setcdefine23Null()
            {
                this[this.tableOrderDetails.cdefine23Column] = Convert.DBNull;
            }

            public bool Iscdefine24Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine24Column);
            }

            public void Setcdefine24Null()
            {
                this[this.tableOrderDetails.cdefine24Column] = Convert.DBNull;
            }

            public bool Iscdefine25Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine25Column);
            }

            public void Setcdefine25Null()
            {
                this[this.tableOrderDetails.cdefine25Column] = Convert.DBNull;
            }

            public bool Iscdefine26Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine26Column);
            }

            public void Setcdefine26Null()
            {
                this[this.tableOrderDetails.cdefine26Column] = Convert.DBNull;
            }

            public bool Iscdefine27Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine27Column);
            }

            public void Setcdefine27Null()
            {
                this[this.tableOrderDetails.cdefine27Column] = Convert.DBNull;
            }

            public bool Iscdefine28Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine28Column);
            }

            public void Setcdefine28Null()
            {
                this[this.tableOrderDetails.cdefine28Column] = Convert.DBNull;
            }

            public bool Iscdefine29Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine29Column);
            }

            public void Setcdefine29Null()
            {
                this[this.tableOrderDetails.cdefine29Column] = Convert.DBNull;
            }

            public bool Iscdefine30Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine30Column);
            }

            public void Setcdefine30Null()
            {
                this[this.tableOrderDetails.cdefine30Column] = Convert.DBNull;
            }

            public bool Iscdefine31Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine31Column);
            }

            public void Setcdefine31Null()
            {
                this[this.tableOrderDetails.cdefine31Column] = Convert.DBNull;
            }

            public bool Iscdefine32Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine32Column);
            }

            public void Setcdefine32Null()
            {
                this[this.tableOrderDetails.cdefine32Column] = Convert.DBNull;
            }

            public bool Iscdefine33Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine33Column);
            }

            public void Setcdefine33Null()
            {
                this[this.tableOrderDetails.cdefine33Column] = Convert.DBNull;
            }

            public bool Iscdefine34Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine34Column);
            }

            public void Setcdefine34Null()
            {
                this[this.tableOrderDetails.cdefine34Column] = Convert.DBNull;
            }

            public bool Iscdefine35Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine35Column);
            }

            public void Setcdefine35Null()
            {
                this[this.tableOrderDetails.cdefine35Column] = Convert.DBNull;
            }

            public bool Iscdefine36Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine36Column);
            }

            public void Setcdefine36Null()
            {
                this[this.tableOrderDetails.cdefine36Column] = Convert.DBNull;
            }

            public bool Iscdefine37Null()
            {
                return this.IsNull(this.tableOrderDetails.cdefine37Column);
            }

            public void Setcdefine37Null()
            {
                this[this.tableOrderDetails.cdefine37Column] = Convert.DBNull;
            }

            public bool Iscitem_classNull()
            {
                return this.IsNull(this.tableOrderDetails.citem_classColumn);
            }

            public void Setcitem_classNull()
            {
                this[this.tableOrderDetails.citem_classColumn] = Convert.DBNull;
            }

            public bool Iscitem_nameNull()
            {
                return this.IsNull(this.tableOrderDetails.citem_nameColumn);
            }

            public void Setcitem_nameNull()
            {
                this[this.tableOrderDetails.citem_nameColumn] = Convert.DBNull;
            }

            public bool IscitemcodeNull()
            {
                return this.IsNull(this.tableOrderDetails.citemcodeColumn);
            }

            public void SetcitemcodeNull()
            {
                this[this.tableOrderDetails.citemcodeColumn] = Convert.DBNull;
            }
        }
    }
}
