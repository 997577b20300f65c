/*
 * Holds one fetch log record: the operator, the plan and job type, the period range, the result
 * and a stamp. Every property is a plain field with no validation, and the class has no behavior
 * of its own.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 归集日志
    /// </summary>
    public class FetchLog
    {
        private string mFLId;
        /// <summary>
        /// The fetch date is kept as a string, so its format is whatever the caller supplies, and
        /// nothing parses it.
        /// </summary>
        private string mFetchDate;
        /// <summary>
        /// The three periods are plain ints defaulting to 0. Nothing checks that BeginPeriod is not
        /// after EndPeriod, or where CheckOutPeriod falls.
        /// </summary>
        private int mBeginPeriod;
        private int mEndPeriod;
        private int mCheckOutPeriod;
        /// <summary>
        /// Result is free text; no status codes are defined here.
        /// </summary>
        private string mResult;
        private string mStamp;
        /// <summary>
        /// PlanID and JobType are stored as given; no lookup ties them to a plan or job.
        /// </summary>
        private string mPlanID;
        private string mJobType;
        /// <summary>
        /// The operator's name and ID are stored separately, with no check that they match.
        /// </summary>
        private string mUserName;
        private string mUserID;
        public FetchLog()
        { 
        }


        /// <summary>
        /// 归集日志编码
        /// </summary>
        public string FLId
        {
            get { return mFLId; }
            set { mFLId = value; }
        }
        /// <summary>
        /// 归集日期
        /// </summary>
        public string FetchDate
        {
            get { return mFetchDate; }
            set { mFetchDate = value; }
        }
        /// <summary>
        /// 归集起始期间
        /// </summary>
        public int BeginPeriod
        {
            get { return mBeginPeriod; }
            set { mBeginPeriod = value; }
        }
        /// <summary>
        /// 归集终止期间
        /// </summary>
        public int EndPeriod
        {
            get { return mEndPeriod; }
            set { mEndPeriod = value; }
        }
        /// <summary>
        /// 归集截止期间
        /// </summary>
        public int CheckOutPeriod
        {
            get { return mCheckOutPeriod; }
            set { mCheckOutPeriod = value; }
        }
        /// <summary>
        /// 归集结果
        /// </summary>
        public string Result
        {
            get { return mResult; }
            set { mResult = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
        /// <summary>
        /// 方案ID
        /// </summary>
        public string PlanID
        {
            get { return mPlanID; }
            set { mPlanID = value; }
        }
        /// <summary>
        /// 任务类型
        /// </summary>
        public string JobType
        {
            get { return mJobType; }
            set { mJobType = value; }
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public string UserName
        {
            get { return mUserName; }
            set { mUserName = value; }
        }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }
    }
}
