/*
 * Holds a caliber group record: a code, a name, a stamp, and up to three aspects, each given as a
 * key with a display name. The class only stores these values and has no behaviour of its own.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CtrlRulesCaliberGroup_Master 的摘要说明。
    /// </summary>
   public class CtrlRulesCaliberGroup_Master
   {
        private string mCode;

        public string Code
        {
            get { return mCode; }
            set { mCode = value; }
        }
        private string mName;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
        /// <summary>
        /// The six aspect fields start as empty strings rather than null, so an unused aspect reads
        /// as "" and can be concatenated or compared without a null check. Code, Name and Stamp
        /// start as null.
        /// </summary>
        private string mCaliberKey1 = "";
        /// <summary>
        /// 方面1关键字
        /// </summary>
        public string CaliberKey1
        {
            get { return mCaliberKey1; }
            set { mCaliberKey1 = value; }
        }
        private string mCaliberName1 = "";
        /// <summary>
        /// 方面1名称
        /// </summary>
        public string CaliberName1
        {
            get { return mCaliberName1; }
            set { mCaliberName1 = value; }
        }

        private string mCaliberKey2 = "";
        /// <summary>
        /// 方面2关键字
        /// </summary>
        public string CaliberKey2
        {
            get { return mCaliberKey2; }
            set { mCaliberKey2 = value; }
        }
        private string mCaliberName2 = "";
        /// <summary>
        /// 方面2名称
        /// </summary>
        public string CaliberName2
        {
            get { return mCaliberName2; }
            set { mCaliberName2 = value; }
        }

        private string mCaliberKey3 = "";
        /// <summary>
        /// 方面3关键字
        /// </summary>
        public string CaliberKey3
        {
            get { return mCaliberKey3; }
            set { mCaliberKey3 = value; }
        }
        private string mCaliberName3 = "";
        /// <summary>
        /// 方面3名称
        /// </summary>
        public string CaliberName3
        {
            get { return mCaliberName3; }
            set { mCaliberName3 = value; }
        }
        private string mStamp;

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
    }
}
