/*
 * Plain data holders for a scheme formula. SchemeFormulaDetail carries a code, name, type,
 * absolute flag and availability flag, all as strings, and references one SaveDetail, one
 * LowGradeDetail and one GravenessDetail. Those three share one shape: two signs, a colour and two
 * values, all strings. Each names its value properties differently (SafeValue, LowgradeValue,
 * GravenessValue). None of the classes parses, validates or links its values; every property is a
 * plain read-write field, and nothing is set until a caller assigns it.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
    public class SchemeFormulaDetail
    {
        /// <summary>
        /// The three detail references start null because the constructor creates none, so callers
        /// must assign them before reading their properties.
        /// </summary>
        private SaveDetail mSaveDetail;
        private LowGradeDetail mLowGradeDetail;
        private GravenessDetail mGravenessDetail;
        private string mCode;
        private string mName;
        /// <summary>
        /// Stored as text, so the codes listed on Type compare as strings, not numbers, and nothing
        /// here checks that a value is one of them.
        /// </summary>
        private string mType;
        private string mIsAbsolute;
        private string mIsAvail;

        public SchemeFormulaDetail()
        {
        }

        public SaveDetail SaveDetail
        {
            set
            {
                mSaveDetail = value;
            }
            get
            {
                return mSaveDetail;
            }
        }
        public LowGradeDetail LowGradeDetail
        {
            set
            {
                mLowGradeDetail = value;
            }
            get
            {
                return mLowGradeDetail;
            }
        }
        public GravenessDetail GravenessDetail //严重度
        {
            set
            {
                mGravenessDetail = value;
            }
            get
            {
                return mGravenessDetail;
            }
        }
        public string Code
        {
            set
            {
                mCode = value;
            }
            get
            {
                return mCode;
            }
        }
        public string Name
        {
            set
            {
                mName = value;
            }
            get
            {
                return mName;
            }
        }

        /// <summary>
        /// 0，扩大；1，缩小;2,特殊用途
        /// </summary>
        public string Type
        {
            set
            {
                mType = value;
            }
            get
            {
                return mType;
            }
        }

        /// <summary>
        /// 0’百分比‘，1’绝对值‘
        /// </summary>
        public string IsAbsolute
        {
            set
            {
                mIsAbsolute = value;
            }
            get
            {
                return mIsAbsolute;
            }
        }

        public string IsAvail
        {
            set
            {
                mIsAvail = value;
            }
            get
            {
                return mIsAvail;
            }
        }
    }
    /// <summary>
    /// The two signs, the colour and the two safe values are independent strings. Nothing ties
    /// Sign1 to SafeValue1 or checks that the values are numeric.
    /// </summary>
    public class SaveDetail
    {
        private string mSign1;
        private string mSign2;
        private string mColor;
        private string mSafeValue1;
        private string mSafeValue2;

        public SaveDetail()
        {
        }

        public string Sign1
        {
            set
            {
                mSign1 = value;
            }
            get
            {
                return mSign1;
            }
        }
        public string Sign2
        {
            set
            {
                mSign2 = value;
            }
            get
            {
                return mSign2;
            }
        }
        public string Color
        {
            set
            {
                mColor = value;
            }
            get
            {
                return mColor;
            }
        }
        public string SafeValue1
        {
            set
            {
                mSafeValue1 = value;
            }
            get
            {
                return mSafeValue1;
            }
        }
        public string SafeValue2
        {
            set
            {
                mSafeValue2 = value;
            }
            get
            {
                return mSafeValue2;
            }
        }
    }
    /// <summary>
    /// Same layout as SaveDetail, but its values are named LowgradeValue1 and LowgradeValue2, so
    /// code that handles the three detail kinds alike must map each value name separately.
    /// </summary>
    public class LowGradeDetail
    {
        private string mSign1;
        private string mSign2;
        private string mColor;
        private string mLowgradeValue1;
        private string mLowgradeValue2;

        public LowGradeDetail()
        {
        }

        public string Sign1
        {
            set
            {
                mSign1 = value;
            }
            get
            {
                return mSign1;
            }
        }
        public string Sign2
        {
            set
            {
                mSign2 = value;
            }
            get
            {
                return mSign2;
            }
        }
        public string Color
        {
            set
            {
                mColor = value;
            }
            get
            {
                return mColor;
            }
        }
        public string LowgradeValue1
        {
            set
            {
                mLowgradeValue1 = value;
            }
            get
            {
                return mLowgradeValue1;
            }
        }
        public string LowgradeValue2
        {
            set
            {
                mLowgradeValue2 = value;
            }
            get
            {
                return mLowgradeValue2;
            }
        }
    }
    /// <summary>
    /// Same layout again, with the values named GravenessValue1 and GravenessValue2. Like the other
    /// two, it holds no link back to the SchemeFormulaDetail that references it.
    /// </summary>
    public class GravenessDetail
    {
        private string mSign1;
        private string mSign2;
        private string mColor;
        private string mGravenessValue1;
        private string mGravenessValue2;

        public GravenessDetail()
        {
        }

        public string Sign1
        {
            set
            {
                mSign1 = value;
            }
            get
            {
                return mSign1;
            }
        }
        public string Sign2
        {
            set
            {
                mSign2 = value;
            }
            get
            {
                return mSign2;
            }
        }
        public string Color
        {
            set
            {
                mColor = value;
            }
            get
            {
                return mColor;
            }
        }
        public string GravenessValue1
        {
            set
            {
                mGravenessValue1 = value;
            }
            get
            {
                return mGravenessValue1;
            }
        }
        public string GravenessValue2
        {
            set
            {
                mGravenessValue2 = value;
            }
            get
            {
                return mGravenessValue2;
            }
        }
    }
}
