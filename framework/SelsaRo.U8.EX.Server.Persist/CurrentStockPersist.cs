using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>Writes the stock ledger buffer of the unconsignments (ex_entryledgerbuffer).</summary>
    public class CurrentStockPersist : PersistBase, ICurrentStockPersist
    {
        public CurrentStockPersist(LoginService login)
            : base(login)
        {
        }

        public void InsertDataToEntryLedgerBuffer(string objectId, CurrentStockChangeAction action, int id)
        {
            InsertDataToEntryLedgerBuffer(objectId, action, id, string.Empty);
        }

        /// <summary>One buffer row a voucher line (all lines of the voucher when autoids is "").</summary>
        public void InsertDataToEntryLedgerBuffer(string objectId, CurrentStockChangeAction action, int id, string autoids)
        {
            Execute("insert into ex_entryledgerbuffer (cobjectid, id, autoid, iaction) select @p0, id, autoid, @p2 from ex_consignmentdetail"
                + " where id = @p1 and (@p3 = '' or charindex(',' + convert(nvarchar(20), autoid) + ',', ',' + @p3 + ',') > 0)",
                objectId, id, (int)action, autoids ?? string.Empty);
        }
    }
}
