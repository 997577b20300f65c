/*
 * Tests the entity layer: how DataTable rows fill typed members and the case-insensitive record,
 * how record keys fold case, how field metadata is cached and written back, and how DataType
 * values are checked. Customer mixes attribute-mapped members, plainly typed members and an
 * ArrayList. Table supplies columns whose names and types differ from those members, plus a column
 * no member claims. The expected results show which members map and how DBNull is handled. One
 * test builds EntityBroker through reflection to reach its instance method PopulateDataSet.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Framework.Entity;
using Xunit;

// log4net, the registry and the entity metadata cache are process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CRM.Tests
{
    /// <summary>Job 4 (part 099): case-insensitive entity records, typed field attributes, validation, metadata.</summary>
    public class EntityTests
    {
        public enum Grade { Low = 1, High = 2 }

        /// <summary>
        /// Code maps to a column named differently in case from the table's "CCUSCODE". Memo is not
        /// written back by PopulateDataSet (see the metadata test). Rank accepts 1 to 10. NotMapped
        /// gets no field map.
        /// </summary>
        public class Customer : EntityObject
        {
            [Field("cCusCode")]
            public string Code;
            public int Qty;
            public decimal Amount;
            public DateTime Created;
            public Grade Level;
            [Field("cMemo", true, false)]
            public string Memo;
            [IntRangeDataType(1, 10)]
            public int Rank;
            public ArrayList NotMapped;
        }

        /// <summary>
        /// Column types deliberately differ from the members: long for an int, double for a
        /// decimal, string for a DateTime, int for an enum. Extra matches no member.
        /// </summary>
        private static DataTable Table()
        {
            DataTable table = new DataTable();
            table.Columns.Add("CCUSCODE", typeof(string));
            table.Columns.Add("Qty", typeof(long));
            table.Columns.Add("Amount", typeof(double));
            table.Columns.Add("Created", typeof(string));
            table.Columns.Add("Level", typeof(int));
            table.Columns.Add("cMemo", typeof(string));
            table.Columns.Add("Extra", typeof(string));
            table.Rows.Add("C01", 3L, 12.5, "2024-03-05 14:07:09", 2, "memo", "x");
            // This row checks DBNull handling: Qty becomes 0, and Extra is left out of the record.
            table.Rows.Add("C02", DBNull.Value, 1.0, "2024-01-01", 1, DBNull.Value, DBNull.Value);
            return table;
        }

        [Fact]
        public void RowsFillTypedMembersAndTheRecordIgnoringCase()
        {
            IList list = EntityBroker.PopulateEntityList(typeof(Customer), Table());

            Customer c = (Customer)list[0];
            Assert.Equal("C01", c.Code);
            Assert.Equal(3, c.Qty);
            Assert.Equal(12.5m, c.Amount);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), c.Created);
            Assert.Equal(Grade.High, c.Level);
            // Extra has no member, so its value lands in the record and is read back here under a
            // differently cased key.
            Assert.Equal("x", c["EXTRA"]);
            Assert.True(c.Contains("ccuscode"));
            Assert.Equal(2, list.Count);
            Assert.Equal(0, ((Customer)list[1]).Qty);
            Assert.False(((Customer)list[1]).Contains("extra"));
        }

        [Fact]
        public void RecordKeysFoldCaseAndEnumerateStored()
        {
            EntityObject o = new EntityObject();
            o["Name"] = 1;
            o["NAME"] = 2;
            // Keys differing only in case are one entry, and the second write overwrites the
            // first.
            Assert.Equal(1, o.Count);
            Assert.Equal(2, o["name"]);
            Assert.Throws<ArgumentException>(() => o.Add("nAmE", 3));

            foreach (DictionaryEntry e in (IDictionary)o)
            {
                // The stored key is lower case whatever case was used to write it.
                Assert.Equal("name", e.Key);
            }
            EntityObjectEnumerator en = o.GetEnumerator();
            Assert.True(en.MoveNext());
            Assert.Equal("name", en.Key);
            Assert.Equal(2, en.Value);
            Assert.False(en.MoveNext());

            // The clone is independent: changing it leaves the original's value 2 unchanged.
            EntityObject copy = o.Clone();
            copy["name"] = 5;
            Assert.Equal(2, o["Name"]);
        }

        [Fact]
        public void MetadataMapsOnlyTypedMembersAndSavesOnlySavedOnes()
        {
            EntityMetaData meta = EntityMetaDataCache.GetMetaData(typeof(Customer));
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            foreach (FieldMap map in meta.FieldMaps) names.Add(map.ColumnName);
            Assert.Contains("cCusCode", names);
            Assert.DoesNotContain("NotMapped", names);
            // GetMetaData returns the cached instance on later calls for the same type.
            Assert.Same(meta, EntityMetaDataCache.GetMetaData(typeof(Customer)));

            DataTable table = Table();
            table.Rows.Clear();
            Customer c = new Customer();
            c.Code = "C09";
            c.Memo = "not saved";
            new EntityBrokerAccess().Fill(table, c);
            Assert.Equal("C09", table.Rows[0]["CCUSCODE"]);
            // Memo was set but is left DBNull in the written row.
            Assert.Equal(DBNull.Value, table.Rows[0]["cMemo"]);
        }

        private class EntityBrokerAccess
        {
            public void Fill(DataTable table, object entity)
            {
                // PopulateDataSet is an instance method of a class with a private constructor.
                EntityBroker broker = (EntityBroker)Activator.CreateInstance(typeof(EntityBroker), true);
                broker.PopulateDataSet(table, entity);
            }
        }

        [Fact]
        public void DataTypesValidateAndConvert()
        {
            DataType rank = DataType.GetDataType(typeof(Customer).GetField("Rank"));
            Assert.True(rank.IsValidValue(5));
            Assert.False(rank.IsValidValue(11));

            DataType text = DataType.GetDataType(typeof(Customer).GetField("Code"));
            Assert.True(text.IsValidValue(null));
            // A null string is valid and stored as DBNull.
            Assert.Equal(DBNull.Value, text.GetStorageValue(null));

            DataType number = DataType.GetDataType(typeof(Customer).GetField("Qty"));
            Assert.False(number.IsValidValue("abc"));
            Assert.Null(DataType.GetDataType(typeof(Customer).GetField("NotMapped")));

            // DateTimeObject prints as yyyy-MM-dd HH:mm:ss.
            Assert.Equal("2024-03-05 14:07:09", new DateTimeObject(new DateTime(2024, 3, 5, 14, 7, 9)).ToString());
        }

        [Fact]
        public void ABadValueNamesTheField()
        {
            DataTable bad = new DataTable();
            bad.Columns.Add("Qty", typeof(string));
            bad.Rows.Add("many");
            ApplicationException e = Assert.Throws<ApplicationException>(() => EntityBroker.PopulateEntity(typeof(Customer), bad));
            // A failed conversion ("many" into the int Qty) is reported as an ApplicationException
            // naming the field.
            Assert.Contains("[Field :Qty]", e.Message);
        }
    }
}
