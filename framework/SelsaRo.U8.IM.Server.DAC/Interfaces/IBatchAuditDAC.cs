using System;
using System.Data;
using SelsaRo.U8.IM.Common.args;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Audits or unaudits one voucher of a batch.</summary>
    public interface IBatchAuditDAC
    {
        void AuditVoucher(ImAuditArgs arg);
        void UnAuditVoucher(ImAuditArgs arg);
    }
}
