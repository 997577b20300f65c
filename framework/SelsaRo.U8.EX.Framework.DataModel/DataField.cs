using System;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A column of a typed table: its name and type.</summary>
    public sealed class DataField
    {
        private readonly string name;
        private readonly Type type;

        public DataField(string name, Type type)
        {
            this.name = name;
            this.type = type;
        }

        public string Name
        {
            get { return name; }
        }

        public Type DataType
        {
            get { return type; }
        }
    }
}
