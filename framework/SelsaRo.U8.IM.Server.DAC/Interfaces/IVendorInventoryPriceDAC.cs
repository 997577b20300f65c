using System;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>The latest price of a vendor for an inventory.</summary>
    public interface IVendorInventoryPriceDAC
    {
        decimal QueryVendorInventoryPrice(Hashtable param);
    }
}
