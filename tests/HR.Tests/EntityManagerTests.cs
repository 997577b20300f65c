/*
 * Checks HREntityManager against a ScriptedSession that answers the manager's queries with queued
 * tables and records every query and executed command. WithPersonSchema queues the data-dictionary
 * answers for hr_hi_person and its department reference. The manager reads the schema again on
 * Save, so tests queue those answers again before each Save. Loading leaves an entity Unchanged,
 * and a real change to an item makes it Modified. Save writes only the changed items and resets
 * the state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using Xunit;

namespace HR.Tests
{
    public class EntityManagerTests
    {
        // hr_hi_person as the data dictionary describes it: the department is a reference, hrts a timestamp.
        static ScriptedSession WithPersonSchema(ScriptedSession s)
        {
            // Queues three answers in order: the table's dictionary entry with key cPsn_Num and
            // name field cPsn_Name, its items with their type codes, and the department entry that
            // resolves the reference.
            return s.Answer(
                ScriptedSession.SetDict("hr_hi_person", "人员档案", "cPsn_Num", "cPsn_Name", false),
                ScriptedSession.ItemDict(
                    new object[] { "cPsn_Num", "人员编码", 1 },
                    new object[] { "cPsn_Name", "姓名", 2 },
                    new object[] { "cDept_num", "部门", 9, "department" },
                    new object[] { "dBirthDate", "出生日期", 5 },
                    new object[] { "hrts", "时间戳", 15 }),
                ScriptedSession.SetDict("department", "部门档案", "cDepCode", "cDepName", true));
        }

        static DataTable PersonRow(string code, string name)
        {
            // A loaded row carries a reference's display text in an extra column named after the
            // item plus "$Text".
            return ScriptedSession.Table("cPsn_Num,cPsn_Name,cDept_num,dBirthDate,hrts,cDept_num$Text",
                new object[] { code, name, "01", "1990-01-01", DBNull.Value, "销售部" });
        }

        static SqlParameter Param(IDbCommand cmd, string name)
        {
            // Parameters are read by name from the recorded SqlCommand.
            return ((SqlCommand)cmd).Parameters[name];
        }

        [Fact]
        public void PersonIsLoadedChangedAndSavedThroughItsTypedItems()
        {
            var db = WithPersonSchema(new ScriptedSession()).Answer(PersonRow("0001", "张三"));
            IEntityManager em = new HREntityManager(db);

            var person = (hr_hi_person)em.GetEntity(typeof(hr_hi_person), "0001");

            string load = db.Queries.Last().CommandText;
            // The reference is resolved in SQL: department is left-joined on its code, its name
            // returns as cDept_num$Text, and the view is filtered by the key passed as @key.
            Assert.Equal("SELECT * FROM (SELECT t.*, r0.[cDepName] AS [cDept_num$Text] FROM [hr_hi_person] t LEFT JOIN [department] r0 ON r0.[cDepCode] = t.[cDept_num]) v WHERE [cPsn_Num] = @key", load);
            Assert.Equal("0001", Param(db.Queries.Last(), "@key").Value);
            Assert.Equal("张三", person.cPsn_Name.Value);
            Assert.Equal("01", person.cDept_num.Value);
            // Value is the stored code and Text the joined name; an item without a reference has
            // Text equal to Value.
            Assert.Equal("销售部", person.cDept_num.Text);
            Assert.Equal("张三", person.cPsn_Name.Text);
            Assert.Equal(EntityState.Unchanged, person.State);
            Assert.False(person.HasChanged);

            // Setting a different value marks both the item and the entity as changed.
            person.cPsn_Name.Value = "李四";
            Assert.Equal(EntityState.Modified, person.State);
            Assert.True(person.HasChanged && person.cPsn_Name.HasChanged && !person.cDept_num.HasChanged);

            // The schema answers are queued again because Save reads the dictionary anew.
            WithPersonSchema(db);
            em.Save(person);

            IDbCommand update = Assert.Single(db.Executed);
            // Only the changed item appears in SET, and WHERE uses the key as loaded.
            Assert.Equal("UPDATE [hr_hi_person] SET [cPsn_Name] = @p0 WHERE [cPsn_Num] = @key", update.CommandText);
            Assert.Equal("李四", Param(update, "@p0").Value);
            Assert.Equal("0001", Param(update, "@key").Value);
            // After the save, the entity state and the item's change flag are reset.
            Assert.Equal(EntityState.Unchanged, person.State);
            Assert.False(person.cPsn_Name.HasChanged);
        }

        [Fact]
        public void NewEntityInsertsOnlyFilledItemsAndLeavesTimestampAlone()
        {
            var db = WithPersonSchema(new ScriptedSession());
            var em = new HREntityManager(db);
            var person = (hr_hi_person)em.NewEntity(typeof(hr_hi_person));
            Assert.Equal(EntityState.New, person.State);
            Assert.Equal("cPsn_Num", person.KeyName);

            // KeyValue fills the key item, cPsn_Num.
            person.KeyValue = "0009";
            person.cPsn_Name.Value = "王五";
            person.dBirthDate.Value = "";
            person.hrts.Value = new byte[] { 1 };
            WithPersonSchema(db);
            em.Save(person);

            IDbCommand insert = Assert.Single(db.Executed);
            // The insert holds only items with a value: the empty birth date is left out, and so
            // is hrts, a timestamp, though it was given a value.
            Assert.Equal("INSERT INTO [hr_hi_person] ([cPsn_Num], [cPsn_Name]) VALUES (@p0, @p1)", insert.CommandText);
            Assert.Equal("0009", Param(insert, "@p0").Value);
            Assert.Equal(EntityState.Unchanged, person.State);
        }

        [Fact]
        public void ChangedKeyAndDeletedRowAreFoundByTheKeyAsLoaded()
        {
            var db = WithPersonSchema(new ScriptedSession()).Answer(PersonRow("0001", "张三"));
            var em = new HREntityManager(db);
            var person = (hr_hi_person)em.GetEntity(typeof(hr_hi_person), "0001");

            person.cPsn_Num.Value = "0002";
            person.dBirthDate.Value = "";
            WithPersonSchema(db);
            em.Save(person);
            // A changed key is an ordinary SET while WHERE keeps the loaded key 0001; an empty
            // date is written as DBNull.
            Assert.Equal("UPDATE [hr_hi_person] SET [cPsn_Num] = @p0, [dBirthDate] = @p1 WHERE [cPsn_Num] = @key", db.Executed[0].CommandText);
            Assert.Equal("0001", Param(db.Executed[0], "@key").Value);
            Assert.Equal(DBNull.Value, Param(db.Executed[0], "@p1").Value);

            person.State = EntityState.Deleted;
            WithPersonSchema(db);
            em.Save(person);
            Assert.Equal("DELETE FROM [hr_hi_person] WHERE [cPsn_Num] = @key", db.Executed[1].CommandText);
            // The first save made 0002 the key as loaded, so the delete finds the row under it;
            // the entity stays Deleted after saving.
            Assert.Equal("0002", Param(db.Executed[1], "@key").Value);
            Assert.Equal(EntityState.Deleted, person.State);
        }

        [Fact]
        public void UnchangedTextsLeaveTheEntityUnchangedAndNothingToSave()
        {
            var db = WithPersonSchema(new ScriptedSession()).Answer(PersonRow("0001", "张三"));
            var em = new HREntityManager(db);
            var person = (hr_hi_person)em.GetEntity(typeof(hr_hi_person), "0001");

            // Setting the loaded value again, an empty timestamp or only a reference's display
            // text leaves the entity unchanged.
            person.cPsn_Name.Value = "张三";
            person.hrts.Value = "";
            person.cDept_num.Text = "市场部";
            Assert.Equal(EntityState.Unchanged, person.State);

            // Forcing Modified with no changed item leaves Save no statement to run.
            person.State = EntityState.Modified;
            WithPersonSchema(db);
            em.Save(person);
            Assert.Empty(db.Executed);
        }

        [Fact]
        public void FilteredLoadFindsTheFirstRowOrNothing()
        {
            // DataTable.Clone copies the columns without the rows, so the filtered load finds
            // nothing.
            var db = WithPersonSchema(new ScriptedSession()).Answer(PersonRow("0001", "张三").Clone());
            var em = new HREntityManager(db);

            // GetEntity2 appends the filter after WHERE exactly as given and returns null when no
            // row comes back.
            Assert.Null(em.GetEntity2(typeof(hr_hi_person), "cPsn_Name = '无'"));
            Assert.EndsWith(") v WHERE cPsn_Name = '无'", db.Queries.Last().CommandText);

            WithPersonSchema(db).Answer(PersonRow("0001", "张三"));
            // An empty filter adds no WHERE, and the order text follows ORDER BY.
            var list = em.GetEntities(typeof(hr_hi_person), "", "cPsn_Num DESC");
            Assert.EndsWith(") v ORDER BY cPsn_Num DESC", db.Queries.Last().CommandText);
            Assert.Equal("0001", ((hr_hi_person)Assert.Single(list.Cast<object>())).KeyValue);
        }

        [Fact]
        public void ItemsAreFoundInAnyLetterCaseAndAnAbsentOneIsNull()
        {
            var db = WithPersonSchema(new ScriptedSession()).Answer(PersonRow("0001", "张三"));
            var person = (hr_hi_person)new HREntityManager(db).GetEntity(typeof(hr_hi_person), "0001");

            // Item lookup ignores letter case, and an unknown name gives null rather than
            // throwing.
            Assert.Same(person.Items["CPSN_NAME"], person.cPsn_Name);
            Assert.Null(person.Items["Position"]);
            // Add refuses a name already present in any case; a new item is appended at the end of
            // the list.
            Assert.Throws<ArgumentException>(() => person.Items.Add("cpsn_name"));
            person.Items.Add("Position").Value = "经理";
            Assert.Equal("经理", person.Position.Text);
            Assert.Equal(new[] { "cPsn_Num", "cPsn_Name", "cDept_num", "dBirthDate", "hrts", "Position" },
                person.Items.Cast<EntityItem>().Select(i => i.Name));
        }

        [Fact]
        public void EntityAndItsViewSurviveSerialization()
        {
            var db = WithPersonSchema(new ScriptedSession()).Answer(PersonRow("0001", "张三"));
            var em = new HREntityManager(db);
            var person = (hr_hi_person)em.GetEntity(typeof(hr_hi_person), "0001");
            person.cPsn_Name.Value = "李四";

            // A binary round trip keeps the value, the reference text and change tracking, so a
            // change on the copy still marks it Modified.
            var f = new BinaryFormatter();
            var ms = new MemoryStream();
            f.Serialize(ms, person);
            ms.Position = 0;
            var copy = (hr_hi_person)f.Deserialize(ms);

            Assert.Equal("李四", copy.cPsn_Name.Value);
            Assert.Equal("销售部", copy.cDept_num.Text);
            copy.cDept_num.Value = "02";
            Assert.True(copy.cDept_num.HasChanged);
            Assert.Equal(EntityState.Modified, copy.State);
        }

        [Fact]
        public void SchemaReaderNamesReferencesAndRefusesWhatTheDictionaryLacks()
        {
            var db = WithPersonSchema(new ScriptedSession());
            var reader = new SchemaReader(db);

            // Field lookup ignores case as well. A reference field reports the department entry's
            // table, key field and display field, and the dictionary query takes the table name as
            // @code.
            FieldSchema dept = reader.GetFieldSchema("hr_hi_person", "CDEPT_NUM");
            Assert.Equal("department", dept.ReferenceTable);
            Assert.Equal("cDepCode", dept.RefField);
            Assert.Equal("cDepName", dept.RefShowField);
            Assert.Equal(FieldDataType.UFreference, dept.DataType);
            Assert.Equal("hr_hi_person", ((SqlCommand)db.Queries[0]).Parameters["@code"].Value);
            Assert.Equal("姓名", reader.GetFieldSchema("hr_hi_person", "cPsn_Name").Name);
            // A field missing from the dictionary throws ApplicationException.
            Assert.Throws<ApplicationException>(() => reader.GetFieldSchema("hr_hi_person", "vNone"));

            // An empty dictionary answer for hr_x, columns only, makes GetTableFromDb refuse the
            // table.
            db.Answer(ScriptedSession.SetDict("hr_x", "", "id", "id", false).Clone());
            Assert.Throws<ApplicationException>(() => reader.GetTableFromDb("hr_x"));

            // More than one type code maps to Varchar, the unset 0 among them.
            Assert.Equal(FieldDataType.Varchar, FieldSchema.ToDataType(16));
            Assert.Equal(FieldDataType.Varchar, FieldSchema.ToDataType(0));
            Assert.Equal(FieldDataType.GUID, FieldSchema.ToDataType(13));
        }
    }
}
