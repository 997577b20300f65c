/*
 * Plain data holder that links a form code to an organisation code under a primary key, together
 * with a stamp string; it has no logic or validation.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 表单适用组织基类
    /// </summary>
    public class FormOrgan
    {
        private string mPKID;
        private string mFormCode;
        private string mOrganCode;
        /// <summary>
        /// Stamp starts as an empty string, while PKID, FormCode and OrganCode stay null until set.
        /// </summary>
        private string mStamp = "";


        /// <summary>
        /// 表构造函数
        /// </summary>
        public FormOrgan()
        {
        }

        /// <summary>
        /// 主键
        /// </summary>
        public string PKID
        {
            get { return mPKID; }
            set { mPKID = value; }
        }

        /// <summary>
        /// 表单编码
        /// </summary>
        public string FormCode
        {
            get { return mFormCode; }
            set { mFormCode = value; }
        }

        /// <summary>
        /// 组织编码
        /// </summary>
        public string OrganCode
        {
            get { return mOrganCode; }
            set { mOrganCode = value; }
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
    }
}
