// Stand-in for the ADODB COM library: a recordset, held in a System.Data.DataTable: built from appended fields, read from a command, or loaded from ADO's persisted XML rowset.
namespace ADODB
{
    using System;
    using System.Data;
    using System.Xml;

    public partial class Recordset : _Recordset
    {
        private const string RowsetNs = "urn:schemas-microsoft-com:rowset";
        private const string SchemaNs = "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882";
        private const string TypeNs = "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882";
        private DataTable table = new DataTable();
        private Fields fields;
        private int position;

        public Recordset()
        {
            fields = new Fields(this);
        }

        internal DataTable Table { get { return table; } }
        internal int Position { get { return position; } }

        public CursorLocationEnum CursorLocation { get; set; }
        public object ActiveConnection { get; set; }
        public Fields Fields { get { return fields; } }
        /// <summary>
        /// RecordCount is always the number of rows held here, whatever the cursor type, where ADO
        /// gives -1 when it cannot tell the count, as with a forward-only cursor.
        /// </summary>
        public int RecordCount { get { return table.Rows.Count; } }
        public bool EOF { get { return position >= table.Rows.Count; } }
        public bool BOF { get { return position < 0 || table.Rows.Count == 0; } }

        /// <summary>Opens the recordset: with no source, over the appended fields; from a Stream, from the
        /// persisted XML rowset it holds; from a command text, through the connection given.</summary>
        public void Open(object source, object activeConnection, CursorTypeEnum cursorType, LockTypeEnum lockType, int options)
        {
            if (source is Stream)
            {
                LoadXml(((Stream)source).Text);
            }
            else if (source is string && activeConnection != null)
            {
                Connection conn = activeConnection as Connection;
                if (conn == null)
                {
                    conn = new Connection();
                    conn.Open(activeConnection.ToString(), "", "", -1);
                }
                Load(conn.Fill((string)source));
            }
            position = 0;
        }

        internal void Load(DataTable data)
        {
            table = data;
            fields = new Fields(this);
            foreach (DataColumn column in table.Columns)
            {
                fields.Add(new Field(this, column, Field.ToAdoType(column.DataType)));
            }
            position = 0;
        }

        /// <summary>Adds a row; fieldList and values are arrays (or single values) of field positions or names.</summary>
        public void AddNew(object fieldList, object values)
        {
            DataRow row = table.NewRow();
            object[] names = fieldList as object[] ?? new object[] { fieldList };
            object[] vals = values as object[] ?? new object[] { values };
            for (int i = 0; i < names.Length; i++)
            {
                Field field = fields[names[i]];
                row[field.Column] = vals[i] ?? DBNull.Value;
            }
            table.Rows.Add(row);
            position = table.Rows.Count - 1;
        }

        /// <summary>
        /// Only accepts the changes in the table and ignores affectRecords, where ADO sends the
        /// pending changes to the data source.
        /// </summary>
        public void UpdateBatch(AffectEnum affectRecords)
        {
            table.AcceptChanges();
        }

        public void MoveFirst() { position = 0; }
        /// <summary>
        /// Adds one even when EOF is already true, where ADO raises an error for a move past the
        /// end.
        /// </summary>
        public void MoveNext() { position++; }
        public void MoveLast() { position = table.Rows.Count - 1; }

        /// <summary>
        /// Only rewinds here: the rows and fields stay readable, where ADO releases them and raises
        /// an error on use of a closed recordset.
        /// </summary>
        public void Close()
        {
            position = 0;
        }

        private void LoadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", SchemaNs);
            ns.AddNamespace("dt", TypeNs);
            ns.AddNamespace("rs", RowsetNs);
            ns.AddNamespace("z", "#RowsetSchema");
            DataTable data = new DataTable();
            foreach (XmlElement attr in doc.SelectNodes("//s:ElementType/s:AttributeType", ns))
            {
                XmlElement type = (XmlElement)attr.SelectSingleNode("s:datatype", ns);
                data.Columns.Add(attr.GetAttribute("name"), XmlType(type == null ? "" : type.GetAttribute("type", TypeNs)));
            }
            foreach (XmlElement z in doc.SelectNodes("//rs:data/z:row", ns))
            {
                DataRow row = data.NewRow();
                foreach (DataColumn column in data.Columns)
                {
                    XmlAttribute a = z.Attributes[column.ColumnName];
                    row[column] = a == null ? DBNull.Value : FromXml(a.Value, column.DataType);
                }
                data.Rows.Add(row);
            }
            data.AcceptChanges();
            Load(data);
        }

        private static Type XmlType(string name)
        {
            switch (name)
            {
                case "ui1": return typeof(byte);
                case "i2": return typeof(short);
                case "int": case "i4": return typeof(int);
                case "i8": return typeof(long);
                case "r4": return typeof(float);
                case "number": return typeof(decimal);
                case "float": case "r8": return typeof(double);
                case "boolean": return typeof(bool);
                case "dateTime": return typeof(DateTime);
                case "bin.hex": return typeof(byte[]);
                case "uuid": return typeof(Guid);
                default: return typeof(string);
            }
        }

        private static object FromXml(string text, Type type)
        {
            if (type == typeof(byte[]))
            {
                byte[] bytes = new byte[text.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                return bytes;
            }
            if (type == typeof(Guid))
                return new Guid(text);
            if (type == typeof(DateTime))
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified);
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(text.ToLowerInvariant());
            return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
