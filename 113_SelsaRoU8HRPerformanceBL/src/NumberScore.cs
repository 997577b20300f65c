/*
 * Holds a numeric score as a DoubleEx and exposes it as text through IScore.Value. A blank string
 * stored through Value makes the number null, and a null number reads back as an empty string.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;

using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// 分值的计分方式，适用于分值的情况下
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NumberScore : IScore
    {
        /// <summary>
        /// Numeric state. Its value is carried as text and is null when no score is set.
        /// </summary>
        private DoubleEx _Value = new DoubleEx();  //内部实现Double值
        private StringEX _Return = new StringEX();  //返回值

        public NumberScore()
        {
        }


        #region IScore 成员

        public SelsaRo.U8.HR.Common.DataType.StringEX Value
        {
            get
            {
                // The getter refreshes and returns the same StringEX instance every time, so
                // earlier results and the object last passed to the setter change with each read.
                if (this._Value.IsNull)
                {
                    this._Return.Value = "";
                }
                else
                {
                    this._Return.Value = this._Value.Value;
                }
                return this._Return;
            }
            set
            {
                // Keeps the caller's StringEX as the returned instance, and later reads overwrite
                // its Value.
                this._Return = value;
                // Whitespace-only input clears the score. For example, "  " gives a null number,
                // and the next read returns "". A value such as "85" is stored as the number's
                // text.
                if (this._Return.Value.Trim() == "")
                {
                    this._Value.Value = null;
                }
                else
                {
                    this._Value.Value = this._Return.Value;
                }
            }
        }

        #endregion

      
    }

}
