using System;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>
    /// The sign or range a numeric field must keep. The names come in several spellings across
    /// the vouchers; each stands for one of: greater than zero, zero or greater, zero, zero or
    /// less, less than zero, or between Low and High.
    /// </summary>
    public enum zeroCheckEnum
    {
        NotZero = 0,
        LargeThanZero = NotZero,
        MustBigZero = NotZero,
        MustGreaterZero = NotZero,
        mustBigThanZero = NotZero,
        大于0 = NotZero,
        NotNegative = 1,
        LargeOrEqualZero = NotNegative,
        MustBigOrEqualZero = NotNegative,
        MustGreaterOrEqualZero = NotNegative,
        大于等于0 = NotNegative,
        ExistZero = 2,
        MustEqualZero = ExistZero,
        等于0 = ExistZero,
        NotPositive = 3,
        SmallOrEqualZero = NotPositive,
        MustLessOrEqualZero = NotPositive,
        MustSmallOrEqualZero = NotPositive,
        小于等于0 = NotPositive,
        Negative = 4,
        SmallThanZero = Negative,
        MustLessZero = Negative,
        MustSmallZore = Negative,
        小于0 = Negative,
        Area = 5,
        Between = Area,
        MustBetween = Area,
        SpecifyRange = Area,
        区间 = Area
    }

    /// <summary>A sign or range check of a field (CheckAttr) and the resource id of its message.</summary>
    [Serializable]
    public class ZeroCheckInfo
    {
        private zeroCheckEnum checkAttr;
        private string errString;
        private decimal low;
        private decimal high;

        public ZeroCheckInfo(zeroCheckEnum checkAttr, string errString)
        {
            this.checkAttr = checkAttr;
            this.errString = errString;
        }

        public ZeroCheckInfo(zeroCheckEnum checkAttr, string errString, decimal low, decimal high)
            : this(checkAttr, errString)
        {
            this.low = low;
            this.high = high;
        }

        public zeroCheckEnum CheckAttr
        {
            get { return checkAttr; }
        }

        public string ErrString
        {
            get { return errString; }
        }

        public decimal Low
        {
            get { return low; }
        }

        public decimal High
        {
            get { return high; }
        }
    }
}
