using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Saves the changed rows of a voucher table and deletes a voucher.</summary>
    public interface IPersistDAC
    {
        void Persist(DataTable table);
        int Delete(DataSet ds);
    }
}
