using System;
using System.Data;
using SelsaRo.U8.IM.Common.args;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Locks or unlocks one voucher of a batch.</summary>
    public interface IBatchLockDAC
    {
        void LockVoucher(ImLockArgs arg);
        void UnLockVoucher(ImLockArgs arg);
    }
}
