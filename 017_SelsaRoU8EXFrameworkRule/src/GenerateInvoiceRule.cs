/*
 * Recomputes quantities and amounts on invoice detail rows generated from source lines.
 * GenerateInvoiceRule works on the destination data set's InvoiceDetail and UnInvoiceDetail
 * tables. It matches each row to the source view through guid_source and guids to get its out or
 * in quantity. The new quantity goes to ComUnitConvertion and the new amount to PriceCalculation,
 * each keyed by the row's loop index. The public methods return early when their flags say no
 * recalculation is wanted.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.EX.Framework.Rule
{
    public class GenerateInvoiceRule
    {
        UFDataSet _destData;
        UFDataView _sourceData;
        /// <summary>
        /// Both calculators are built on tables 0 and 1 of the destination and are addressed by the
        /// detail row's index.
        /// </summary>
        PriceCalculate _caculator;
        ComUnitConvertion _unitCaculator;
        SystemOption.PriceOpt _option;

        public GenerateInvoiceRule(UFDataSet destData, UFDataView sourceData, CalledContext calledcontext)
        {
            _destData = destData;
            _sourceData = sourceData;
            _caculator = new PriceCalculate(destData.Tables[0], destData.Tables[1], calledcontext);
            _unitCaculator = new ComUnitConvertion(destData.Tables[1], calledcontext);
            _option = SystemOption.OptionRepManager.Option(calledcontext).priceOpt;

        }

        /// <summary>
        /// True only when bpricecontailtax converts to true; any value Convert.ToBoolean rejects,
        /// such as DBNull, counts as no tax and selects the net price and fmoney.
        /// </summary>
        private bool bHaveTax(UFDataRow currentRow)
        {
            bool b = false;
            object v = currentRow["bpricecontailtax"];
            try
            {
                b = Convert.ToBoolean(v);
                return b;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region 用数量重算金额 应收/应付都要用

        /// <summary>
        /// 用数量重算金额
        /// 外向开单 -调用
        /// 重算日金额=数量*单价
        /// </summary>
        public void ReCaculateUnInvoicePrice(bool bInQty)
        {
            //不重算日金额时：如果单价输入方式为不修改，不重算日金额。
            if (bInQty == false) return;

            for (int i = 0; i < _destData.Tables["UnInvoiceDetail"].Rows.Count; i++)
            {
                UFDataRow currentRow = _destData.Tables["UnInvoiceDetail"].Rows[i];
                // Amount = unit price × in quantity, using the tax-inclusive price when the row's
                // price contains tax; a row with no matching source line gets 0.
                Decimal money = CaculateUninvoiceFMondy(currentRow);
                if (bHaveTax(currentRow))
                {
                    // The amount is passed under the column that matches the row's price basis.
                    _caculator.PriceCalculation(i, "ftaxmoney", money);                
                }
                else
                {
                    _caculator.PriceCalculation(i, "fmoney", money);
                }
                
            }
        }

        /// <summary>
        /// 用函数重算金额
        /// 用车开单 -调用
        /// </summary> 
        public void ReCaculateInvoicePrice(bool bOutQty, bool bCaculateCommission)
        {
            // Returns only when out quantities are off and commission is being calculated; the
            // other three flag combinations recompute, each with its own formula in
            // CaculateInvoiceFMoney.
            if (bOutQty == false)
            {
                if (bCaculateCommission == true)
                {
                    return;
                }
            }

            for (int i = 0; i < _destData.Tables["InvoiceDetail"].Rows.Count; i++)
            {
                UFDataRow currentRow = _destData.Tables["InvoiceDetail"].Rows[i];
                object fcommoney = currentRow["fcommoney"];
                // Rows without a commission amount are skipped.
                if (fcommoney != DBNull.Value)
                {
                    Decimal money = CaculateInvoiceFMoney(currentRow, bOutQty, bCaculateCommission);
                    // Both tables' events are unbound only for this calculation and rebound in
                    // reverse order.
                    _destData.Tables[0].UnBindEvents();
                    _destData.Tables[1].UnBindEvents();
                    if (bHaveTax(currentRow))
                    {
                        _caculator.PriceCalculation(i, "ftaxmoney", money);
                    }
                    else
                    {
                        _caculator.PriceCalculation(i, "fmoney", money);
                    }
                    _destData.Tables[1].BindEvents();
                    _destData.Tables[0].BindEvents();                           
                }
            }
        }

        #endregion

        #region 重算数量，重算日金额 应收应付公共部分


        /// <summary>
        /// 按i出库数设置i数量
        /// 用于外向开单 
        /// </summary>
        public void SetInvoiceQuantity(bool bOutQty)
        {
            //数量默认为开单数量
            if (bOutQty == false) return;
            for (int i = 0; i < _destData.Tables["InvoiceDetail"].Rows.Count; i++)
            {
                UFDataRow currentRow = _destData.Tables["InvoiceDetail"].Rows[i];
                // Rows with no matching source line keep their quantity, since GetOutQty falls
                // back to fquantity.
                Decimal outQty = GetOutQty(currentRow);
                currentRow["fquantity"] = outQty;
                _unitCaculator.CalculateByQuantity(i, outQty); 
            }
        }

        /// <summary>
        /// 按i入库数设置i数量
        /// 用于外向开单 
        /// </summary>
        public void SetUnInvoiceQuantity(bool bInQty)
        {
            //数量默认为开单数量
            if (bInQty == false) return;
            for (int i = 0; i < _destData.Tables["UnInvoiceDetail"].Rows.Count; i++)
            {
                UFDataRow currentRow = _destData.Tables["UnInvoiceDetail"].Rows[i];
                // Rows with no matching source line get 0, since GetInQty has no fallback.
                Decimal inQty = GetInQty(currentRow);
                currentRow["fquantity"] = inQty;
                _unitCaculator.CalculateByQuantity(i, inQty);
            }
        }
        /// <summary>
        /// 用i出库数计算i日金额
        /// </summary>
        private Decimal CaculateInvoiceFMoney(UFDataRow currentRow, bool bOutQty, bool bCaculateCommission)
        {
            // With neither flag the result is ftaxmoney minus the commission; with both flags it
            // is price × out quantity; with out quantity alone, commission comes off price ×
            // quantity, so tax price 10, quantity 5 and commission 2 give 48. With commission
            // alone the stored fmoney is returned, a combination ReCaculateInvoicePrice never
            // passes in.
            if (bOutQty == false)
            {
                if (bCaculateCommission == false)
                {
                    return ConvertToDecimal(currentRow["ftaxmoney"]) - ConvertToDecimal(currentRow["fcommoney"]);
                }
            }

            if (bOutQty == true)
            {
                if (bCaculateCommission == true)
                {
                    Decimal outQty = GetOutQty(currentRow);
                    if (bHaveTax(currentRow))
                    {
                        return ConvertToDecimal(currentRow["ftaxprice"]) * outQty;
                    }
                    else
                    {
                        return ConvertToDecimal(currentRow["fprice"]) * outQty;
                    }
                }
            }

            if (bOutQty == true)
            {
                if (bCaculateCommission == false)
                {
                    Decimal outQty = GetOutQty(currentRow);
                    if (bHaveTax(currentRow))
                    {
                        return ConvertToDecimal(currentRow["ftaxprice"]) * outQty - ConvertToDecimal(currentRow["fcommoney"]);
                    }
                    else
                    {
                        // The net price is grossed up by the tax rate before commission is taken
                        // off, and the result is brought back to net. For example,
                        // (price 10 × qty 5 × 1.13 - 2) / 1.13 gives about 48.23.
                        Decimal taxFactor = 1 + ConvertToDecimal(currentRow["ftaxrate"]) / 100;
                        return (ConvertToDecimal(currentRow["fprice"]) * outQty * taxFactor - ConvertToDecimal(currentRow["fcommoney"])) / taxFactor;
                    }
                }
            }
            
            return ConvertToDecimal(currentRow["fmoney"]);
        }



        

        /// <summary>
        /// 用in入库数计算in日金额
        /// </summary>
        private Decimal CaculateUninvoiceFMondy(UFDataRow currentRow)
        {
            if (bHaveTax(currentRow))
            {
                return ConvertToDecimal(currentRow["ftaxprice"]) * GetInQty(currentRow);
            }
            else
            {
                return ConvertToDecimal(currentRow["fprice"]) * GetInQty(currentRow);
            }    
        }

        /// <summary>
        /// Null and DBNull count as 0, so a missing price or commission drops out of the sums.
        /// </summary>
        private Decimal ConvertToDecimal(Object val)
        {
            if (val == null || val == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(val);
            }
        }


        /// <summary>
        /// 返回一行的出库数量
        /// </summary>
        private Decimal GetOutQty(UFDataRow row)
        {
            // Scans the source view for the first row whose guids equals this row's guid_source as
            // an exact string, and returns that row's foutqty.
            string id = row["guid_source"].ToString();
            foreach (UFDataRowView rv in _sourceData)
            {
                if (rv["guids"].ToString().Equals(id))
                {
                    return ConvertToDecimal(rv["foutqty"]);
                }
            }
            return ConvertToDecimal(row["fquantity"]);
        }


        /// <summary>
        /// 返回一行的入库数量
        /// </summary>
        private Decimal GetInQty(UFDataRow row)
        {
            // Same match as GetOutQty, but returns funoutqty, or 0 when nothing matches.
            string id = row["guid_source"].ToString();
            foreach (UFDataRowView rv in _sourceData)
            {
                if (rv["guids"].ToString().Equals(id))
                {
                    return ConvertToDecimal(rv["funoutqty"]);
                }
            }
            return 0;
        }
        #endregion
    }
}
