using System;
using System.Data;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>
    /// The choice lists (enumerations) of the vouchers, kept as the EX ones are (ex_enum: cenumtype, id, value, ilangid) in
    /// the language of the session (0 simplified Chinese, 1 traditional Chinese, 2 English); and new values typed on a screen.
    /// </summary>
    public class EnumDAC : DACBase, IEnumDAC
    {
        public EnumDAC(LoginService login) : base(login)
        {
        }

        private int LanguageId
        {
            get
            {
                string language = Convert.ToString(login.UserInfo.LanguageID).Trim().ToLowerInvariant();
                return language == "zh-tw" || language == "28" ? 1 : language == "en-us" || language == "0" ? 2 : 0;
            }
        }

        public DataSet GetEnumData(string enumTableName)
        {
            return Query(enumTableName, "select id, value from ex_enum where cenumtype = @p0 and ilangid = @p1 order by id", enumTableName, LanguageId);
        }

        public void SaveArcToDB(string tableName, string fieldValue)
        {
            Execute("if not exists (select 1 from ex_enum where cenumtype = @p0 and value = @p1 and ilangid = @p2) "
                + "insert into ex_enum (cenumtype, id, value, ilangid) select @p0, isnull(max(id), 0) + 1, @p1, @p2 from ex_enum where cenumtype = @p0",
                tableName, fieldValue, LanguageId);
        }
    }
}
