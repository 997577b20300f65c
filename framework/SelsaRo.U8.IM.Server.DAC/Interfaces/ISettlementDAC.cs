using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Reads the settlement columns of a settlement view.</summary>
    public interface ISettlementDAC
    {
        DataSet GetColData(string filter, string order, string viewName, bool select);
    }
}
