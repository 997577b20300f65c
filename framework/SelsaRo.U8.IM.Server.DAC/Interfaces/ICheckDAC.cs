using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Throws when a voucher may no longer be changed or deleted.</summary>
    public interface ICheckDAC
    {
        void CanModifAndDelete(DataSet ds);
    }
}
