/*
 * Plain holder for an activity ID, a user ID and a stamp, whose read-only PKID joins the first two
 * with '#'.
 */
namespace SELSARO.U8.Budget.BO
{
    public class WF_ActivityActor
    {
        private string mActPKID;
        private string mUserID;
        private string mStamp;

        public string PKID
        {
            // For ActPKID "7" and UserID "u1" this gives "7#u1". A null part becomes an empty
            // string, so two nulls give "#".
            get { return mActPKID + "#" + mUserID; }
        }

        public WF_ActivityActor()
        {

        }

        public string ActPKID
        {
            get { return mActPKID; }
            set { mActPKID = value; }
        }
        public string UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
    }
}
