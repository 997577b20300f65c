namespace SelsaRo.U8.HR.Common.DataAccessLayer
{
    /// <summary>
    /// The range of records a collection manager covers: a select (by default every column of
    /// TableCode), a condition and an order. SelectString gives the whole statement.
    /// </summary>
    public class SQLEntity
    {
        private string _select = "";
        private string _tableCode = "";
        private string _condition = "";
        private string _order = "";

        public string TableCode
        {
            get { return _tableCode; }
            set { _tableCode = value ?? ""; }
        }

        public string Condition
        {
            get { return _condition; }
            set { _condition = value ?? ""; }
        }

        public string Order
        {
            get { return _order; }
            set { _order = value ?? ""; }
        }

        public string SelectString
        {
            get
            {
                string sql = _select.Trim().Length > 0 ? _select : "select * from " + _tableCode;
                if (_condition.Trim().Length > 0)
                    sql += (sql.ToLowerInvariant().Contains(" where ") ? " and (" : " where (") + _condition + ")";
                if (_order.Trim().Length > 0)
                    sql += " order by " + _order;
                return sql;
            }
            set { _select = value ?? ""; }
        }
    }
}
