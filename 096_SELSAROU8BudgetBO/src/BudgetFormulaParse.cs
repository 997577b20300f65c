/*
 * Carries the parts of one budget formula as independent settable values, one private field per
 * public property. The class does no parsing or checking and keeps no links between the values.
 * Because it is marked Serializable, the runtime's serializers can copy its fields.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 预算公式解析类
	/// </summary>
    [Serializable]
    public class BudgetFormulaParse
    {
        /// <summary>
        /// Defaults to 0 until set. Every string field below starts as null, so reading a property
        /// before assigning it gives null, not an empty string.
        /// </summary>
        private int mIndex;
        private string mExpr;

        private string mVersion;
        private string mItem;
        private string mTarget;
        private string mPeriodType;
        private string mPeriod;
        /// <summary>
        /// Key and code fields come in numbered pairs 1 to 3. Nothing ties a key to its code, so
        /// each one must be set separately.
        /// </summary>
        private string mCaliberKey1;
        private string mCaliberCode1;
        private string mCaliberKey2;
        private string mCaliberCode2;
        private string mCaliberKey3;
        private string mCaliberCode3;
        private string mAccount;

        /// <summary>
        /// Year and Stamp are plain strings, and no date or number format is checked when they are
        /// assigned.
        /// </summary>
        private string mYear;

        private string mStamp; 

       
        /// <summary>
        /// Leaves every field at its default. Values are filled in afterwards through the
        /// properties.
        /// </summary>
        public BudgetFormulaParse()
        {
        }

        public int Index
        {
            get { return mIndex; }
            set { mIndex = value; }
        }


        public string Expr
        {
            get { return mExpr; }
            set { mExpr = value; }
        }

        public string Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }
    

        public string Item
        {
            get { return mItem; }
            set { mItem = value; }
        }
        public string Target
        {
            get { return mTarget; }
            set { mTarget = value; }
        }
        public string PeriodType
        {
            get { return mPeriodType; }
            set { mPeriodType = value; }
        }
        public string Period
        {
            get { return mPeriod; }
            set { mPeriod = value; }
        }
        public string CaliberKey1
        {
            get { return mCaliberKey1; }
            set { mCaliberKey1 = value; }
        }
        public string CaliberCode1
        {
            get { return mCaliberCode1; }
            set { mCaliberCode1 = value; }
        }
        public string CaliberKey2
        {
            get { return mCaliberKey2; }
            set { mCaliberKey2 = value; }
        }
        public string CaliberCode2
        {
            get { return mCaliberCode2; }
            set { mCaliberCode2 = value; }
        }
        public string CaliberKey3
        {
            get { return mCaliberKey3; }
            set { mCaliberKey3 = value; }
        }
        public string CaliberCode3
        {
            get { return mCaliberCode3; }
            set { mCaliberCode3 = value; }
        }
        public string Account
        {
            get { return mAccount; }
            set { mAccount = value; }
        }
        public string Year
        {
            get { return mYear; }
            set { mYear = value; }
        }
       
        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        } 
    }
}
