using System;

namespace SelsaRo.U8.HR.Common.DataType
{
    /// <summary>
    /// A date field value, kept as yyyy-MM-dd so that dates compare as text. Text that is no date is
    /// kept as given; empty text is no date.
    /// </summary>
    public class DateEX : ExtendDataType
    {
        public DateEX()
        {
        }

        public DateEX(string value)
        {
            Value = value;
        }

        public override string Value
        {
            get { return base.Value; }
            set
            {
                DateTime date;
                if (value != null && value.Trim().Length == 0)
                    base.Value = null;
                else if (value != null && DateTime.TryParse(value, out date))
                    base.Value = date.ToString("yyyy-MM-dd");
                else
                    base.Value = value;
            }
        }
    }
}
