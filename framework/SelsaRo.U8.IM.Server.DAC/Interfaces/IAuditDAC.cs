using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Sets or clears the verifier of a voucher.</summary>
    public interface IAuditDAC
    {
        void Audit(DataSet ds);
        void UnAudit(DataSet ds);
    }
}
