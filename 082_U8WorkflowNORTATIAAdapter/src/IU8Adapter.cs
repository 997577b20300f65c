/*
 * Declares one entry point that takes a request type with voucher, account, user and approval
 * fields and returns a reply string.
 */
namespace U8Workflow.NORTATIA.Adapter
{
    internal interface IU8Adapter
    {
        string ExecuteReq(string type, string voucherType, string voucherCode, string voucherId,
            string accountId, string year, string userId, string appServer, string dataSource, short auditAction,
                string opinion, string assginTime, string date, string timestamp, string taskType);
    }
}
