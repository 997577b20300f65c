namespace SelsaRo.U8.HR.Common.DataType
{
    /// <summary>
    /// A field value of a business item, kept as text as it goes to and from the database; null until a
    /// value is given (Value then reads "").
    /// </summary>
    public abstract class ExtendDataType
    {
        private string _value;

        protected ExtendDataType()
        {
        }

        protected ExtendDataType(string value)
        {
            Value = value;
        }

        public virtual string Value
        {
            get { return _value ?? ""; }
            set { _value = value; }
        }

        public bool IsNull
        {
            get { return _value == null; }
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
