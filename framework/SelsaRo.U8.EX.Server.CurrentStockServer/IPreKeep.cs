using System.Data;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.CurrentStockServer
{
    /// <summary>The stock an order keeps for its lines (the reservation, fprekeepchdqty).</summary>
    public interface IPreKeep
    {
        /// <summary>Whether a failure is thrown (else the reservation is left as it is).</summary>
        bool ThrowException { get; set; }

        void DeletePreKeep(Order data, ADODB.Connection conn);

        void DeletePreKeep(UFDataRowView line, ADODB.Connection conn);

        void DeletePreKeep(DataRow line, ADODB.Connection conn);
    }
}
