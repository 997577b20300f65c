using System;

namespace SelsaRo.U8.WELNOREN.DAC.DataProviderSvr
{
    /// <summary>
    /// Reserves ids of a voucher type (the table a row goes to, "mom_moallocate", ...) from the id
    /// counters of the signed-in account, on this site of the database.
    /// </summary>
    public class BillIDGetter : DACObject
    {
        /// <summary>Reserves amount ids: start is the first of the block and end the last.</summary>
        public void GetBillID(string voucherType, int amount, ref int start, ref int end)
        {
            ExecuteParameters site = new ExecuteParameters();
            _ExecuteNonQuery("WELNOREN", "SQLCBill", "GetRemoteID", EnumSqlFunctionType.ExecuteStoreProc, site);

            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@RemoteId", site["@RemoteId"]);
            parameters.Add("@cAcc_Id", _ContextHelper.UserAccountId);
            parameters.Add("@cVouchType", voucherType);
            parameters.Add("@iAmount", amount);
            _ExecuteNonQuery("WELNOREN", "SQLCBill", "GetID", EnumSqlFunctionType.ExecuteStoreProc, parameters);
            start = Convert.ToInt32(parameters["@iFatherId"]);
            end = Convert.ToInt32(parameters["@iChildId"]);
        }
    }
}
