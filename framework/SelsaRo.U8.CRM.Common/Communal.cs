using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace SelsaRo.U8.CRM.Common
{
    /// <summary>The CRM's shared conversions (lenient: a value that does not convert gives the default) and error tests.</summary>
    public class Communal
    {
        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        private const string DateFormat = "yyyy-MM-dd";

        private Communal()
        {
        }

        public static decimal Round(decimal value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static double Round(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>A date and time as text, to the second.</summary>
        public static string ToDateTime(DateTime value)
        {
            return value.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>Text as a date and time; DateTime.MinValue when it is empty or no date.</summary>
        public static DateTime ToDateTime(string value)
        {
            DateTime result;
            if (value != null && DateTime.TryParse(value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            if (value != null && DateTime.TryParse(value.Trim(), out result))
            {
                return result;
            }
            return DateTime.MinValue;
        }

        /// <summary>The date part as text.</summary>
        public static string ToDate(DateTime value)
        {
            return value.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>A date that was never set.</summary>
        public static bool IsNull(DateTime value)
        {
            return value == DateTime.MinValue;
        }

        public static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0)
                || (value is DateTime && IsNull((DateTime)value));
        }

        public static decimal ToDecimal(object value, decimal defaultValue)
        {
            decimal result;
            if (value != null && value != DBNull.Value && decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static double ToDouble(object value, double defaultValue)
        {
            double result;
            if (value != null && value != DBNull.Value && double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static int ToInt(object value, int defaultValue)
        {
            int result;
            if (value != null && value != DBNull.Value && int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static bool ToBool(object value, bool defaultValue)
        {
            if (value == null || value == DBNull.Value)
            {
                return defaultValue;
            }
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            bool result;
            if (bool.TryParse(text, out result))
            {
                return result;
            }
            if (text == "1")
            {
                return true;
            }
            if (text == "0")
            {
                return false;
            }
            return defaultValue;
        }

        /// <summary>
        /// The SQL error of a concurrent change: a deadlock victim (1205), a lock time-out (1222) or
        /// an update conflict under snapshot isolation (3960).
        /// </summary>
        public static bool IsDBTransErr(int number)
        {
            return number == 1205 || number == 1222 || number == 3960;
        }

        /// <summary>Whether the error (or one it wraps) is one the CRM's own SQL raised: a user error number, 50000 and up.</summary>
        public static bool IsCustomDBErr(Exception e)
        {
            return FindCustomSqlError(e) != null;
        }

        /// <summary>The number of the CRM's own SQL error as text, or null.</summary>
        public static string GetCustomDBErrNumber(Exception e)
        {
            SqlError error = FindCustomSqlError(e);
            return error == null ? null : error.Number.ToString(CultureInfo.InvariantCulture);
        }

        private static SqlError FindCustomSqlError(Exception e)
        {
            for (Exception x = e; x != null; x = x.InnerException)
            {
                SqlException sql = x as SqlException;
                if (sql == null && x is BizException)
                {
                    sql = ((BizException)x).GetSourceException as SqlException;
                }
                if (sql != null)
                {
                    foreach (SqlError error in sql.Errors)
                    {
                        if (error.Number >= 50000)
                        {
                            return error;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>The resource keys of the exception's messages, joined with the separator (the references that block a change).</summary>
        public static string GetRefStrBizException(BizException biz, string separator)
        {
            StringBuilder text = new StringBuilder();
            MessageErrors errors = biz.GetErrors;
            for (int i = 0; i < errors.Count; i++)
            {
                foreach (MessageError error in errors.GetError(i))
                {
                    if (text.Length > 0)
                    {
                        text.Append(separator);
                    }
                    text.Append(error.Message);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The exception of a change that other data refers to: one message, the given text, with the
        /// referring items (GetRefStrBizException) as its argument.
        /// </summary>
        public static BizException GetRefBizException(BizException biz, string message)
        {
            return new BizException("RefErr", message, GetRefStrBizException(biz, ","));
        }
    }
}
