/*
 * Tests the HR wage model. An Entities collection, built on a View with a key column, holds Entity
 * objects keyed by that column's value. Element edits raise Changed and mark the entity Modified.
 * A ValueChange handler can refuse a value, and Accept commits edits and drops deleted entities.
 * Also tests Collection's ordered case-insensitive lookup and DataChecker's conversions. Persons
 * builds two entities: the first has a department element with separate display text, and the
 * second has only the key.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.BizException;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using Xunit;

namespace Common.Tests
{
    public class HRWAModelTests
    {
        static Entities Persons(out Entity first, out Entity second)
        {
            var persons = new Entities(new View("hr_hi_person", "cPsn_Num"));
            first = new Entity(persons.View.KeyCode);
            first.Add(new EntityElement("cPsn_Num", "0001"));
            first.Add(new EntityElement("cDept_Num", "01", "Sales"));
            persons.Add(first);
            second = new Entity(persons.View.KeyCode);
            second.Add(new EntityElement("cPsn_Num", "0002"));
            persons.Add(second);
            return persons;
        }

        [Fact]
        public void EditsBubbleUpAndAcceptCommitsThem()
        {
            Entity first, second;
            Entities persons = Persons(out first, out second);
            var seen = new List<string>();
            // Changed reports the owning entity and the edited element.
            persons.Changed += (all, entity, ele) => seen.Add(entity.Key + "." + ele.Key + "=" + ele.Value);

            first["CDEPT_NUM"].Value = "02";
            second.State = EntityState.Deleted;

            // Only the value edit raised Changed; setting second's state to Deleted did not.
            Assert.Equal(new[] { "0001.cDept_Num=02" }, seen);
            Assert.Equal("Sales", first["cDept_Num"].Display);
            Assert.Equal(EntityState.Modified, first.State);
            Assert.True(persons.HasChanged && first.HasChanged && first["cDept_Num"].HasChanged);
            // The flags combine: one Modified and one Deleted entity count 2.
            Assert.Equal(2, persons.UsefulCount(EntityState.Modified | EntityState.Deleted));

            persons.Accept();

            // Accept removed the deleted entity and reset the survivor to Unchanged with no change
            // flags.
            Assert.Equal(1, persons.Count);
            Assert.Same(first, persons["0001"]);
            Assert.Equal(EntityState.Unchanged, first.State);
            Assert.False(persons.HasChanged || first.HasChanged || first["cDept_Num"].HasChanged);
        }

        [Fact]
        public void RefusedValueKeepsTheOldOneAndThrows()
        {
            Entity first, second;
            Entities persons = Persons(out first, out second);
            persons.ValueChange += (Entities all, Entity entity, EntityElement ele, ref object value, out string msg) =>
            {
                msg = DataChecker.IsInt(value) ? "" : "not a number";
                return msg == "";
            };

            // The handler's false return makes the setter throw CheckFailException with the
            // handler's message. The old value stays, so the key is still "0001".
            var e = Assert.Throws<CheckFailException>(() => first["cPsn_Num"].Value = "abc");
            Assert.Equal("not a number", e.Message);
            Assert.Equal("0001", first.Key);
            Assert.False(first.HasChanged);

            // For this element, built with no separate display text, setting Display also sets
            // Value.
            first["cPsn_Num"].Display = "0003";
            Assert.Equal("0003", first["cPsn_Num"].Value);
            Assert.Equal(EntityState.Modified, first.State);
        }

        [Fact]
        public void SameTextIsNoChange()
        {
            Entity first, second;
            Persons(out first, out second);
            first["cPsn_Num"].Value = "0001";
            first["cDept_Num"].Display = "Sales";
            // Writing the current value or display text back is not a change.
            Assert.False(first.HasChanged);
            Assert.Equal(EntityState.Unchanged, first.State);
        }

        [Fact]
        public void RemovedElementNoLongerTouchesItsEntity()
        {
            Entity first, second;
            Persons(out first, out second);
            EntityElement dept = first["cDept_Num"];
            first.Remove(dept);
            dept.Value = "09";
            // After removal the element is detached, so editing it neither counts nor marks the
            // entity changed.
            Assert.Equal(1, first.Count);
            Assert.False(first.HasChanged);
        }

        [Fact]
        public void CollectionKeepsInsertionOrderCaseInsensitively()
        {
            var col = new Collection();
            col.Add("B", 1);
            col.Add("a", 2);
            col.Add("C", 3);
            col.Remove("A");
            // After "a" is removed by "A", the int index is zero-based over B and C, so index 1 is
            // C.
            Assert.Equal(3, col[1]);
            Assert.Equal(1, col["b"]);
        }

        [Fact]
        public void DatabaseValuesConvertToText()
        {
            Assert.Equal("", DataChecker.ToStr(DBNull.Value));
            Assert.Equal("是", DataChecker.ToStr(true));
            Assert.Equal("否", DataChecker.ToStr(false));
            Assert.Equal("备注", DataChecker.ToStr(new byte[] { 0xEF, 0xBB, 0xBF, 0xE5, 0xA4, 0x87, 0xE6, 0xB3, 0xA8 }));
            Assert.Equal("2024-03-05", DataChecker.ToDate(new DateTime(2024, 3, 5, 14, 7, 0)));
            Assert.Equal("", DataChecker.ToDate("no date"));
            Assert.Null(DataChecker.ToDateTime("no date"));
            // A format string as first argument formats the number: 12.5 with "0.00" gives
            // "12.50".
            Assert.Equal("12.50", DataChecker.ToStr("0.00", 12.5));
        }

        [Fact]
        public void NumbersAndChecks()
        {
            Assert.Equal(1, DataChecker.ToInt(true));
            Assert.Equal(0, DataChecker.ToInt("x"));
            Assert.Equal(0, DataChecker.ToNum(""));
            Assert.Equal(2.5, DataChecker.ToNum("2.5"));
            Assert.True(DataChecker.IsNullEmpty(new byte[0]));
            Assert.True(DataChecker.IsGuid(Guid.NewGuid().ToString()));
            Assert.False(DataChecker.IsGuid("0001"));
            // Unlike the other conversions, ToBool throws on text it cannot read instead of
            // falling back.
            Assert.Throws<FormatException>(() => DataChecker.ToBool("yes"));
        }
    }
}
