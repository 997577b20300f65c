using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Closes or opens a voucher.</summary>
    public interface IOpenDAC
    {
        void Open(DataSet ds);
        void Close(DataSet ds);
    }
}
