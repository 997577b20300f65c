/*
 * Queues arrival lines in st_entryledgerbuffer as rows tagged with a voucher type and an action.
 * One method copies chosen lines of an arrival, the other copies all of its lines. The rows are
 * read straight from pu_arrivalvouchs in one insert-select, so only lines that exist at that
 * moment are queued.
 */
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Queues the arrival lines whose stock changed in the stock ledger buffer, from which current stock is updated.</summary>
    public class CurrentStockDAC : DACBase, ICurrentStockDAC
    {
        public CurrentStockDAC(LoginService login) : base(login)
        {
        }

        public void InsertDataToEntryLedgerBufferByAutoIds(string objectId, CurrentStockChangeAction action, int id, string autoids)
        {
            // IdList turns " 3, 5 " into "3,5" and throws a FormatException on a non-number before
            // any SQL runs. An empty list gives "in (null)", so nothing is inserted.
            Execute("insert into st_entryledgerbuffer (cvouchtype, caction, id, autoid) select @p0, @p1, id, autoid from pu_arrivalvouchs where id = @p2 and autoid in (" + IdList(autoids) + ")",
                objectId, action.ToString(), id);
        }

        public void InsertDataToEntryLedgerBufferById(string objectId, CurrentStockChangeAction action, int id)
        {
            // The action is stored as its enum name.
            Execute("insert into st_entryledgerbuffer (cvouchtype, caction, id, autoid) select @p0, @p1, id, autoid from pu_arrivalvouchs where id = @p2",
                objectId, action.ToString(), id);
        }

    }
}
