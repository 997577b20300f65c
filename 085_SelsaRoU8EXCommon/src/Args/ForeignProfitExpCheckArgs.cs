/*
 * Extends the expense check with a third code, exchcode, which must also match for two checks to
 * be equal.
 */
using System;

namespace SelsaRo.U8.EX.Common.Args
{
    /// <summary>
    /// 用于控制在进行委托代销费用支出检查时访问数据库的参数类
    /// </summary>
    [Serializable]
    public class ForeignProfitExpCheckArgs : ExpCheckArgs
    {
        #region 字段
        private string _exchcode = string.Empty; 
        #endregion

        public ForeignProfitExpCheckArgs(string expccode, string expcode, string exchcode, string guidOfCurrentRow)
            :base(expccode,expcode,guidOfCurrentRow)
        {
            this._exchcode = exchcode;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ForeignProfitExpCheckArgs)) return false;

            ForeignProfitExpCheckArgs args = (ForeignProfitExpCheckArgs)obj;
            // An empty exchcode on the other object makes it unequal before the base comparison
            // runs.
            if (args._exchcode == string.Empty) return false;

            // base.Equals still requires both codes to match and the row GUIDs to differ.
            return base.Equals(obj) && args._exchcode.Equals(this._exchcode);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
