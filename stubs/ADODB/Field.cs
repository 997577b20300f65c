// Stand-in for the ADODB COM library: a field of a recordset: its value is the one in the current row.
namespace ADODB
{
    using System;
    using System.Data;

    public partial class Field
    {
        private readonly Recordset owner;
        private readonly DataColumn column;

        internal Field(Recordset owner, DataColumn column, DataTypeEnum type)
        {
            this.owner = owner;
            this.column = column;
            Type = type;
        }

        internal DataColumn Column { get { return column; } }

        public string Name { get { return column.ColumnName; } }
        public DataTypeEnum Type { get; private set; }
        public int DefinedSize { get; set; }
        public byte NumericScale { get; set; }
        public byte Precision { get; set; }

        public object Value
        {
            // At EOF this throws IndexOutOfRangeException from the DataTable, whereas ADO raises
            // its own BOF/EOF error.
            get { return owner.Table.Rows[owner.Position][column]; }
            set { owner.Table.Rows[owner.Position][column] = value ?? DBNull.Value; }
        }

        internal static Type ToClrType(DataTypeEnum type)
        {
            switch (type)
            {
                case DataTypeEnum.adBoolean: return typeof(bool);
                case DataTypeEnum.adTinyInt: return typeof(sbyte);
                case DataTypeEnum.adUnsignedTinyInt: return typeof(byte);
                case DataTypeEnum.adSmallInt: return typeof(short);
                case DataTypeEnum.adUnsignedSmallInt: return typeof(ushort);
                case DataTypeEnum.adInteger: return typeof(int);
                case DataTypeEnum.adUnsignedInt: return typeof(uint);
                case DataTypeEnum.adBigInt: return typeof(long);
                case DataTypeEnum.adSingle: return typeof(float);
                case DataTypeEnum.adDouble: return typeof(double);
                case DataTypeEnum.adCurrency:
                case DataTypeEnum.adDecimal:
                case DataTypeEnum.adNumeric: return typeof(decimal);
                case DataTypeEnum.adDate:
                case DataTypeEnum.adDBDate:
                case DataTypeEnum.adDBTime:
                case DataTypeEnum.adDBTimeStamp: return typeof(DateTime);
                case DataTypeEnum.adGUID: return typeof(Guid);
                case DataTypeEnum.adBinary:
                case DataTypeEnum.adVarBinary:
                case DataTypeEnum.adLongVarBinary: return typeof(byte[]);
                case DataTypeEnum.adEmpty:
                case DataTypeEnum.adVariant: return typeof(object);
                default: return typeof(string);
            }
        }

        internal static DataTypeEnum ToAdoType(Type type)
        {
            foreach (DataTypeEnum t in Enum.GetValues(typeof(DataTypeEnum)))
                if (ToClrType(t) == type && t != DataTypeEnum.adTinyInt)
                    return t;
            return DataTypeEnum.adVarWChar;
        }
    }
}
