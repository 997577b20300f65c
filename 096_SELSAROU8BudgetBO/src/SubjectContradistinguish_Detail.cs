/*
 * Holds one detail row of a subject mapping: an ID, a caliber type, a caliber code and a stamp.
 * All four are strings that start as null, and the class only stores them.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// SubjectContradistinguish_Detail 的摘要说明。
    /// </summary>
   public class SubjectContradistinguish_Detail
   {
       
        private string mID;

        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }
        private string mCaliberType;

        public string CaliberType
        {
            get { return mCaliberType; }
            set { mCaliberType = value; }
        }
        private string mCaliberCode;

        public string CaliberCode
        {
            get { return mCaliberCode; }
            set { mCaliberCode = value; }
        }
        private string mStamp;

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
    }
}
