using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Whether an audited import order may be unaudited: no later voucher refers to it.</summary>
    public interface IOrderAuditDAC
    {
        bool CanUnAudit(DataSet ds);
    }
}
