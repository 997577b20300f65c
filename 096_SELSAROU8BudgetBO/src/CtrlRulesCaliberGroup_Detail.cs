/*
 * Stores one detail of a caliber group scheme: the group code, three caliber code and name pairs,
 * and a stamp. Each is exposed through a property that only reads or writes its field.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	///管控口径组方案明细类 
	/// </summary>
    public class CtrlRulesCaliberGroup_Detail
    {

        #region 属性定义

        /// <summary>
        /// The group code starts as null.
        /// </summary>
        private string mCode;

        /// <summary>
        /// The three code and name pairs start as empty strings, so an unused caliber slot reads as
        /// "" rather than null.
        /// </summary>
        private string mCaliberCode1="";
        private string mCaliberName1="";

        private string mCaliberCode2 = "";
        private string mCaliberName2 = "";

        private string mCaliberCode3 = "";
        private string mCaliberName3 = "";

        /// <summary>
        /// Starts as null and is held as a string.
        /// </summary>
        private string mStamp;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlRulesCaliberGroup_Detail()
        {
        }
        /// <summary>
        /// 口径方案组编码
        /// </summary>
        public string Code
        {
            get
            {
                return mCode;
            }

            set
            {
                mCode = value;
            }
        }
        /// <summary>
        /// 口径1代码
        /// </summary>
        public string CaliberCode1
        {
            get
            {
                return mCaliberCode1;
            }

            set
            {
                // Setting a code does not change the matching name; each pair has to be set field
                // by field.
                mCaliberCode1 = value;
            }
        }
        /// <summary>
        /// 口径1名称
        /// </summary>
        public string CaliberName1
        {
            get
            {
                return mCaliberName1;
            }

            set
            {
                mCaliberName1 = value;
            }
        }
        /// <summary>
        /// 口径2代码
        /// </summary>
        public string CaliberCode2
        {
            get
            {
                return mCaliberCode2;
            }

            set
            {
                mCaliberCode2 = value;
            }
        }
        /// <summary>
        /// 口径2名称
        /// </summary>
        public string CaliberName2
        {
            get
            {
                return mCaliberName2;
            }

            set
            {
                mCaliberName2 = value;
            }
        }
        /// <summary>
        /// 口径3代码
        /// </summary>
        public string CaliberCode3
        {
            get
            {
                return mCaliberCode3;
            }

            set
            {
                mCaliberCode3 = value;
            }
        }
        /// <summary>
        /// 口径3名称
        /// </summary>
        public string CaliberName3
        {
            get
            {
                return mCaliberName3;
            }

            set
            {
                mCaliberName3 = value;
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
                // Plain assignment; no member in this class compares or parses stamps.
                mStamp = value;
            }
        }
        #endregion

    }
}
