/*
 * Describes one approval role through plain properties: its id, name, superior role id, sort
 * number, level, end-level flag and stamp. Each property only stores and returns its field.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	///审批角色
	/// </summary>
    public class WF_Auth
    {

        #region 属性定义

        private string mAuthID;

        private string mAuthName;

        /// <summary>
        /// Held as a string; nothing here checks that it names an existing role or differs from
        /// AuthID.
        /// </summary>
        private string mSupAuthID;

        /// <summary>
        /// Order and Digit start at 0, and EndGrade starts at false, until assigned.
        /// </summary>
        private int mOrder;

        private int mDigit;

        private bool mEndGrade;

        private string mStamp;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WF_Auth()
        {
        }
        /// <summary>
        /// 角色标识
        /// </summary>
        public string AuthID
        {
            get
            {
                return mAuthID;
            }

            set
            {
                mAuthID = value;
            }
        }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string AuthName
        {
            get
            {
                return mAuthName;
            }

            set
            {
                mAuthName = value;
            }
        }
        /// <summary>
        /// 上级角色
        /// </summary>
        public string SupAuthID
        {
            get
            {
                return mSupAuthID;
            }

            set
            {
                mSupAuthID = value;
            }
        }
        /// <summary>
        /// 角色排序号
        /// </summary>
        public int Order
        {
            get
            {
                return mOrder;
            }

            set
            {
                mOrder = value;
            }
        }
        /// <summary>
        /// 级次
        /// </summary>
        public int Digit
        {
            get
            {
                return mDigit;
            }

            set
            {
                // Any int is accepted; nothing here keeps the level in step with SupAuthID or
                // EndGrade.
                mDigit = value;
            }
        }
        /// <summary>
        /// 是否末级
        /// </summary>
        public bool EndGrade
        {
            get
            {
                return mEndGrade;
            }

            set
            {
                mEndGrade = value;
            }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string Stamp
        {
            get
            {
                return mStamp;
            }

            set
            {
                // Plain assignment; the stamp is not parsed or compared here.
                mStamp = value;
            }
        }
        #endregion

    }
}
