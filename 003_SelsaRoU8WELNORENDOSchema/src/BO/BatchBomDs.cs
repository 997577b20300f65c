// The BOMs a batch BOM process lists (BomList): the columns the SQLCBatchBom commands select that the screens read by name; the others come with the rows.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.BO
{
    [Serializable]
    public partial class BatchBomDs : DataSet
    {
        /// <summary>
        /// Set only by __InitVars, from Tables by name, so it follows whichever BomList table the
        /// set currently holds.
        /// </summary>
        private BomListDataTable __bomList;

        public BatchBomDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected BatchBomDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // Empty Tables after the base constructor means nothing typed came back. __InitTables
            // builds the BomList table before GetSerializationData, so the incoming rows are read
            // into its typed columns.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // In the binary case the BomList table itself comes back with its rows, so only
                // the field needs rebinding.
                __InitVars();
            }
        }

        private void __InitTables()
        {
            DataSetName = "BatchBomDs";
            // The table is added first and the field is read back from Tables afterwards. This way
            // construction, deserialization and Clone all bind the field through the one method,
            // __InitVars.
            Tables.Add(new BomListDataTable());
            __InitVars();
        }

        private void __InitVars()
        {
            // Tables["BomList"] gives null when no table has that name, which leaves BomList null.
            // A table of that name but of another type makes the cast throw InvalidCastException.
            __bomList = (BomListDataTable)Tables["BomList"];
        }

        public override DataSet Clone()
        {
            // base.Clone builds the copy with the parameterless constructor, clears the table that
            // constructor made and adds a schema-only copy of this set's table. The copy's field
            // would therefore still point at the cleared table, so __InitVars rebinds it. No rows
            // are copied.
            BatchBomDs clone = (BatchBomDs)base.Clone();
            clone.__InitVars();
            return clone;
        }

        public BomListDataTable BomList
        {
            get { return __bomList; }
        }

        [Serializable]
        public class BomListDataTable : DataTable, System.Collections.IEnumerable
        {
            public BomListDataTable()
                : base("BomList")
            {
                Columns.Add("BomId", typeof(int));
                // BomType and Status hold byte values, so only 0 to 255 fit. Version and PartId
                // are int, and the rest of the columns are strings.
                Columns.Add("BomType", typeof(byte));
                Columns.Add("Status", typeof(byte));
                Columns.Add("Version", typeof(int));
                Columns.Add("IdentCode", typeof(string));
                Columns.Add("PartId", typeof(int));
                Columns.Add("InvCode", typeof(string));
                Columns.Add("ComUnitCode", typeof(string));
                // Free1 to Free10 are ten plain string columns, and each has its own getter,
                // setter, null test and null setter on BomListRow.
                Columns.Add("Free1", typeof(string));
                Columns.Add("Free2", typeof(string));
                Columns.Add("Free3", typeof(string));
                Columns.Add("Free4", typeof(string));
                Columns.Add("Free5", typeof(string));
                Columns.Add("Free6", typeof(string));
                Columns.Add("Free7", typeof(string));
                Columns.Add("Free8", typeof(string));
                Columns.Add("Free9", typeof(string));
                Columns.Add("Free10", typeof(string));
                // BomId is the primary key: unique and non-null. This is what lets FindByBomId
                // search by value, and it makes adding a row with no BomId, or with one already
                // present, throw.
                PrimaryKey = new DataColumn[] { Columns["BomId"] };
            }

            protected BomListDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public int Count
            {
                // Count and GetEnumerator let a caller loop over the table itself. foreach yields
                // each row as object; every row was created through NewRowFromBuilder, so each one
                // can be cast to BomListRow.
                get { return Rows.Count; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public BomListRow this[int index]
            {
                get { return (BomListRow)Rows[index]; }
            }

            public BomListRow NewBomListRow()
            {
                // The new row is detached and every column holds DBNull. It must get a BomId
                // before AddBomListRow, or the add throws for the null key.
                return (BomListRow)NewRow();
            }

            public void AddBomListRow(BomListRow row)
            {
                // Rows.Add checks the primary key, so a BomId already in the table throws
                // ConstraintException and the row is not added.
                Rows.Add(row);
            }

            public BomListRow FindByBomId(int bomId)
            {
                // Find looks the value up through the primary key. With no match it returns null,
                // and the cast passes that through, so callers have to test for null. Example:
                // after adding rows with BomId 3 and 8, FindByBomId(8) returns the second row and
                // FindByBomId(4) returns null.
                return (BomListRow)Rows.Find(new object[] { bomId });
            }

            protected override Type GetRowType()
            {
                return typeof(BomListRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BomListRow(builder);
            }
        }

        public class BomListRow : DataRow
        {
            internal BomListRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int BomId
            {
                // BomId and BomType have no null test. Their getters throw InvalidCastException if
                // the column holds DBNull, for instance on a fresh row from NewBomListRow that was
                // never set.
                get { return (int)this["BomId"]; }
                set { this["BomId"] = value; }
            }

            public byte BomType
            {
                get { return (byte)this["BomType"]; }
                set { this["BomType"] = value; }
            }

            public byte Status
            {
                // From Status onward every column has an Is…Null test and a Set…Null method. Check
                // the test before reading, because the getter casts DBNull and throws.
                get { return (byte)this["Status"]; }
                set { this["Status"] = value; }
            }

            public bool IsStatusNull()
            {
                return IsNull("Status");
            }

            public void SetStatusNull()
            {
                // Writes DBNull rather than zero. After this, IsStatusNull is true and the Status
                // getter throws until a value is set again.
                this["Status"] = DBNull.Value;
            }

            public int Version
            {
                get { return (int)this["Version"]; }
                set { this["Version"] = value; }
            }

            public bool IsVersionNull()
            {
                return IsNull("Version");
            }

            public void SetVersionNull()
            {
                this["Version"] = DBNull.Value;
            }

            public string IdentCode
            {
                get { return (string)this["IdentCode"]; }
                set { this["IdentCode"] = value; }
            }

            public bool IsIdentCodeNull()
            {
                return IsNull("IdentCode");
            }

            public void SetIdentCodeNull()
            {
                this["IdentCode"] = DBNull.Value;
            }

            public int PartId
            {
                get { return (int)this["PartId"]; }
                set { this["PartId"] = value; }
            }

            public bool IsPartIdNull()
            {
                return IsNull("PartId");
            }

            public void SetPartIdNull()
            {
                this["PartId"] = DBNull.Value;
            }

            public string InvCode
            {
                get { return (string)this["InvCode"]; }
                set { this["InvCode"] = value; }
            }

            public bool IsInvCodeNull()
            {
                return IsNull("InvCode");
            }

            public void SetInvCodeNull()
            {
                this["InvCode"] = DBNull.Value;
            }

            public string ComUnitCode
            {
                get { return (string)this["ComUnitCode"]; }
                set { this["ComUnitCode"] = value; }
            }

            public bool IsComUnitCodeNull()
            {
                return IsNull("ComUnitCode");
            }

            public void SetComUnitCodeNull()
            {
                this["ComUnitCode"] = DBNull.Value;
            }

            public string Free1
            {
                // Free1 to Free10 all follow this pattern. A null Free column makes its getter
                // throw instead of returning null or an empty string, so test IsFreeNNull first
                // when a column may be empty.
                get { return (string)this["Free1"]; }
                set { this["Free1"] = value; }
            }

            public bool IsFree1Null()
            {
                return IsNull("Free1");
            }

            public void SetFree1Null()
            {
                this["Free1"] = DBNull.Value;
            }

            public string Free2
            {
                get { return (string)this["Free2"]; }
                set { this["Free2"] = value; }
            }

            public bool IsFree2Null()
            {
                return IsNull("Free2");
            }

            public void SetFree2Null()
            {
                this["Free2"] = DBNull.Value;
            }

            public string Free3
            {
                get { return (string)this["Free3"]; }
                set { this["Free3"] = value; }
            }

            public bool IsFree3Null()
            {
                return IsNull("Free3");
            }

            public void SetFree3Null()
            {
                this["Free3"] = DBNull.Value;
            }

            public string Free4
            {
                get { return (string)this["Free4"]; }
                set { this["Free4"] = value; }
            }

            public bool IsFree4Null()
            {
                return IsNull("Free4");
            }

            public void SetFree4Null()
            {
                this["Free4"] = DBNull.Value;
            }

            public string Free5
            {
                get { return (string)this["Free5"]; }
                set { this["Free5"] = value; }
            }

            public bool IsFree5Null()
            {
                return IsNull("Free5");
            }

            public void SetFree5Null()
            {
                this["Free5"] = DBNull.Value;
            }

            public string Free6
            {
                get { return (string)this["Free6"]; }
                set { this["Free6"] = value; }
            }

            public bool IsFree6Null()
            {
                return IsNull("Free6");
            }

            public void SetFree6Null()
            {
                this["Free6"] = DBNull.Value;
            }

            public string Free7
            {
                get { return (string)this["Free7"]; }
                set { this["Free7"] = value; }
            }

            public bool IsFree7Null()
            {
                return IsNull("Free7");
            }

            public void SetFree7Null()
            {
                this["Free7"] = DBNull.Value;
            }

            public string Free8
            {
                get { return (string)this["Free8"]; }
                set { this["Free8"] = value; }
            }

            public bool IsFree8Null()
            {
                return IsNull("Free8");
            }

            public void SetFree8Null()
            {
                this["Free8"] = DBNull.Value;
            }

            public string Free9
            {
                get { return (string)this["Free9"]; }
                set { this["Free9"] = value; }
            }

            public bool IsFree9Null()
            {
                return IsNull("Free9");
            }

            public void SetFree9Null()
            {
                this["Free9"] = DBNull.Value;
            }

            public string Free10
            {
                get { return (string)this["Free10"]; }
                set { this["Free10"] = value; }
            }

            public bool IsFree10Null()
            {
                return IsNull("Free10");
            }

            public void SetFree10Null()
            {
                this["Free10"] = DBNull.Value;
            }
        }

    }
}
