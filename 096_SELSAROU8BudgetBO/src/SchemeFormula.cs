/*
 * Holds one scheme formula entry: a primary key, scheme code and type, the budget item, target and
 * target group, three caliber key/value pairs with their names, a period type, a period, and lower
 * and upper bounds. It also carries a caliber collection, a detail object and a hashtable of
 * formula signs. Each property only reads or replaces its field, with no validation and no links
 * between fields.
 */
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 方案表
    /// </summary>
    public class SchemeFormula
    {
        /// <summary>
        /// PKID, SchemeCode, SchemeType and ItemCode start as null, while the name and target
        /// fields below start as empty strings.
        /// </summary>
        private string mPKID;
        private string mSchemeCode;
        private string mSchemeType;
        private string mItemCode;
        private string mItemName="";
        private string mTargetCode="";
        private string mTargetName="";
        private string mTargetGroupCode="";
        private string mTargetGroupName="";
        /// <summary>
        /// Each caliber key and code starts as null, but the matching key name and value name start
        /// as "", so a new instance has null codes next to empty names.
        /// </summary>
        private string mCaliberKey1;
        private string mCaliberKeyName1="";
        private string mCaliberCode1;
        private string mCaliberName1="";
        private string mCaliberKey2;
        private string mCaliberKeyName2="";
        private string mCaliberCode2;
        private string mCaliberName2="";
        private string mCaliberKey3;
        private string mCaliberKeyName3="";
        private string mCaliberCode3;
        private string mCaliberName3="";
        /// <summary>
        /// Period type, period and the two bounds are kept as text that starts empty, so comparing
        /// them as numbers needs parsing first; for example, "10" sorts before "9" as text.
        /// </summary>
        private string mPeriodType="";
        private string mPeriod="";
        private string mDownValue="";
        private string mUpValue="";
        /// <summary>
        /// Each instance creates its own caliber collection, detail object and hashtable, so these
        /// properties hold objects until a caller replaces them.
        /// </summary>
        private FormCaliberCollection mcalibers = new FormCaliberCollection();
        private SchemeFormulaDetail mSchemeFormulaDetail = new SchemeFormulaDetail();
        /// <summary>
        /// The hashtable has untyped keys and values; this class only stores the reference and
        /// never reads its entries.
        /// </summary>
        private Hashtable mFormulaDetailSignHt = new Hashtable();
        
 
        /// <summary>
        /// 表构造函数
        /// </summary>
        public SchemeFormula()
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
        /// 方案编号
        /// </summary>
        public string SchemeCode
        {
            get { return mSchemeCode; }
            set { mSchemeCode = value; }
        }

        /// <summary>
        /// 方案状态
        /// </summary>
        public string SchemeType
        {
            get { return mSchemeType; }
            set { mSchemeType = value; }
        }

        /// <summary>
        /// 预算项目
        /// </summary>
        public string ItemCode
        {
            get { return mItemCode; }
            set { mItemCode = value; }
        }
        public string ItemName
        {
            get { return mItemName; }
            set { mItemName = value; }
        }

        /// <summary>
        /// 统计标志
        /// </summary>
        public string TargetCode
        {
            get { return mTargetCode; }
            set { mTargetCode = value; }
        }
        public string TargetName
        {
            get { return mTargetName; }
            set { mTargetName = value; }
        }
        public string TargetGroupCode
        {
            get { return mTargetGroupCode; }
            set { mTargetGroupCode = value; }
        }
        public string TargetGroupName
        {
            get { return mTargetGroupName; }
            set { mTargetGroupName = value; }
        }

        /// <summary>
        /// 口径关键字1
        /// </summary>
        public string CaliberKey1
        {
            get { return mCaliberKey1; }
            set { mCaliberKey1 = value; }
        }
        public string CaliberKeyName1
        {
            get { return mCaliberKeyName1; }
            set { mCaliberKeyName1 = value; }
        }

        /// <summary>
        /// 口径值1
        /// </summary>
        public string CaliberCode1
        {
            get { return mCaliberCode1; }
            set { mCaliberCode1 = value; }
        }
        public string CaliberName1
        {
            get { return mCaliberName1; }
            set { mCaliberName1 = value; }
        }

        /// <summary>
        /// 口径关键字2
        /// </summary>
        public string CaliberKey2
        {
            get { return mCaliberKey2; }
            set { mCaliberKey2 = value; }
        }
        public string CaliberKeyName2
        {
            get { return mCaliberKeyName2; }
            set { mCaliberKeyName2 = value; }
        }

        /// <summary>
        /// 口径值2
        /// </summary>
        public string CaliberCode2
        {
            get { return mCaliberCode2; }
            set { mCaliberCode2 = value; }
        }
        public string CaliberName2
        {
            get { return mCaliberName2; }
            set { mCaliberName2 = value; }
        }

        /// <summary>
        /// 口径关键字3
        /// </summary>
        public string CaliberKey3
        {
            get { return mCaliberKey3; }
            set { mCaliberKey3 = value; }
        }
        public string CaliberKeyName3
        {
            get { return mCaliberKeyName3; }
            set { mCaliberKeyName3 = value; }
        }

        /// <summary>
        /// 口径值3
        /// </summary>
        public string CaliberCode3
        {
            get { return mCaliberCode3; }
            set { mCaliberCode3 = value; }
        }
        public string CaliberName3
        {
            get { return mCaliberName3; }
            set { mCaliberName3 = value; }
        }

        /// <summary>
        /// 期间数类型 1年2月3日
        /// </summary>
        public string PeriodType
        {
            // Kept as a string, so the type codes are compared as text, for example "2" rather
            // than 2.
            get { return mPeriodType; }
            set { mPeriodType = value; }
        }
       
        /// <summary>
        /// 期间数
        /// </summary>
        public string Period
        {
            get { return mPeriod; }
            set { mPeriod = value; }
        }

        /// <summary>
        /// 期间下限
        /// </summary>
        public string DownValue
        {
            // DownValue and UpValue are independent strings; nothing here checks that the lower
            // bound is not above the upper one.
            get { return mDownValue; }
            set { mDownValue = value; }
        }

        /// <summary>
        /// 期间上限
        /// </summary>
        public string UpValue
        {
            get { return mUpValue; }
            set { mUpValue = value; }
        }

        public FormCaliberCollection calibers
        {
            // Starts as the FormCaliberCollection created with the object; the setter replaces it,
            // and assigning null leaves the property null.
            get { return mcalibers; }
            set { mcalibers = value; }
        }

        public SchemeFormulaDetail SchemeFormulaDetail
        {
            get{ return mSchemeFormulaDetail;}
            set{mSchemeFormulaDetail=value;}
        }
        /// <summary>
        /// 公式符号
        /// </summary>
        public Hashtable FormulaDetailSignHt
        {
            // The getter hands out the live Hashtable, so entries that callers add are stored in
            // this object; the setter keeps the caller's table itself rather than a copy.
            get{ return mFormulaDetailSignHt;}
            set{mFormulaDetailSignHt=value;}
        }
    }
}
