// The typed tables of CommonBomDs: the BOM whose parent is shared (SharingBom, its own bom_parent row) and the parents that share it (CommonBoms), with the columns the SQLCBom and SQLCCommonBom commands select.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.BO
{
    public partial class CommonBomDs
    {
        /// <summary>
        /// Both fields are bound by __InitVars from Tables by name, so they follow the tables the
        /// set holds after construction, deserialization or Clone.
        /// </summary>
        private SharingBomDataTable __sharingBom;
        private CommonBomsDataTable __commonBoms;

        public CommonBomDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected CommonBomDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // No tables after the base constructor means nothing typed came back. Both typed
            // tables are built first, and GetSerializationData then reads the rows into their
            // columns.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // Here both tables came back with their rows, and only the two fields need
                // rebinding.
                __InitVars();
            }
        }

        private void __InitTables()
        {
            DataSetName = "CommonBomDs";
            // SharingBom is added before CommonBoms. Neither table has a primary key and no
            // DataRelation joins them, so duplicate rows are kept. Matching a SharingBom row to
            // its CommonBoms rows is left to code that compares BomId or ParentId values.
            Tables.Add(new SharingBomDataTable());
            Tables.Add(new CommonBomsDataTable());
            __InitVars();
        }

        private void __InitVars()
        {
            // A name missing from Tables gives null, which leaves that property null. A table of
            // that name but of another type makes the cast throw.
            __sharingBom = (SharingBomDataTable)Tables["SharingBom"];
            __commonBoms = (CommonBomsDataTable)Tables["CommonBoms"];
        }

        public override DataSet Clone()
        {
            // base.Clone builds the copy with the parameterless constructor, clears its tables and
            // adds schema-only copies of this set's tables. Both fields of the copy are then
            // rebound to those. No rows are copied.
            CommonBomDs clone = (CommonBomDs)base.Clone();
            clone.__InitVars();
            return clone;
        }

        public SharingBomDataTable SharingBom
        {
            get { return __sharingBom; }
        }

        public CommonBomsDataTable CommonBoms
        {
            get { return __commonBoms; }
        }

        [Serializable]
        public class SharingBomDataTable : DataTable, System.Collections.IEnumerable
        {
            public SharingBomDataTable()
                : base("SharingBom")
            {
                // Both tables carry the same six columns in the same order, and neither sets a
                // PrimaryKey. Rows.Find cannot be used on them; rows are found only by scanning.
                // AutoId here is a string column, not a number.
                Columns.Add("AutoId", typeof(string));
                Columns.Add("BomId", typeof(int));
                Columns.Add("ParentId", typeof(int));
                Columns.Add("ParentScrap", typeof(decimal));
                Columns.Add("SharingPartId", typeof(int));
                // Ufts holds a byte array; the row getter hands back what the column stores.
                Columns.Add("Ufts", typeof(byte[]));
            }

            protected SharingBomDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public int Count
            {
                // Count and GetEnumerator let a caller loop over the table directly. Each row
                // yielded was made by NewRowFromBuilder, so each one casts to SharingBomRow.
                get { return Rows.Count; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public SharingBomRow this[int index]
            {
                get { return (SharingBomRow)Rows[index]; }
            }

            public SharingBomRow NewSharingBomRow()
            {
                // The new row is detached and every column holds DBNull until set.
                return (SharingBomRow)NewRow();
            }

            public void AddSharingBomRow(SharingBomRow row)
            {
                // With no key or constraint on the table, Rows.Add accepts any row of this table,
                // including an empty one or a copy of values already present.
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(SharingBomRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SharingBomRow(builder);
            }
        }

        public class SharingBomRow : DataRow
        {
            internal SharingBomRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string AutoId
            {
                get { return (string)this["AutoId"]; }
                set { this["AutoId"] = value; }
            }

            public bool IsAutoIdNull()
            {
                return IsNull("AutoId");
            }

            public void SetAutoIdNull()
            {
                this["AutoId"] = DBNull.Value;
            }

            public int BomId
            {
                // BomId has no null test; its getter throws InvalidCastException on DBNull. The
                // other five columns have Is…Null and Set…Null methods.
                get { return (int)this["BomId"]; }
                set { this["BomId"] = value; }
            }

            public int ParentId
            {
                get { return (int)this["ParentId"]; }
                set { this["ParentId"] = value; }
            }

            public bool IsParentIdNull()
            {
                return IsNull("ParentId");
            }

            public void SetParentIdNull()
            {
                this["ParentId"] = DBNull.Value;
            }

            public decimal ParentScrap
            {
                // ParentScrap is decimal. On DBNull the getter throws, so check IsParentScrapNull
                // before reading.
                get { return (decimal)this["ParentScrap"]; }
                set { this["ParentScrap"] = value; }
            }

            public bool IsParentScrapNull()
            {
                return IsNull("ParentScrap");
            }

            public void SetParentScrapNull()
            {
                this["ParentScrap"] = DBNull.Value;
            }

            public int SharingPartId
            {
                get { return (int)this["SharingPartId"]; }
                set { this["SharingPartId"] = value; }
            }

            public bool IsSharingPartIdNull()
            {
                return IsNull("SharingPartId");
            }

            public void SetSharingPartIdNull()
            {
                this["SharingPartId"] = DBNull.Value;
            }

            public byte[] Ufts
            {
                // The getter casts to byte[]. A DBNull value throws InvalidCastException, so test
                // IsUftsNull first.
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }

            public void SetUftsNull()
            {
                this["Ufts"] = DBNull.Value;
            }
        }

        [Serializable]
        public class CommonBomsDataTable : DataTable, System.Collections.IEnumerable
        {
            public CommonBomsDataTable()
                : base("CommonBoms")
            {
                // The same six columns as SharingBom, so values can be moved between the two row
                // types column for column, but the tables are not linked.
                Columns.Add("AutoId", typeof(string));
                Columns.Add("BomId", typeof(int));
                Columns.Add("ParentId", typeof(int));
                Columns.Add("ParentScrap", typeof(decimal));
                Columns.Add("SharingPartId", typeof(int));
                Columns.Add("Ufts", typeof(byte[]));
            }

            protected CommonBomsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public CommonBomsRow this[int index]
            {
                get { return (CommonBomsRow)Rows[index]; }
            }

            public CommonBomsRow NewCommonBomsRow()
            {
                // Detached row with every column DBNull; it stays outside the table until
                // AddCommonBomsRow.
                return (CommonBomsRow)NewRow();
            }

            public void AddCommonBomsRow(CommonBomsRow row)
            {
                // No key check applies here, so one parent can be added twice and both rows are
                // kept.
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(CommonBomsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CommonBomsRow(builder);
            }
        }

        public class CommonBomsRow : DataRow
        {
            internal CommonBomsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string AutoId
            {
                get { return (string)this["AutoId"]; }
                set { this["AutoId"] = value; }
            }

            public bool IsAutoIdNull()
            {
                return IsNull("AutoId");
            }

            public void SetAutoIdNull()
            {
                this["AutoId"] = DBNull.Value;
            }

            public int BomId
            {
                // Same rule as on SharingBomRow: BomId alone lacks a null test and throws on
                // DBNull.
                get { return (int)this["BomId"]; }
                set { this["BomId"] = value; }
            }

            public int ParentId
            {
                // ParentId and the columns after it can be tested with Is…Null and cleared with
                // Set…Null. Clearing writes DBNull, after which the getter throws until a value is
                // set again.
                get { return (int)this["ParentId"]; }
                set { this["ParentId"] = value; }
            }

            public bool IsParentIdNull()
            {
                return IsNull("ParentId");
            }

            public void SetParentIdNull()
            {
                this["ParentId"] = DBNull.Value;
            }

            public decimal ParentScrap
            {
                get { return (decimal)this["ParentScrap"]; }
                set { this["ParentScrap"] = value; }
            }

            public bool IsParentScrapNull()
            {
                return IsNull("ParentScrap");
            }

            public void SetParentScrapNull()
            {
                this["ParentScrap"] = DBNull.Value;
            }

            public int SharingPartId
            {
                get { return (int)this["SharingPartId"]; }
                set { this["SharingPartId"] = value; }
            }

            public bool IsSharingPartIdNull()
            {
                return IsNull("SharingPartId");
            }

            public void SetSharingPartIdNull()
            {
                this["SharingPartId"] = DBNull.Value;
            }

            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }

            public void SetUftsNull()
            {
                this["Ufts"] = DBNull.Value;
            }
        }

    }
}
