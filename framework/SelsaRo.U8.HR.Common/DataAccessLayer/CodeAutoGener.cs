using System;
using System.Collections;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Common.DataAccessLayer
{
    /// <summary>
    /// Makes the codes of new records of a function (the key): the date given, the time of the call and
    /// a serial of the key in the process, e.g. 2024031509301501.
    /// </summary>
    public class CodeAutoGener
    {
        private static readonly Hashtable _serials = new Hashtable();

        public static StringEX GenCode(StringEX key, DateEX date)
        {
            int serial;
            lock (_serials)
            {
                serial = (_serials.ContainsKey(key.Value) ? (int)_serials[key.Value] : 0) % 99 + 1;
                _serials[key.Value] = serial;
            }
            DateTime day = date.IsNull ? DateTime.Today : DateTime.Parse(date.Value);
            return new StringEX(day.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + serial.ToString("00"));
        }
    }
}
