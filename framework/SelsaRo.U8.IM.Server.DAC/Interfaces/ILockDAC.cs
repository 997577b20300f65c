using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Locks or unlocks a voucher.</summary>
    public interface ILockDAC
    {
        void Lock(DataSet ds);
        void UnLock(DataSet ds);
    }
}
