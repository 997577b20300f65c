namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// One condition of the message filter: the message property it tests, its operator and value, and how it joins
    /// the next condition.
    /// </summary>
    public class MsgFilterItem
    {
        public MsgFilterItem(string propertyName, bool enable, FilterOperateEnum operate, object value, FilterRelationEnum relation)
        {
            PropertyName = propertyName;
            Enable = enable;
            Operate = operate;
            Value = value;
            Relation = relation;
        }

        public string PropertyName { get; private set; }
        public bool Enable { get; set; }
        public FilterOperateEnum Operate { get; private set; }
        public object Value { get; private set; }
        public FilterRelationEnum Relation { get; private set; }
    }
}
