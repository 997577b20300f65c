using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.PriceManagement;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade
{
    /// <summary>
    /// The price inquiry of the vouchers: the price archive line that prices an inventory (on the
    /// voucher's date, for its quantity, currency and incoterm), for whom the price option says (the
    /// inventory's own price, the customer's, the customer class's or the district's); and the check
    /// of a voucher's line prices against the lowest prices.
    /// </summary>
    public class PriceManagementBF : BusinessFacadeBase
    {
        /// <summary>The normal price of the inventory the voucher line names; PriceQueryResult.Null when no archive prices it.</summary>
        public PriceQueryResult GetPriceAcorrdingToPriceOption(VoucherInfo info, PriceOpt option)
        {
            DataRow price = FindPrice(login, info, option);
            if (price == null || price["fnormprice"] == DBNull.Value)
            {
                return PriceQueryResult.Null;
            }
            PriceResult result = new PriceResult();
            result.Intialize(Convert.ToDecimal(price["fnormprice"]));
            return new PriceQueryResult(result);
        }

        private static DataRow FindPrice(LoginService login, VoucherInfo info, PriceOpt option)
        {
            PriceArchivePersist persist = new PriceArchivePersist(login);
            string customer = string.Empty, customerClass = string.Empty, district = string.Empty;
            if (option.iPriceFrom != PriceFromEnum.Quotation && !string.IsNullOrEmpty(info.CustomerCode))
            {
                string[] classAndDistrict = persist.GetCustomerClassAndDistrict(info.CustomerCode);
                switch (option.iPriceFrom)
                {
                    case PriceFromEnum.CustomerPrice:
                        customer = info.CustomerCode;
                        break;
                    case PriceFromEnum.CustomerClassPrice:
                        customerClass = classAndDistrict[0];
                        break;
                    case PriceFromEnum.AreaControl:
                        district = classAndDistrict[1];
                        break;
                }
            }
            DateTime date = info.BusinessDate == DateTime.MinValue ? DateTime.Today : info.BusinessDate;
            return persist.FindPrice(info.InventoryCode, date, info.Quantity, info.ExchName, info.Incoterm, customer, customerClass, district);
        }

        /// <summary>
        /// Checks the voucher's line prices (with tax when prices are entered with tax) against the
        /// lowest prices of the archive; a line below its lowest price is an error "pricecheck" of the
        /// line, and the errors are thrown together.
        /// </summary>
        internal static void CheckLowestPrices(LoginService login, UFDataSet data)
        {
            DataSet ds = (DataSet)data.InnerDataSet;
            DataTable header = ds.Tables[0];
            DataTable detail = ds.Tables[1];
            if (header.Rows.Count == 0)
            {
                return;
            }
            DataRow head = header.Rows[0];
            PriceOpt option = OptionRepManager.Option(login.Context).priceOpt;
            string priceColumn = option.bHaveTax ? "ftaxprice" : "fprice";
            UFBizException errors = new UFBizException();
            int row = -1;
            foreach (DataRow line in detail.Rows)
            {
                if (line.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                row++;
                if (!detail.Columns.Contains(priceColumn) || line[priceColumn] == DBNull.Value || line["cinvcode"] == DBNull.Value)
                {
                    continue;
                }
                VoucherInfo info = new VoucherInfo();
                info.InventoryCode = line["cinvcode"].ToString();
                info.Quantity = detail.Columns.Contains("fquantity") && line["fquantity"] != DBNull.Value ? Convert.ToDecimal(line["fquantity"]) : 0;
                info.CustomerCode = Text(head, "ccuscode");
                info.ExchName = Text(head, "cexch_name");
                info.Incoterm = Text(head, "cincotermcode");
                info.BusinessDate = header.Columns.Contains("ddate") && head["ddate"] != DBNull.Value ? Convert.ToDateTime(head["ddate"]) : DateTime.MinValue;
                DataRow price = FindPrice(login, info, option);
                if (price != null && price["flowprice"] != DBNull.Value && Convert.ToDecimal(line[priceColumn]) < Convert.ToDecimal(price["flowprice"]))
                {
                    errors.AddException("pricecheck" + row, "SelsaRo.U8.EX.PriceManagement.LowerThanLowestPrice", new string[] { "n1", info.InventoryCode }, detail.TableName, priceColumn, row);
                }
            }
            errors.Raise();
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : string.Empty;
        }
    }
}
