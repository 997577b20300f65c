using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Reads and extends the user-defined enumerations.</summary>
    public interface IEnumDAC
    {
        DataSet GetEnumData(string enumTableName);
        void SaveArcToDB(string tableName, string fieldValue);
    }
}
