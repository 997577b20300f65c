/*
 * Reads and adds to the choice lists of IM vouchers through EnumBO, building a new one from the
 * context's login on each call.
 */
using System.Data;
using SelsaRo.U8.IM.Server.BusinessObject;

namespace SelsaRo.U8.IM.Server.BusinessFacade
{
    /// <summary>The enumeration archives (choice lists) of the IM vouchers.</summary>
    public class EnumBF : BFBase
    {
        public DataSet GetEnumData(string enumTableName)
        {
            return new EnumBO(login).GetEnumData(enumTableName);
        }

        public void SaveArcToDB(string tableName, string fieldValue)
        {
            new EnumBO(login).SaveArcToDB(tableName, fieldValue);
        }
    }
}
