/*
 * Plain holder for six string values that identify an audit record; it has no logic, and every
 * field stays null until set.
 */
namespace SELSARO.U8.Budget.BO
{
    public class CtrlAuditInfo
    {
        private string mVoucherId;
        private string mAccountId;
        private string mSysId;
        private string mPKID;
        private string mAuditInfoXml;
        private string mStamp;

        public CtrlAuditInfo()
        { }

        public string VoucherId
        {
            get { return mVoucherId; }
            set { mVoucherId = value; }
        }

        public string AccountId
        {
            get { return mAccountId; }
            set { mAccountId = value; }
        }

        public string SysId
        {
            get { return mSysId; }
            set { mSysId = value; }
        }

        public string PKID
        {
            get { return mPKID; }
            set { mPKID = value; }
        }

        /// <summary>
        /// Kept as opaque text; nothing here parses or checks it as XML.
        /// </summary>
        public string AuditInfoXml
        {
            get { return mAuditInfoXml; }
            set { mAuditInfoXml = value; }
        }

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }


    }
}
