using System.Data;
using SelsaRo.U8.IM.Server.DAC.Service;

namespace SelsaRo.U8.IM.Server.BusinessFacade
{
    /// <summary>The voucher flow of a voucher's lines: the vouchers they came from ("up") or went on to (any other type).</summary>
    public class UniQueryBF : BFBase
    {
        public DataSet UniQuery(string objectId, DataSet lines, string uniQueryType)
        {
            return new VoucherServiceDAC(login).UniQuery(objectId, lines.Tables[0], string.Equals(uniQueryType, "up", System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
