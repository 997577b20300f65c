namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
    using UFIDA.U8.UAP.Services.BizDAE.Authorizations;
    using UFIDA.U8.UAP.Services.BizDAE.Elements;

    public partial class DBServiceProxy
    {
        /// <summary>
        /// The where condition that limits the property (by its alias in the script) to the values the user
        /// holds rights to: null when the user is not limited, " AND 1=2" when the user holds none.
        /// </summary>
        private string ProcessRowAuth(RowAuthSvrHelper helper, string propertyAlias, RowAuthInfo authInfo, object u8Login)
        {
            string authString = helper.GetAuthString(authInfo.AuthBusObId, authInfo.AuthClassCode, authInfo.AuthFunctionId);
            LogWriter.WriteMessage(string.Format("DBServiceProxy: row auth {0} on {1}: {2}", authInfo.AuthBusObId, propertyAlias, authString));
            if (authString == null || authString.Trim() == "")
                return null;
            if (BeUnEquealScript(authString))
                return " AND 1=2";
            string condition = string.Format("{0} IN ({1})", propertyAlias, authString);
            if (authInfo.NullIsAuthed)
                condition = string.Format("({0} OR {1} IS NULL)", condition, propertyAlias);
            return " AND " + condition;
        }
    }
}
