using System;
using System.Collections.Specialized;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Reads an archive (inventory, company) by code (or codes), or its default entry.</summary>
    public interface IArchiveDAC
    {
        DataSet GetArchive(string code);
        DataSet GetArchive(StringCollection codes);
        DataTable GetDefault();
    }
}
