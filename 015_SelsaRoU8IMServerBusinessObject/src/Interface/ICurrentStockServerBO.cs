/*
 * Declares inserting entries into a ledger buffer, either by id or by an autoid string, and
 * committing stock for an object id.
 */
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Common;
namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    public interface ICurrentStockServerBO
    {
        void InsertDataToEntryLedgerBufferByAutoIds(string objectId, CurrentStockChangeAction action, int id, string autoids);
        void InsertDataToEntryLedgerBufferById(string objectId, CurrentStockChangeAction action, int id);
        void CommitStock(LoginService login, string objectid, bool bcheck);
    }
}
