// The budget's name for the expression engine (framework code missing from the repo): the engine is
// part 111 (SelsaRo.U8.Framework.NEP); the budget sign-in binds it to the account's U8 service functions.
namespace UFIDA.U8.Framework.Expr
{
    public class Expression : SelsaRo.U8.Framework.NEP.Expression
    {
        public string DataSource { get; private set; }
        public string Year { get; private set; }
        public string EndDate { get; private set; }
        public string Server { get; private set; }

        /// <summary>
        /// Binds the U8 service functions to an account, year, closing date and application server.
        /// </summary>
        public bool AddU8ServiceFunctions(string dataSource, string year, string endDate, string server)
        {
            DataSource = dataSource;
            Year = year;
            EndDate = endDate;
            Server = server;
            return true;
        }
    }
}
