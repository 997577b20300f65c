/*
 * Defines two plain data holders for budget control rules. CtrlRuleTemplate pairs an item group
 * and a target group with a rule template kept as XML text. CtrlRulesMaster describes one rule
 * with its name, item, target group, averaging method, three caliber keys, an enable flag and a
 * stamp. Neither class validates, parses or links its values; every property stores and returns
 * exactly what was set.
 */
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 科目控制规则模板
    /// </summary>
    public class CtrlRuleTemplate
    {
        /// <summary>
        /// 项目代码
        /// </summary>
        private string mItemGroupCode;
        /// <summary>
        /// 目标代码
        /// </summary>
        private string mTargetGroupCode;
        /// <summary>
        /// 控制规则模板内容
        /// </summary>
        private string mCtrlRuleTemplateXml;
        /// <summary>
        /// 时间戳
        /// </summary>
        private string mStamp;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlRuleTemplate()
        { }
        /// <summary>
        /// 科目代码
        /// </summary>
        public string ItemGroupCode
        {
            get { return mItemGroupCode; }
            set { mItemGroupCode = value; }
        }
        /// <summary>
        /// 目标对象代码
        /// </summary>
        public string TargetGroupCode
        {
            get { return mTargetGroupCode; }
            set { mTargetGroupCode = value; }
        }
        /// <summary>
        /// 控制规则模板内容
        /// </summary>
        public string CtrlRuleTemplateXml
        {
            // The template is held as raw text; nothing here parses it or checks that it is
            // well-formed XML.
            get { return mCtrlRuleTemplateXml; }
            set { mCtrlRuleTemplateXml = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string Stamp
        {
            // Stamp is an opaque string here; this class never compares or updates it.
            get { return mStamp; }
            set { mStamp = value; }
        }
    }
    /// <summary>
    /// 控制规则
    /// </summary>
    public class CtrlRulesMaster
    {
        /// <summary>
        /// Until set, the string properties are null, AverageFunction is 0 and StartCtrl is false.
        /// </summary>
        public CtrlRulesMaster()
        {
        }
        private string mID;
        /// <summary>
        /// 控制规则ID
        /// </summary>
        public string ID
        {
            // ID is a string, and no uniqueness is enforced here.
            get { return mID; }
            set { mID = value; }
        }
        private string mCtrlRuleName;
        /// <summary>
        /// 控制规则名称
        /// </summary>
        public string CtrlRuleName
        {
            get { return mCtrlRuleName; }
            set { mCtrlRuleName = value; }
        }
        private string mItemCode;
        /// <summary>
        /// 科目控制代码
        /// </summary>
        public string ItemCode
        {
            get { return mItemCode; }
            set { mItemCode = value; }
        }
        private string mTargetGroup;
        /// <summary>
        /// 目标对象分组
        /// </summary>
        public string TargetGroup
        {
            get { return mTargetGroup; }
            set { mTargetGroup = value; }
        }
        private int mAverageFunction;
        /// <summary>
        /// 预算执行平均分配系数计算方法
        /// </summary>
        public int AverageFunction
        {
            // Any int is accepted; which values select which calculation is decided outside this
            // class.
            get { return mAverageFunction; }
            set { mAverageFunction = value; }
        }
        private string mCaliberKey1;
        /// <summary>
        /// 口径维
        /// </summary>
        public string CaliberKey1
        {
            // The three caliber keys are independent properties, not a list, so adding a fourth
            // means adding a new field and property.
            get { return mCaliberKey1; }
            set { mCaliberKey1 = value; }
        }
        private string mCaliberKey2;
        /// <summary>
        /// 口径维
        /// </summary>
        public string CaliberKey2
        {
            get { return mCaliberKey2; }
            set { mCaliberKey2 = value; }
        }
        private string mCaliberKey3;
        /// <summary>
        /// 口径维
        /// </summary>
        public string CaliberKey3
        {
            get { return mCaliberKey3; }
            set { mCaliberKey3 = value; }
        }
        private bool mStartCtrl;
        /// <summary>
        /// 是否启用控制
        /// </summary>
        public bool StartCtrl
        {
            // A new rule has control off, since the bool field defaults to false.
            get { return mStartCtrl; }
            set { mStartCtrl = value; }
        }
        private string mStamp;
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
