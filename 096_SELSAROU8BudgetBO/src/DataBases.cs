/*
 * Plain holder for a server name, a code and a year, all kept as strings in private fields with no
 * validation or conversion; each one is null until it is set.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// DataBases 的摘要说明
    /// </summary>
    public class DataBases
    {
        private string mServerName;
        private string mCode;
        private string mYear;

        public DataBases()
        {
        }

        public string ServerName
        {
            get { return mServerName; }
            set { mServerName = value; }
        }
        public string Code
        {
            get { return mCode; }
            set { mCode = value; }
        }
        public string Year
        {
            get { return mYear; }
            set { mYear = value; }
        }
    }
}
