/*
 * One event script of an entity attribute. ToString builds its text from the target attribute, the
 * option, the content and an optional condition.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体属性的事件脚本。Option 为 "CalcExpressions" 时目标属性的值等于 Content，为 "Modify" 时目标属性的状态
    /// 更新为 Content（Edit、ReadOnly），为 "AttachToBase" 时 Content 是参照属性生成的完整赋值。Condition 非空时
    /// 只在条件成立时执行。属性在脚本中写作其 FullID。
    /// </summary>
    public class EventScript
    {
        /// <summary>
        /// A new script has no condition and is a calculation; IsLocalObject starts true.
        /// </summary>
        private string _condition = "";
        private string _option = "CalcExpressions";
        private bool _isLocalObject = true;

        /// <summary>在所属事件集合中的序号，也是其键。</summary>
        public int Index { get; set; }
        public bool IsUser { get; set; }
        public bool IsPublish { get; set; }
        public string ProjectID { get; set; }
        public string TargetAttribute { get; set; }
        public string Content { get; set; }

        public bool IsLocalObject
        {
            get { return _isLocalObject; }
            set { _isLocalObject = value; }
        }

        public string Option
        {
            get { return _option; }
            set { _option = value; }
        }

        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        /// <summary>脚本文本，例如 "if [E1.A2]>0 then [E1.A3]=[E1.A1]*[E1.A2]"。</summary>
        public override string ToString()
        {
            string action;
            // With no target attribute the content alone is the action, as when it already holds a
            // complete assignment.
            if (TargetAttribute == null || TargetAttribute == "")
                action = Content;
            else if (_option == "Modify")
                action = TargetAttribute + ".State=" + Content;
            else
                action = TargetAttribute + "=" + Content;
            // A condition of only spaces counts as none, but a real condition is used untrimmed.
            // Example: target "[E1.A3]", option "Modify", content "ReadOnly", condition
            // "[E1.A1]>0" gives "if [E1.A1]>0 then [E1.A3].State=ReadOnly".
            if (_condition == null || _condition.Trim() == "")
                return action;
            return "if " + _condition + " then " + action;
        }
    }
}
