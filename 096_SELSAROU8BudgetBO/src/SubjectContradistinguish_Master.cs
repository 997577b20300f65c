/*
 * Holds a subject mapping master record. It ties an account, item code, target group and subject
 * code to a control direction, a calculation operator, a control data type, and up to three
 * aspects, each with a type and an archive code. Apart from storing these values, its only logic
 * is the computed Key, which combines five of the fields into one lookup string.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// SubjectContradistinguish_Master 的摘要说明。
    /// </summary>
   public class SubjectContradistinguish_Master
   {
        private string mID;

        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }
        private string mAccountID;

        public string AccountID
        {
            get { return mAccountID; }
            set { mAccountID = value; }
        }
        private string mItemCode;

        public string ItemCode
        {
            get { return mItemCode; }
            set { mItemCode = value; }
        }
        private string mTargetGroup;

        public string TargetGroup
        {
            get { return mTargetGroup; }
            set { mTargetGroup = value; }
        }
        private string mSubjectCode;

        public string SubjectCode
        {
            get { return mSubjectCode; }
            set { mSubjectCode = value; }
        }
        /// <summary>
        /// CtrlDirection and CtrlDataType are ints and default to 0 when never set.
        /// </summary>
        private int mCtrlDirection;

        public int CtrlDirection
        {
            get { return mCtrlDirection; }
            set { mCtrlDirection = value; }
        }
        private string mExplain;

        public string Explain
        {
            get { return mExplain; }
            set { mExplain = value; }
        }
        private string mStamp;

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }

        private string mCalcOperator;
        /// <summary>
        /// 计算符号
        /// </summary>
        public string CalcOperator
        {
            get { return mCalcOperator; }
            set { mCalcOperator = value; }
        }
        private int mCtrlDataType;
        /// <summary>
        /// 控制类型
        /// </summary>
        public int CtrlDataType
        {
            get { return mCtrlDataType; }
            set { mCtrlDataType = value; }
        }
        /// <summary>
        /// The six aspect fields start as empty strings, so unset aspects read as "". The other
        /// string fields start as null.
        /// </summary>
        private string mCaliberType1 = "";
        /// <summary>
        /// 方面1类型
        /// </summary>
        public string CaliberType1
        {
            get { return mCaliberType1; }
            set { mCaliberType1 = value; }
        }
        private string mCaliberCode1 = "";
        /// <summary>
        /// 方面1档案编码
        /// </summary>
        public string CaliberCode1
        {
            get { return mCaliberCode1; }
            set { mCaliberCode1 = value; }
        }
        private string mCaliberType2 = "";
        /// <summary>
        /// 方面2类型
        /// </summary>
        public string CaliberType2
        {
            get { return mCaliberType2; }
            set { mCaliberType2 = value; }
        }
        private string mCaliberCode2 = "";
        /// <summary>
        /// 方面2档案编码
        /// </summary>
        public string CaliberCode2
        {
            get { return mCaliberCode2; }
            set { mCaliberCode2 = value; }
        }
        private string mCaliberType3 = "";
        /// <summary>
        /// 方面3类型
        /// </summary>
        public string CaliberType3
        {
            get { return mCaliberType3; }
            set { mCaliberType3 = value; }
        }
        private string mCaliberCode3 = "";
        /// <summary>
        /// 方面3档案编码
        /// </summary>
        public string CaliberCode3
        {
            get { return mCaliberCode3; }
            set { mCaliberCode3 = value; }
        }
        /// <summary>
        /// 查询Key
        /// </summary>
        public string Key
        {
            // Computed on each read, with no backing field or setter, so it always reflects the
            // current property values.
            get
            {
                // Joins AccountID, ItemCode, TargetGroup, SubjectCode and CtrlDirection with '#'
                // separators, and null strings become empty. For example, account "001", item
                // "I01", group "G", subject "6601" and direction 1 give "001#I01#G#6601#1". The
                // operator, data type and aspect fields are not included, so records that differ
                // only in those share a Key.
                return AccountID + "#" +
                        ItemCode + "#" +
                        this.TargetGroup + "#" +
                        SubjectCode + "#" +
                        CtrlDirection;
            }
        }
    }
}
