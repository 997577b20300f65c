using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Server.BusinessObject.Common;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade
{
    /// <summary>The persistence of each EX voucher type (EX20 ... EX31).</summary>
    internal static class VoucherTypes
    {
        public static VoucherPersist Persist(LoginService login, string objectId)
        {
            switch ((objectId ?? string.Empty).ToUpperInvariant())
            {
                case "EX20": return new PriceArchivePersist(login);
                case "EX22": return new QuotationPersist(login);
                case "EX23": return new OrderPersist(login);
                case "EX24": return new ConsignmentPersist(login);
                case "EX25": return new UnconsignmentPersist(login);
                case "EX26": return new InvoicePersist(login);
                case "EX27": return new UnInvoicePersist(login);
                case "EX28": return new CreditPersist(login);
                case "EX29": return new FarePersist(login);
                case "EX30": return new StockupPersist(login);
                case "EX31": return new PackingPersist(login);
            }
            throw new ArgumentException("no EX voucher type " + objectId, "objectId");
        }
    }

    /// <summary>
    /// The lists a voucher is made from (the refer form): the lines of the source vouchers
    /// (objectId) the filter selects, within the user's data permissions for the work.
    /// </summary>
    public class ReferFormQueryBF : BusinessFacadeBase
    {
        public UFDataSet GetListData(string objectId, string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            return GetListData(objectId, ref filter, orderBy, pageSize, operation);
        }

        /// <summary>The list; the filter comes back with the user's data permissions added, as the list was read.</summary>
        public UFDataSet GetListData(string objectId, ref string filter, string orderBy, int pageSize, UFBizOperationTypeEnum operation)
        {
            string auth = DataAuthManager.GetAuthString(login, objectId, operation);
            if (auth.Length > 0)
            {
                filter = string.IsNullOrEmpty(filter) || filter.Trim().Length == 0 ? auth : "(" + filter + ") and " + auth;
            }
            return VoucherTypes.Persist(login, objectId).GetListData(filter, orderBy, pageSize, true);
        }
    }

    /// <summary>
    /// The outbound transport of a stock-up (EX30) or packing (EX31) voucher, as its window shows it:
    /// the voucher's header (OuterHeader), its lines (OuterDetail) and the transport information the
    /// header carries (OuterInfo).
    /// </summary>
    public class OuterVoucherQueryBF : BusinessFacadeBase
    {
        public UFDataSet GetData(string objectId, int id)
        {
            DataSet voucher = (DataSet)VoucherTypes.Persist(login, objectId == "EX30" ? "EX30" : "EX31").GetData(id).InnerDataSet;
            DataSet outer = new DataSet();
            DataTable header = voucher.Tables[0].Copy();
            header.TableName = VoucherSections.OuterHeader;
            DataTable detail = voucher.Tables[1].Copy();
            detail.TableName = VoucherSections.OuterDetail;
            DataTable info = voucher.Tables[0].Copy();
            info.TableName = VoucherSections.OuterInfo;
            outer.Tables.Add(header);
            outer.Tables.Add(detail);
            outer.Tables.Add(info);
            outer.AcceptChanges();
            return new UFDataSet(outer);
        }
    }

    /// <summary>Fills the cost prices of a voucher's lines by a cost measure (a CostMeasureType, by name or number).</summary>
    public class ReteriveCostBF : BusinessFacadeBase
    {
        public void SetCost(ref UFDataSet data, string tableName, string measure)
        {
            CostMeasureType type = (CostMeasureType)Enum.Parse(typeof(CostMeasureType), measure, true);
            ISetCost setter = SetCostFactory.GetSetCost(type, login);
            if (setter == null)
            {
                throw new ArgumentException("no cost measure " + measure, "measure");
            }
            setter.SetCost(ref data, tableName);
        }
    }
}

namespace SelsaRo.U8.EX.Server.BusinessFacade.UniQuery
{
    /// <summary>
    /// The vouchers of a type (uniQueryType: its object id) a voucher's lines are linked to: those
    /// made from the lines and those the lines were made from; their ids in the table "Table".
    /// </summary>
    public class EXCommonUniQueryBF : BusinessFacadeBase, IUniQueryBF
    {
        public UFDataSet UniQuery(string objectId, UFDataSet data, string uniQueryType)
        {
            ArrayList guids = new ArrayList();
            foreach (DataRow line in ((DataSet)data.InnerDataSet).Tables[0].Rows)
            {
                if (line.RowState != DataRowState.Deleted && line.Table.Columns.Contains("guids") && line["guids"] != DBNull.Value)
                {
                    guids.Add(line["guids"].ToString());
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(new InnerBizPersist(login).GetLinkedVoucherIds(objectId, (string[])guids.ToArray(typeof(string)), uniQueryType));
            return new UFDataSet(ds);
        }
    }
}
