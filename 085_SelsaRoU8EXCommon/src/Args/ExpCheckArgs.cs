/*
 * Identifies one expense check by two codes and the GUID of the row it came from, and defines
 * equality so a check can be matched against other rows that carry the same codes.
 */
using System;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 用于控制在进行费用支出检查时，访问数据库执行检查的参数类
    /// </summary>
    [Serializable]
    public class ExpCheckArgs
    {
        #region 字段
        protected string _expcode = string.Empty;
        protected string _expccode = string.Empty;
        protected string _guidOfCurrentRow = string.Empty;
        #endregion

        public ExpCheckArgs(string expccode, string expcode, string guidOfCurrentRow)
        {
            // This delegates to initialize, so the same three values can later be reset on an
            // existing instance.
            initialize(expccode, expcode, guidOfCurrentRow);
        }

        public void initialize(string expccode, string expcode, string guidOfCurrentRow)
        {
            this._expcode = expcode;
            this._expccode = expccode;
            this._guidOfCurrentRow = guidOfCurrentRow;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ExpCheckArgs)) return false;

            ExpCheckArgs args = (ExpCheckArgs)obj;
            // If the other object has both codes empty, it is never equal to anything.
            if (args._expccode == string.Empty && args._expcode == string.Empty) return false;

            // Two checks are equal only when both codes match and the row GUIDs differ. For
            // example, A/X from row 1 equals A/X from row 2 but not A/X from row 1.
            return args._expccode.Equals(this._expccode)
                && args._expcode.Equals(this._expcode)
                && !args._guidOfCurrentRow.Equals(this._guidOfCurrentRow);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
