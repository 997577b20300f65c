// Stand-in for the ADODB COM library: the fields of a recordset.
namespace ADODB
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public partial class Fields : IEnumerable
    {
        private readonly Recordset owner;
        private readonly List<Field> list = new List<Field>();

        internal Fields(Recordset owner)
        {
            this.owner = owner;
        }

        internal void Add(Field field)
        {
            list.Add(field);
        }

        public int Count { get { return list.Count; } }

        /// <summary>A field by position or by name (case-insensitive, as in ADO).</summary>
        public Field this[object index]
        {
            get
            {
                if (index is int || index is short || index is long)
                    return list[Convert.ToInt32(index)];
                string name = Convert.ToString(index);
                foreach (Field f in list)
                    if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                        return f;
                throw new IndexOutOfRangeException("Item cannot be found in the collection: " + name);
            }
        }

        /// <summary>Appends a field to a recordset that is not open yet.</summary>
        public void Append(string name, DataTypeEnum type, int definedSize, FieldAttributeEnum attrib, object fieldValue)
        {
            DataColumn column = owner.Table.Columns.Add(name, Field.ToClrType(type));
            Field field = new Field(owner, column, type);
            field.DefinedSize = definedSize;
            list.Add(field);
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
