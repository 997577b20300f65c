using System.Data;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>User-defined enumerations: the values of one enumeration table, and new values typed on a screen.</summary>
    public class EnumDAC : DACBase, IEnumDAC
    {
        public EnumDAC(LoginService login) : base(login)
        {
        }

        public DataSet GetEnumData(string enumTableName)
        {
            return Query(enumTableName, "select * from " + enumTableName);
        }

        public void SaveArcToDB(string tableName, string fieldValue)
        {
            Execute("if not exists (select 1 from " + tableName + " where cname = @p0) insert into " + tableName + " (cname) values (@p0)", fieldValue);
        }
    }
}
