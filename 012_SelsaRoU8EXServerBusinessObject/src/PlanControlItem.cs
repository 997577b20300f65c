/*
 * Groups a cordercode string with irowno and iexecutetime integers in one mutable object; the
 * constructor sets all three, and each property reads or replaces its field without checks.
 */
namespace SelsaRo.U8.EX.Server.BusinessObject
{
    internal class PlanControlItem
    {
        private string _cordercode = string.Empty;
        private int _irowno = 0;
        private int _iexecutetime = 0;
        /// <summary>
        /// Stores arguments as given, so a null code replaces the empty-string default.
        /// </summary>
        internal PlanControlItem(string code,int rowno,int executetime)
        {
            _cordercode = code;
            _irowno = rowno;
            _iexecutetime = executetime;
        }

        internal string cordercode
        {
            get { return _cordercode; }
            set { _cordercode = value; }
        }

        internal int irowno
        {
            get { return _irowno; }
            set { _irowno = value; }
        }

        internal int iexecutetime
        {
            get { return _iexecutetime; }
            set { _iexecutetime = value; }
        }
    }
}
