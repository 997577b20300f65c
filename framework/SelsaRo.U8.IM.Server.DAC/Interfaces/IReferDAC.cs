using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Reads the source vouchers another voucher is made from (refer forms).</summary>
    public interface IReferDAC
    {
        DataSet GetSourceData(string mckey, string filter);
    }
}
