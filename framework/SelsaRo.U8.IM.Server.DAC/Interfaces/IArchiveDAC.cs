using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Reads an archive (inventory, company) by codes, or its default entry.</summary>
    public interface IArchiveDAC
    {
        DataSet GetArchive(string codes);
        DataTable GetDefault();
    }
}
