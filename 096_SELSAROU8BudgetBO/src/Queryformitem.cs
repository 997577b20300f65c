/*
 * Plain data holder for one query form item, made of six string properties that each read and
 * write their own field; it has no logic, validation or serialization of its own.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// Queryformitem 的实体定义
    /// </summary>
    public class Queryformitem
    {
        #region 公共属性

        /// <summary>
        /// None of the fields is initialized, so every property reads null until set, and Period is
        /// kept as text rather than a number.
        /// </summary>
        private string mUID;
        private string mFormCode;
        private string mItemCode;
        private string mTargetCode;
        private string mPeriod;
        private string mStamp;

        #endregion
		
		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
        public Queryformitem()
		{
		}
		#endregion

		#region 属性列表

        public string UID
        {
            get { return mUID; }
            set { mUID = value; }
        }

        public string FormCode
        {
            get { return mFormCode; }
            set { mFormCode = value; }
        }

        public string ItemCode
        {
            get { return mItemCode; }
            set { mItemCode = value; }
        }

        public string TargetCode
        {
            get { return mTargetCode; }
            set { mTargetCode = value; }
        }

        public string Period
        {
            get { return mPeriod; }
            set { mPeriod = value; }
        }

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
        #endregion
    }
}
