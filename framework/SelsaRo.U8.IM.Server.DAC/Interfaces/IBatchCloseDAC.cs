using System;
using System.Data;
using System.Collections.Specialized;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Closes or opens the lines of a batch through a temporary table of their autoids.</summary>
    public interface IBatchCloseDAC
    {
        string CreateTemplateTableForClose();
        void LockUFTS(CloseArgs arg, string tableName, string filter);
        void InsertCloseAutoidToTempTable(CloseArgs arg, string tableName, string autoids, bool close);
        void DeleteCloseTemplateData(string tableName, int id, string autoids);
        void BatchClose(string tableName, bool isWhole, string userName, DateTime closeDate);
        void BatchOpen(string tableName, bool isWhole);
        StringCollection CloseCheck(string autoids);
    }
}
