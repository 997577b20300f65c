using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.CurrentStockServer
{
    /// <summary>The stock on hand a voucher checks and takes (objectId: the voucher type).</summary>
    public interface ICurrentStock
    {
        /// <summary>Checks the voucher's stock lines against the stock on hand.</summary>
        void StockCheck(UFDataSet data, string objectId);

        /// <summary>Checks a stock-up's lines against the stock on hand.</summary>
        void StockCheckByStockUp(UFDataSet data, string objectId);

        /// <summary>Takes (or gives back) the voucher's stock for an operation.</summary>
        void StockControl(UFDataSet data, string objectId, UFBizOperationTypeEnum operation, bool bZeroOut);

        /// <summary>Ends the stock work of the voucher type: with bZeroOut, no stock stays below zero.</summary>
        void CommitStock(string objectId, bool bZeroOut);
    }
}
