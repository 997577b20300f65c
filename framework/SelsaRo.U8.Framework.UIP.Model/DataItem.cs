using System;

namespace SelsaRo.U8.Framework.UIP.Model
{
    /// <summary>A single named value of a DataView (such as the XML a screen renders).</summary>
    [Serializable]
    public class DataItem
    {
        private readonly string name;
        private object value;

        public DataItem(string name, object value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name
        {
            get { return name; }
        }

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
