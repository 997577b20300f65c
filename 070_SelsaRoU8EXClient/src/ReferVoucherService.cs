/*
 * Copies data from a referenced source voucher into a destination voucher's header and detail
 * tables, driven by a ReferVoucherArgs that holds the source rows, destination tables and field
 * mappings given either as XML with from/to attributes or as Hashtables. ReferVoucher fills the
 * header from the selected source row. It then either lets the ReferAddAllRow handler add all
 * detail rows at once and recalculates quantities, prices, exchange rates, commission and header
 * totals, or has the ReferAddRow handler add rows one at a time and only copies fields. The
 * distinct source voucher codes it meets are joined and kept for GetVoucherCode. ReferRow is a
 * separate single-row copy driven by a ReferRowArgs.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.DataModel;

//logwrite
using SelsaRo.U8.EX.Common;
using System.Collections.Specialized;
using SelsaRo.U8.EX.Framework.Rule;
using System.Data;
using System.Xml;
using SelsaRo.U8.EX.Framework.SystemInfo;


namespace SelsaRo.U8.EX.Client
{
    /// <summary>
    /// 单据参照服务类
    /// </summary>
    public class ReferVoucherService
    {
        /// <summary>
        /// 参照加行事件处理
        /// </summary>
        public event ReferAddRowEventHandler ReferAddRow;
        /// <summary>
        /// 参照加行事件处理
        /// </summary>
        public event ReferAddAllRowEventHandler ReferAddAllRow;

        /// <summary>
        /// Set only by the ReferVoucherArgs constructor, so ReferVoucher needs that constructor;
        /// ReferRow needs the ReferRowArgs one, which sets _rowArg.
        /// </summary>
        private ReferVoucherArgs _arg;
        private ReferRowArgs _rowArg;
        /// <summary>
        /// Stays empty until a ReferVoucher call reaches its end.
        /// </summary>
        private string _voucherCode = string.Empty;
        private Hashtable _specialFields = new Hashtable();
        #region //构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="arg"></param>
        public ReferVoucherService(ReferVoucherArgs arg)
        {
            _arg = arg;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="arg"></param>
        public ReferVoucherService(ReferRowArgs arg)
        {
            _rowArg = arg;
        }
        #endregion

        /// <summary>
        /// 参照单据
        /// </summary>
        public void ReferVoucher(decimal dblExchRate, bool blnCal,bool ChangeSign)
        {
            LogInfo.Log("ReferVoucher:ReferVoucherStart" + DateTime.Now.ToString());

            //赋单头表数据
            SetHeaderValue(_arg.SourceData, _arg.SelectRow);

            LogInfo.Log("ReferVoucher:End SetHeaderValue" + DateTime.Now.ToString());
            //记录被参照单据编码列表
            StringCollection VoucherCodes = new StringCollection();

            //参照方式判断，是否调用XML中的接口进行参照
            bool havexml = false;
            // A new XmlDocument has an empty OuterXml, so the XML mapping wins only once a
            // document with content is assigned; otherwise DetailFieldMapping is used.
            if (_arg.DetailFields != null && _arg.DetailFields.OuterXml != "")
            {
                havexml = true;
            }

            // Used together with ChangeSign: amounts are negated only when the destination header
            // has a cstatexch_name column and ChangeSign is true.
            bool blnTaxMoney = _arg.DestHeaderData.InnerTable.Columns.Contains("cstatexch_name");
            // The recalculating path runs when the destination header has cstatexch_name or the
            // detail table is named creditdetail, compared case-insensitively.
            if (_arg.DestHeaderData.InnerTable.Columns.Contains("cstatexch_name") || _arg.DestDetailData.TableName.ToLower() == "creditdetail")
            {
                // When there is no XML mapping, DetailFieldMapping must be non-null here.
                if (havexml || _arg.DetailFieldMapping.Keys.Count > 0)
                {
                    decimal tax = new decimal(0), taxValue = new decimal(0), fob = new decimal(0), fobValue = new decimal(0);
                    int count = _arg.DestDetailData.PrimaryView.Count;
                    // The counter starts after the rows already present, and count is read before
                    // the handler adds rows, so source row k lands on destination row count + k;
                    // with 3 existing rows and 2 source rows, rows 3 and 4 are filled. The
                    // ReferAddAllRow handler has to append one row per source row.
                    int i = count;
                    OnReferAddAllRow();

                    bool blnFob = _arg.DestHeaderData.InnerTable.Columns.Contains("ffobsummoney");//单头FOB金额
                    bool blnExch = _arg.DestHeaderData.InnerTable.Columns.Contains("fexchrate"); //单头汇率
                    bool blnQuantity = _arg.DestDetailData.InnerTable.Columns.Contains("fquantity");//行有无数量

                    bool iffreight = _arg.DestHeaderData.InnerTable.Columns.Contains("ffreightsum");
                    bool ifinsurance = _arg.DestHeaderData.InnerTable.Columns.Contains("finsurancesum");
                    decimal freight = 0, natfreight = 0, insurance = 0, natinsurance = 0;

                    Commission commission;
                    commission = new Commission(_arg.DestHeaderData, _arg.DestDetailData, LoginProductContext.ProductContext.calledContext);
                    // Commission totals are held back while each line is recalculated; they are
                    // switched back on and summed once after the loop.
                    commission.bSumComissionWhenLineCal = false;
                    foreach (UFDataRowView sourceRow in _arg.SourceData)
                    {
                        UFDataRow destRow = _arg.DestDetailData.PrimaryView[i].Row;
                        decimal quantity = 0;
                        // A null source quantity counts as 0 in the comparison further down.
                        if (sourceRow["fquantity"] != DBNull.Value)
                        {
                            quantity = Convert.ToDecimal(sourceRow["fquantity"]);
                        }
                        // Codes are kept once each, in the order they are first met, for
                        // BuildVoucherCode.
                        if (!VoucherCodes.Contains(sourceRow[_arg.VoucherCode].ToString()))
                            VoucherCodes.Add(sourceRow[_arg.VoucherCode].ToString());
                        if (havexml)
                        {
                            SetDetailValueByXml(destRow.InnerRow as System.Data.DataRow, sourceRow.InnerDataRowView as System.Data.DataRowView, ChangeSign, blnTaxMoney);
                        }
                        else
                        {
                            SetDetailValue(destRow.InnerRow as System.Data.DataRow, sourceRow.InnerDataRowView as System.Data.DataRowView, ChangeSign, blnTaxMoney);
                        }

                        if (blnQuantity)
                        {
                            // Magnitudes are compared so that a quantity copied with its sign
                            // flipped for a red voucher does not count as a change; for example
                            // source 5 and destination -5 skip the recalculation. It runs only
                            // when the values really differ, such as when the mapping left
                            // fquantity unfilled.
                            decimal oldValue = (destRow["fquantity"] == DBNull.Value) ? 0 : Math.Abs(Convert.ToDecimal(destRow["fquantity"]));
                            if (oldValue != Math.Abs(quantity))
                            {
                                LogInfo.Log("efficiency test-ReferGenerateService ComUnitConvertion.Calculate begin");
                                // A DBNull quantity becomes 0 before it is passed to the unit
                                // conversion.
                                if (destRow["fquantity"] is System.DBNull)
                                {
                                    destRow["fquantity"] = 0;
                                }
                                ComUnitConvertion convertion = new ComUnitConvertion(_arg.DestDetailData, LoginProductContext.ProductContext.calledContext);
                                convertion.Calculate(Convert.ToInt32(i), "fquantity", destRow["fquantity"]);
                                LogInfo.Log("efficiency test-ReferGenerateService ComUnitConvertion.Calculate end");

                                //数量改变，触发计算价格重新计算
                                PriceCalculate pricecalculate = new PriceCalculate(_arg.DestHeaderData, _arg.DestDetailData, LoginProductContext.ProductContext.calledContext);
                                object qty = destRow["fquantity"];
                                // An empty or zero quantity goes to PriceCalculationZero; any
                                // other value is passed on to PriceCalculation.
                                if (qty == null || qty.ToString() == string.Empty || decimal.Parse(qty.ToString()) == 0)
                                {
                                    pricecalculate.PriceCalculationZero(Convert.ToInt32(i), "fquantity");
                                }
                                else
                                {
                                    pricecalculate.PriceCalculation(Convert.ToInt32(i), "fquantity", qty);
                                }
                                LogInfo.Log("efficiency test-ReferGenerateService PriceCalculate.PriceCalculation end");

                                //数量改变，触发重新计算费用
                                commission.CommissionDetailCalculateByQuantity(i);
                                LogInfo.Log("efficiency test-ReferGenerateService Commission.CommissionDetailCalculateByQuantity end");
                            }
                        }

                        //汇率不同时按汇率重新计算
                        if (blnExch && Convert.ToDecimal(sourceRow["fexchrate"]) != dblExchRate)
                        {
                            LogInfo.Log("efficiency test-ReferGenerateService PriceCalculate.CalculateOneRowByExchRate begin");
                            PriceCalculate pricecalculate = new PriceCalculate(_arg.DestHeaderData, _arg.DestDetailData, LoginProductContext.ProductContext.calledContext);
                            pricecalculate.CalculateOneRowByExchRate(Convert.ToInt32(i), dblExchRate);
                            LogInfo.Log("efficiency test-ReferGenerateService PriceCalculate.CalculateOneRowByExchRate end");
                        }

                        //行数量为0时赋值为null
                        if (blnQuantity && _arg.DestDetailData.InnerTable.Columns.Contains("binvtype") && destRow["fquantity"] != DBNull.Value && Convert.ToDecimal(destRow["fquantity"]) == 0)
                        {
                            destRow["fquantity"] = DBNull.Value;
                        }
                        // Advances once per source row, keeping i in step with the rows the
                        // handler appended.
                        i++;
                    }

                    //计算合计字段
                    for (int j = 0; j < _arg.DestDetailData.PrimaryView.Count; j++)
                    {
                        UFDataRow destRow = _arg.DestDetailData.PrimaryView[j].Row;
                        if (iffreight)
                        {
                            freight += destRow["ffreight"] == DBNull.Value ? 0 : Convert.ToDecimal(destRow["ffreight"]);
                            natfreight += destRow["fnatfreight"] == DBNull.Value ? 0 : Convert.ToDecimal(destRow["fnatfreight"]);
                        }
                        if (ifinsurance)
                        {
                            insurance += destRow["finsurance"] == DBNull.Value ? 0 : Convert.ToDecimal(destRow["finsurance"]);
                            natinsurance += destRow["fnatinsurance"] == DBNull.Value ? 0 : Convert.ToDecimal(destRow["fnatinsurance"]);
                        }
                        // ftaxmoney and fnattaxmoney are read with no column check, so the detail
                        // table must have both.
                        if (destRow["ftaxmoney"] != DBNull.Value)
                        {
                            tax = tax + Convert.ToDecimal(destRow["ftaxmoney"]);
                        }
                        if (destRow["fnattaxmoney"] != DBNull.Value)
                        {
                            taxValue = taxValue + Convert.ToDecimal(destRow["fnattaxmoney"]);
                        }
                        if (blnFob)
                        {
                            fob += destRow["ffobmoney"] == DBNull.Value ? 0 : Convert.ToDecimal(destRow["ffobmoney"]);
                            fobValue += destRow["fnatfobmoney"] == DBNull.Value ? 0 : Convert.ToDecimal(destRow["fnatfobmoney"]);
                        }
                    }
                    if (iffreight)
                    {
                        // Freight and insurance totals of zero are stored as DBNull, while the FOB
                        // totals below are stored even when they are zero.
                        _arg.DestHeaderData.Rows[0]["ffreightsum"] = freight == 0 ? DBNull.Value : (object)freight;
                        _arg.DestHeaderData.Rows[0]["fnatfreightsum"] = natfreight == 0 ? DBNull.Value : (object)natfreight;
                    }
                    if (ifinsurance)
                    {
                        _arg.DestHeaderData.Rows[0]["finsurancesum"] = insurance == 0 ? DBNull.Value : (object)insurance;
                        _arg.DestHeaderData.Rows[0]["fnatinsurancesum"] = natinsurance == 0 ? DBNull.Value : (object)natinsurance;
                    }
                    if (blnFob)
                    {
                        _arg.DestHeaderData.Rows[0]["ffobsummoney"] = fob;
                        _arg.DestHeaderData.Rows[0]["fnatfobsummoney"] = fobValue;
                    }

                    // Summing is switched back on and run once, now that every line has been
                    // recalculated.
                    commission.bSumComissionWhenLineCal = true;
                    commission.CalculateSumCommission();

                    // fsummoney is the sum of ftaxmoney, and the Chinese and English
                    // amount-in-words fields are derived from that same sum; the English text also
                    // uses the header's cexch_code.
                    _arg.DestHeaderData.Rows[0]["fsummoney"] = tax;
                    _arg.DestHeaderData.Rows[0]["fnatsummoney"] = taxValue;
                    _arg.DestHeaderData.Rows[0]["CCHINESESUMMONEY"] = UpperCaseConvert.ConvertToChinese(tax.ToString());
                    _arg.DestHeaderData.Rows[0]["CENGLISHSUMMONEY"] = UpperCaseConvert.ConvertToEnglish(tax.ToString(),
                        _arg.DestHeaderData.Rows[0]["cexch_code"].ToString());
                    _arg.DestHeaderData.Rows[0]["fnatsummoney"] = taxValue;
                    // Not done for creditdetail: fstatsummoney gets the sum only when the header's
                    // cstatexch_name equals cexch_name, and then SetFoBMoney works on the header
                    // row.
                    if (_arg.DestDetailData.TableName.ToLower() != "creditdetail")
                    {
                        if (_arg.DestHeaderData.Rows[0]["cstatexch_name"].ToString() == _arg.DestHeaderData.Rows[0]["cexch_name"].ToString()) //贷方币种
                            _arg.DestHeaderData.Rows[0]["fstatsummoney"] = tax;
                        CommonRule.SetFoBMoney(_arg.DestHeaderData.Rows[0]);
                    }
                }
            }
            else
            {
                // Without the recompute path, each source row gets its own row through the
                // ReferAddRow handler, and only when an XML detail mapping or a detail mapping
                // hashtable with entries is given.
                foreach (UFDataRowView sourceRow in _arg.SourceData)
                {
                    if (!VoucherCodes.Contains(sourceRow[_arg.VoucherCode].ToString()))
                        VoucherCodes.Add(sourceRow[_arg.VoucherCode].ToString());
                    if (havexml || _arg.DetailFieldMapping.Count > 0)
                    {
                        // A ReferAddRow handler must be attached, because without one a null row
                        // comes back and the next line dereferences it.
                        UFDataRow destRow = OnReferAddRow();
                        if (havexml)
                        {
                            SetDetailValueByXml(destRow.InnerRow as System.Data.DataRow, sourceRow.InnerDataRowView as System.Data.DataRowView, ChangeSign, blnTaxMoney);
                        }
                        else
                        {
                            SetDetailValue(destRow.InnerRow as System.Data.DataRow, sourceRow.InnerDataRowView as System.Data.DataRowView, ChangeSign, blnTaxMoney);
                        }
                    }
                }
            }

            // Replaces any earlier value, so GetVoucherCode reflects only the latest ReferVoucher
            // call.
            _voucherCode = BuildVoucherCode(VoucherCodes, _arg.Seperator);
            LogInfo.Log("ReferVoucher:ReferVoucherEnd" + DateTime.Now.ToString()); 
        }

        /// <summary>
        /// 参照行
        /// </summary>
        public void ReferRow()
        {
            // Plain copy through _rowArg.DetailFieldMapping, with no sign change and no
            // recalculation.
            SetDetailRowValue(_rowArg.DestRow, _rowArg.SourceRow);
        }

        /// <summary>
        /// 执行加行事件
        /// </summary>
        /// <returns></returns>
        private UFDataRow OnReferAddRow()
        {
            
            if (ReferAddRow != null)
            {
                int addRow = 0;
                // The handler reports, through the ref argument, the index in PrimaryView of the
                // row it added; if it leaves the index unchanged, row 0 is used.
                ReferAddRow(this, ref addRow, _arg);
                return _arg.DestDetailData.PrimaryView[addRow].Row;
            }
            return null;
        }
        /// <summary>
        /// 参照全部
        /// </summary>
        private void OnReferAddAllRow()
        {
            if (ReferAddAllRow != null)
            {
                // The handler is told how many source rows there are and is expected to append
                // that many destination rows.
                int count = _arg.SourceData.Count;
                ReferAddAllRow(this, count, _arg);
            }
        }

        /// <summary>
        /// 得到单据编码(生成的编码)
        /// </summary>
        /// <returns></returns>
        public string GetVoucherCode()
        {
            return _voucherCode;
        }

        /// <summary>
        /// 赋单头表数据
        /// </summary>
        private void SetHeaderValue(UFDataView view, int selectRow)
        {
            try
            {
                // An XML mapping with content takes priority. Each child element of its root names
                // a source column in from and a destination column in to; in HeaderFieldsMapping
                // the key is the destination column and the value is the source column.
                if (_arg.HeaderFields != null && _arg.HeaderFields.OuterXml != "")
                {
                    // The header always comes from the one source row at selectRow and goes into
                    // destination header row 0.
                    UFDataRowView sourceRow = view[selectRow];
                    UFDataRow destRow = _arg.DestHeaderData.Rows[0];
                    foreach (XmlNode eleField in _arg.HeaderFields.DocumentElement.ChildNodes)
                    {
                        string source = eleField.Attributes.GetNamedItem("from").Value;
                        string dest = eleField.Attributes.GetNamedItem("to").Value;
                        destRow[dest] = sourceRow[source];
                    }
                }
                else
                {
                    UFDataRow destRow = _arg.DestHeaderData.Rows[0];
                    UFDataRowView sourceRow = view[selectRow];

                    foreach (string key in _arg.HeaderFieldsMapping.Keys)
                    {
                        destRow[key] = sourceRow[_arg.HeaderFieldsMapping[key].ToString()];
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void SetDetailValueByXml(DataRow destRow, DataRowView sourceRow, bool ChangeSign, bool blnTaxMoney)
        {
            try
            {
                LogInfo.Log("efficiency test-ReferGenerateService SetDetailValueByXml begin");
                bool isred = false;
                // Red generation needs both the caller's ChangeSign and a destination header with
                // cstatexch_name.
                if (ChangeSign && blnTaxMoney) //红字生成
                    isred = true;
                if (isred)
                {
                    foreach (XmlNode eleField in _arg.DetailFields.DocumentElement.ChildNodes)
                    {
                        string source = eleField.Attributes.GetNamedItem("from").Value;
                        string dest = eleField.Attributes.GetNamedItem("to").Value;
                        // A destination column counts as an amount when its lowercase name
                        // contains quantity, num or money, or equals one of four tax and discount
                        // names; for example fnatmoney is negated, while a column such as cinvcode
                        // is copied unchanged.
                        if (dest.ToLower().IndexOf("quantity") != -1 ||
                                dest.ToLower().IndexOf("num") != -1 || dest.ToLower().IndexOf("money") != -1 ||
                                dest.ToLower() == "ftax" || dest.ToLower() == "fnattax" ||
                                dest.ToLower() == "fdiscount" || dest.ToLower() == "fnatdiscount")
                        {
                            if (sourceRow[source] == DBNull.Value)
                            {
                                destRow[dest] = DBNull.Value;
                            }
                            else
                            {
                                // For example 12.5 is written as -12.5; DBNull stays DBNull rather
                                // than becoming 0.
                                destRow[dest] = new decimal(-1) * Convert.ToDecimal(sourceRow[source]);
                            }
                        }
                        else
                        {
                            destRow[dest] = sourceRow[source];
                        }
                    }
                }
                else
                {
                    foreach (XmlNode eleField in _arg.DetailFields.DocumentElement.ChildNodes)
                    {
                        string source = eleField.Attributes.GetNamedItem("from").Value;
                        string dest = eleField.Attributes.GetNamedItem("to").Value;

                        destRow[dest] = sourceRow[source];
                    }
                }
                LogInfo.Log("efficiency test-ReferGenerateService SetDetailValueByXml end");
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Filled once, on the first read, and then reused. Besides the tax and discount names
        /// checked by the XML path, it also lists the freight and insurance fields, so the
        /// Hashtable path negates those as well.
        /// </summary>
        private Hashtable specialFields
        {
            get
            {
                if (_specialFields.Count == 0)
                {
                    _specialFields.Add("ftax", "ftax");
                    _specialFields.Add("fnattax", "fnattax");
                    _specialFields.Add("fdiscount", "fdiscount");
                    _specialFields.Add("fnatdiscount", "fnatdiscount");
                    _specialFields.Add("ffreight", "ffreight");
                    _specialFields.Add("fnatfreight", "fnatfreight");
                    _specialFields.Add("ffreightsum", "ffreightsum");
                    _specialFields.Add("fnatfreightsum", "fnatfreightsum");
                    _specialFields.Add("finsurance", "finsurance");
                    _specialFields.Add("fnatinsurance", "fnatinsurance");
                    _specialFields.Add("finsurancesum", "finsurancesum");
                    _specialFields.Add("fnatinsurancesum", "fnatinsurancesum");
                }
                return _specialFields;
            }
        }

        private void SetDetailValue(DataRow destRow, DataRowView sourceRow, bool ChangeSign, bool blnTaxMoney)
        {
            try
            {
                LogInfo.Log("efficiency test-ReferGenerateService SetDetailValue begin");

                // Values are assembled on a detached copy and written back through a single
                // ItemArray assignment, so destRow receives all mapped values in one update
                // instead of one column at a time.
                DataRow newRow = destRow.Table.NewRow();
                newRow.ItemArray = destRow.ItemArray;

                bool isred = false;
                if (ChangeSign && blnTaxMoney)
                    isred = true;
                if (isred)
                {
                    foreach (string key in _arg.DetailFieldMapping.Keys)
                    {
                        string source = _arg.DetailFieldMapping[key].ToString();
                        string sLowerKey = key.ToLower();
                        // Matching uses the lowercased destination column name, while the value is
                        // read from the source column named in the mapping.
                        if (sLowerKey.IndexOf("quantity") != -1 ||
                                sLowerKey.IndexOf("num") != -1 || sLowerKey.IndexOf("money") != -1 ||
                                specialFields.Contains(sLowerKey))
                        {
                            if (sourceRow[source] == DBNull.Value)
                            {
                                newRow[key] = DBNull.Value;
                            }
                            else
                            {
                                newRow[key] = new decimal(-1) * Convert.ToDecimal(sourceRow[source]);
                            }
                        }
                        else
                        {
                            newRow[key] = sourceRow[source];
                        }
                    }
                }
                else
                {
                    foreach (string key in _arg.DetailFieldMapping.Keys)
                    {
                        string source = _arg.DetailFieldMapping[key].ToString();
                        newRow[key] = sourceRow[source];
                    }
                }

                // Columns the mapping leaves out keep the values they had, because the copy
                // started from destRow's own values.
                destRow.ItemArray = newRow.ItemArray;

                LogInfo.Log("efficiency test-ReferGenerateService SetDetailValue end");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void SetDetailRowValue(UFDataRow destRow, UFDataRowView sourceRow)
        {
            try
            {
                foreach (string key in _rowArg.DetailFieldMapping.Keys)
                {
                    destRow[key] = sourceRow[_rowArg.DetailFieldMapping[key].ToString()];
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Joins the codes in collection order, for example A and B with a comma give A,B; one code
        /// comes back unchanged and an empty collection gives an empty string.
        /// </summary>
        private string BuildVoucherCode(StringCollection VoucherCodes, string seperator)
        {
            string Code = string.Empty;
            foreach (string s in VoucherCodes)
            {
                if (Code == string.Empty)
                {
                    Code = s;
                }
                else
                {
                    Code = Code + seperator + s;
                }
            }
            return Code;
        }
    }

    /// <summary>
    /// 单据参照参数类
    /// </summary>
    public class ReferVoucherArgs
    {
        private UFDataView _sourceData;
        /// <summary>
        /// 单据源数据，DataView 型，为该数据视图中选定记录子行,此属性不能为空。类型是UFDataView,一般是指上游单据中的数据视图中的行
        /// </summary>
        public UFDataView SourceData
        {
            get { return _sourceData; }
            set { _sourceData = value; }
        }

        private UFDataTable _destHeaderData;
        /// <summary>
        /// 目标单据表头数据,此属性不能为空。类型UFDataTable
        /// </summary>
        public UFDataTable DestHeaderData
        {
            get { return _destHeaderData; }
            set { _destHeaderData = value; }
        }

        private UFDataTable _destDetailData;
        /// <summary>
        /// 目标单据表体数据,此属性不能为空。类型UFDataTable
        /// </summary>
        public UFDataTable DestDetailData
        {
            get { return _destDetailData; }
            set { _destDetailData = value; }
        }
        /// <summary>
        /// Starts as an empty document, whose OuterXml is empty, so HeaderFieldsMapping is used
        /// until a loaded document is assigned.
        /// </summary>
        private XmlDocument m_headerFields = new XmlDocument();
        /// <summary>
        /// 源单据和目标单据表头字段映射关系文本,该文本为XML格式,如果参照时有定义Xml格式文件，那么需要给HeaderFields赋值
        /// </summary>
        public XmlDocument HeaderFields
        {
            get { return m_headerFields; }
            set { m_headerFields = value; }
        }

        private Hashtable _headerFieldsMapping;
        /// <summary>
        /// 源单据和目标单据表头字段映射关系哈希表,如果参照时有定义Hashtable格式文件，那么需要给HeaderFieldsMapping赋值
        /// </summary>
        public Hashtable HeaderFieldsMapping
        {
            get { return _headerFieldsMapping; }
            set { _headerFieldsMapping = value; }
        }

        /// <summary>
        /// Starts as an empty document, so DetailFieldMapping is used until a loaded document is
        /// assigned.
        /// </summary>
        private XmlDocument m_detailFields = new XmlDocument();
        /// <summary>
        /// 源单据和目标单据表体字段映射关系文本,该文本为XML格式，如果参照时有定义Xml格式文件，那么需要给DetailFields赋值
        /// </summary>
        public XmlDocument DetailFields
        {
            get { return m_detailFields; }
            set { m_detailFields = value; }
        }

        private Hashtable _detailFieldMapping;
        /// <summary>
        /// 源单据和目标单据表体字段映射关系哈希表,如果参照时有定义Hashtable格式文件，那么需要给DetailFieldMapping赋值
        /// </summary>
        public Hashtable DetailFieldMapping
        {
            get { return _detailFieldMapping; }
            set { _detailFieldMapping = value; }
        }

        /// <summary>
        /// Index into SourceData of the row that fills the destination header.
        /// </summary>
        private int _selectRow;
        /// <summary>
        /// 指定的选定表头资料行
        /// </summary>
        public int SelectRow
        {
            get { return _selectRow; }
            set { _selectRow = value; }
        }
        /// <summary>
        /// 单据号连接符
        /// </summary>
        private string _seperator;
        public string Seperator
        {
            get { return _seperator; }
            set { _seperator = value; }
        }
        /// <summary>
        /// 被参照单据编码
        /// </summary>
        private string _voucherCode;
        /// <summary>
        /// ReferVoucher uses this value as a source column name, reading each source row's voucher
        /// code through sourceRow[VoucherCode].
        /// </summary>
        public string VoucherCode
        {
            get { return _voucherCode; }
            set { _voucherCode = value; }
        }

        /// <summary>
        /// 源单ID
        /// </summary>
        public int sourceId
        {
            get
            {
                try
                {
                    // Reads the id column of the first source row. An ArgumentException during the
                    // lookup gives -2; other exceptions, such as a DBNull id failing to convert,
                    // reach the caller.
                    return Convert.ToInt32(SourceData[0]["id"]);
                }
                catch (ArgumentException)
                {
                    return -2;
                }
            }
        }
    }
}
