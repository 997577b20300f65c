using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Writes arrival lines back to their source order.</summary>
    public interface IArrivalWriteBackDAC
    {
    }
}
