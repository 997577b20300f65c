using System;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.Ex.InterfaceProxy.Ex
{
    /// <summary>
    /// Writes to an export order line what the orders made of it took: the export module's
    /// procedure (command "SoToMoWriteBackEx" of the MO process commands) on the account database
    /// of the caller's sign-in. The line's timestamp comes back changed; a refusal comes back as
    /// its message.
    /// </summary>
    public class OrderWriteBackSrv : DACObject
    {
        public OrderWriteBackSrv(CalledContext calledContext)
        {
            Context call = new Context();
            call.calledContext = calledContext;
            context = call;
        }

        /// <summary>
        /// operation: 1 add, 2 take back, 3 as generated; voucherType the order's voucher ("MO21");
        /// moDId the order line; qty the quantity; soId the export order; user the one who does it.
        /// </summary>
        public void SoToMoWriteBackEx(int operation, string voucherType, int moDId, decimal qty, int soId, string user, ref string ufts, ref string error)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@Operation", operation);
            parameters.Add("@VouchType", voucherType);
            parameters.Add("@MoDId", moDId);
            parameters.Add("@Qty", qty);
            parameters.Add("@SoId", soId);
            parameters.Add("@User", user);
            parameters.Add("@Ufts", ufts);
            parameters.Add("@ErrMsg", error);
            _ExecuteNonQuery("MO", "SQLCMomProcess", "SoToMoWriteBackEx", EnumSqlFunctionType.DBSP, parameters);
            ufts = Convert.ToString(parameters["@Ufts"]);
            error = parameters["@ErrMsg"] == null || parameters["@ErrMsg"] is DBNull ? string.Empty : Convert.ToString(parameters["@ErrMsg"]);
        }
    }
}
