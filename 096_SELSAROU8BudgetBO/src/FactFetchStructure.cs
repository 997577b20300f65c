/*
 * Groups the values that identify one fetch: a version, an item, a target, up to three caliber key
 * and code pairs, a period type and an expression. It also holds three control caliber codes and
 * three Hashtables of control archive codes. PKID joins the item, the target and the three pairs.
 * PKIDWithPeriod adds the period type, so two structures that differ only in period share a PKID
 * but not a PKIDWithPeriod. Clone copies every value into a new instance, but the Hashtables are
 * shared by reference.
 */
using System.Collections;
using PeriodType = SELSARO.U8.Budget.BO.BGEnum.PeriodType;

namespace SELSARO.U8.Budget.BO
{
    public class FactFetchStructure
    {
        private string mversionCode;

        private string mItemCode;

        private string mTargetCode;

        private string mCaliberKey1;

        private string mCaliberCode1;

        private string mCaliberKey2;

        private string mCaliberCode2;

        private string mCaliberKey3;

        private string mCaliberCode3;

        /// <summary>
        /// These three are public fields rather than properties. They appear in neither key.
        /// </summary>
        public string CtrlCaliberCode1;
        public string CtrlCaliberCode2;
        public string CtrlCaliberCode3;
        private PeriodType mPeriodType;
        private string mExpr;
        /// <summary>
        /// Each Hashtable starts empty, so the getters return null only if a caller assigns null.
        /// </summary>
        private Hashtable mCtrlArchiveCodes1 = new Hashtable();
        private Hashtable mCtrlArchiveCodes2 = new Hashtable();
        private Hashtable mCtrlArchiveCodes3 = new Hashtable();

        public FactFetchStructure() {
        }

        public string PKID {
            // Each part is followed by a single quote, and null parts add nothing. For example,
            // item I1, target T1, key K1 and code C1 with the rest null give "I1'T1'K1'C1'''''".
            get { return mItemCode + "'" + mTargetCode + "'" + mCaliberKey1 + "'" + mCaliberCode1 + "'" + mCaliberKey2 + "'" + mCaliberCode2 + "'" + mCaliberKey3 + "'" + mCaliberCode3 + "'"; }
        }

        /// <summary>
        /// The version is not part of PKID or PKIDWithPeriod, and neither is Expr. Structures that
        /// differ only in these values share both keys.
        /// </summary>
        public string versionCode {
            get { return mversionCode; }
            set { mversionCode = value; }
        }


        public string ItemCode {
            get { return mItemCode; }
            set { mItemCode = value; }
        }


        public string TargetCode {
            get { return mTargetCode; }
            set { mTargetCode = value; }
        }

        public string CaliberKey1 {
            get { return mCaliberKey1; }
            set { mCaliberKey1 = value; }
        }


        public string CaliberCode1 {
            get { return mCaliberCode1; }
            set { mCaliberCode1 = value; }
        }


        public string CaliberKey2 {
            get { return mCaliberKey2; }
            set { mCaliberKey2 = value; }
        }


        public string CaliberCode2 {
            get { return mCaliberCode2; }
            set { mCaliberCode2 = value; }
        }


        public string CaliberKey3 {
            get { return mCaliberKey3; }
            set { mCaliberKey3 = value; }
        }


        public string CaliberCode3 {
            get { return mCaliberCode3; }
            set { mCaliberCode3 = value; }
        }

        public PeriodType PeriodType {
            get { return mPeriodType; }
            set { mPeriodType = value; }
        }

        public string Expr {
            get { return mExpr; }
            set { mExpr = value; }
        }

        public Hashtable CtrlArchiveCodes1 {
            get { return mCtrlArchiveCodes1; }
            set { mCtrlArchiveCodes1 = value; }
        }

        public Hashtable CtrlArchiveCodes2 {
            get { return mCtrlArchiveCodes2; }
            set { mCtrlArchiveCodes2 = value; }
        }

        public Hashtable CtrlArchiveCodes3 {
            get { return mCtrlArchiveCodes3; }
            set { mCtrlArchiveCodes3 = value; }
        }

        public FactFetchStructure Clone() {
            FactFetchStructure structure = new FactFetchStructure();
            structure.CaliberCode1 = this.CaliberCode1;
            structure.CaliberCode2 = this.CaliberCode2;
            structure.CaliberCode3 = this.CaliberCode3;
            structure.CaliberKey1 = this.CaliberKey1;
            structure.CaliberKey2 = this.CaliberKey2;
            structure.CaliberKey3 = this.CaliberKey3;
            // Only the references are copied here, so adding a code to a clone's Hashtable also
            // changes the original's.
            structure.CtrlArchiveCodes1 = this.CtrlArchiveCodes1;
            structure.CtrlArchiveCodes2 = this.CtrlArchiveCodes2;
            structure.CtrlArchiveCodes3 = this.CtrlArchiveCodes3;
            structure.CtrlCaliberCode1 = this.CtrlCaliberCode1;
            structure.CtrlCaliberCode2 = this.CtrlCaliberCode2;
            structure.CtrlCaliberCode3 = this.CtrlCaliberCode3;
            structure.Expr = this.Expr;
            structure.ItemCode = this.ItemCode;
            structure.PeriodType = this.PeriodType;
            structure.TargetCode = this.TargetCode;
            structure.versionCode = this.versionCode;
            return structure;
        }

        public string PKIDWithPeriod {
            // The enum is appended through its ToString, which gives the member name, followed by
            // a final quote.
            get { return mItemCode + "'" + mTargetCode + "'" + mCaliberKey1 + "'" + mCaliberCode1 + "'" + mCaliberKey2 + "'" + mCaliberCode2 + "'" + mCaliberKey3 + "'" + mCaliberCode3 + "'" + mPeriodType + "'"; }
        }
    }
}
