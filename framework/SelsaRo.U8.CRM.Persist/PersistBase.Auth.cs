namespace SelsaRo.U8.CRM.Persist
{
    public partial class PersistBase
    {
        /// <summary>
        /// The condition that keeps a column to the records an authorization string allows: the
        /// string is a value list or a subquery from the authorization service, "" when the data is
        /// not under control (no condition) and "1=2" when nothing is allowed.
        /// </summary>
        protected static string AuthCondition(string column, string auth)
        {
            if (auth == null || auth.Trim().Length == 0)
            {
                return "";
            }
            if (auth.Trim() == "1=2")
            {
                return " AND 1=2";
            }
            return " AND " + Name(column) + " IN (" + auth + ")";
        }
    }
}
