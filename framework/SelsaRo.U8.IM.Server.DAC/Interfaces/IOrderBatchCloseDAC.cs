using System;
using System.Data;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Closes or opens a whole voucher of a batch.</summary>
    public interface IOrderBatchCloseDAC
    {
        void CloseVoucher(CloseArgs arg);
        void OpenVoucher(CloseArgs arg);
    }
}
