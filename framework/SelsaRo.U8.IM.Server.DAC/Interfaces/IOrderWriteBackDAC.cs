using System;
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Writes an import order line back to its source voucher; returns a WriteFlag.</summary>
    public interface IOrderWriteBackDAC
    {
        int WriteBackWhenAdd(Order.OrderDetailsRow row);
        int WriteBackWhenUpdate(Order.OrderDetailsRow row);
        int WriteBackWhenDelete(DataRowView row);
    }
}
