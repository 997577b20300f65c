/*
 * Exercises the production order archiving tasks against a connection string for a local server
 * where nothing answers, so any step that reaches the database shows up as a SqlException. Task
 * builds a task on that source and subscribes to the singleton output dispatcher, keeping only the
 * messages that this task sends. Row and Value build rows for the typed datasets. One test calls a
 * non-public method of the task through reflection, and another loads the later version's process
 * class by name and drives it through reflection.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using SelsaRo.U8.DBArchiver.Core;
using SelsaRo.U8.DBArchiver.Core.DAL;
using SelsaRo.U8.DBArchiver.WELNOREN.MO;
using SelsaRo.U8.DBArchiver.WELNOREN.Resources;
using SelsaRo.U8.DBArchiver.WELNOREN.V870.MO;
using SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO;
using Xunit;

namespace History.Tests
{
    /// <summary>The production order archiving tasks (106, 107).</summary>
    public class ArchiveTests
    {
        /// <summary>
        /// The one-second connect timeout keeps each expected connection failure short.
        /// </summary>
        private const string ThisMachine = "Data Source=localhost;Initial Catalog=UFDATA_001_2024;User ID=sa;Password=;Connect Timeout=1";

        private static MOTask Task(ArrayList messages)
        {
            MOTask task = new MOTask();
            task.SourceDB = new Database(ThisMachine);
            // The handler stays on the singleton dispatcher after the test ends, and the sender
            // check keeps messages from other tests' tasks out of this list.
            ServiceManager.Instance.OutputDispatcher.Output += delegate(object sender, string message) { if (sender == task) messages.Add(message); };
            return task;
        }

        [Fact]
        public void ArchiveSelectsOnTheSourceDatabase()
        {
            MOTask task = Task(new ArrayList());
            MOCondition condition = new MOCondition();
            condition.StatusCL = true;
            task.Condition = condition;
            // The status condition makes Archive select on the source database, which fails, and
            // no archive is recorded afterwards.
            Assert.ThrowsAny<SqlException>(() => task.Archive());
            Assert.Null(task.LastArchive);
        }

        [Fact]
        public void RestoreOfAnEmptyArchiveWritesNothingAndSucceeds()
        {
            ArrayList messages = new ArrayList();
            MOTask task = Task(messages);
            // The archive is written into this temp folder, and the returned path is read back.
            ServiceManager.Instance.ProcessManager.ArchiveFolder = Path.Combine(Path.GetTempPath(), "History.Tests.Archive");
            string file = ServiceManager.Instance.ProcessManager.Save_Archive_Data(new MOrderDs(), task);
            // An empty dataset saved and loaded again leaves Restore no rows to insert, so it
            // reaches no database and reports success.
            Assert.Equal(EnumArchiveResult.SUCCESS, task.Restore(ServiceManager.Instance.ProcessManager.Load_Archive_Data(file)));
            Assert.Contains(Resource.MOTask_Restore_Success, messages.ToArray());
        }

        [Fact]
        public void RestoreFailureIsReportedNotThrown()
        {
            ArrayList messages = new ArrayList();
            MOTask task = Task(messages);
            MOrderDs archived = new MOrderDs();
            // One order row makes Restore go to the database, which fails: the failure comes back
            // as a result and as the last message, not as an exception, and a plain DataSet
            // without the typed tables fails the same way.
            archived.mom_order.Rows.Add(Row(archived.mom_order, "MoId", 7, "MoCode", "MO7"));
            Assert.Equal(EnumArchiveResult.FAILURE, task.Restore(archived));
            Assert.StartsWith(Resource.MOTask_Restore_Failure, (string)messages[messages.Count - 1]);
            Assert.Equal(EnumArchiveResult.FAILURE, task.Restore(new DataSet()));
        }

        [Fact]
        public void ConfirmationShowsKindStatusAndDatesOfEachOrderLine()
        {
            MOrderDs ds = new MOrderDs();
            // Constraints are off so detail and schedule rows can be added with most of their
            // columns left empty.
            ds.EnforceConstraints = false;
            ds.mom_order.Rows.Add(Row(ds.mom_order, "MoId", 1, "MoCode", "MO1", "CreateDate", new DateTime(2024, 1, 2)));
            ds.mom_orderdetail.Rows.Add(Row(ds.mom_orderdetail, "MoDId", 11, "MoId", 1, "SortSeq", 1, "Qty", 5m, "InvCode", "A", "MoClass", (byte)1, "Status", (byte)3, "Free1", "red"));
            ds.mom_orderdetail.Rows.Add(Row(ds.mom_orderdetail, "MoDId", 12, "MoId", 1, "SortSeq", 2, "Qty", 6m, "InvCode", "B", "MoClass", (byte)2, "Status", (byte)4));
            ds.mom_orderdetail.Rows.Add(Row(ds.mom_orderdetail, "MoDId", 13, "MoId", 1, "SortSeq", 3, "Qty", 7m, "InvCode", "C", "MoClass", (byte)1, "Status", (byte)9));
            ds.mom_morder.Rows.Add(Row(ds.mom_morder, "MoDId", 11, "StartDate", new DateTime(2024, 2, 1), "DueDate", new DateTime(2024, 2, 9)));
            ds.mom_morder.Rows.Add(Row(ds.mom_morder, "MoDId", 12, "StartDate", new DateTime(2024, 3, 1), "DueDate", new DateTime(2024, 3, 9)));
            ds.mom_morder.Rows.Add(Row(ds.mom_morder, "MoDId", 13, "StartDate", new DateTime(2024, 4, 1), "DueDate", new DateTime(2024, 4, 9)));
            ds.mom_remorder.Rows.Add(Row(ds.mom_remorder, "MoDId", 13, "FUSD", new DateTime(2024, 5, 1), "FUCD", new DateTime(2024, 5, 2), "LUSD", new DateTime(2024, 5, 8), "LUCD", new DateTime(2024, 5, 9)));

            // The method is non-public, so it is looked up with instance and non-public flags and
            // invoked on a fresh task that has no source database.
            MethodInfo create = typeof(MOTask).GetMethod("_CreateDispDataSet", BindingFlags.Instance | BindingFlags.NonPublic);
            DispOrderDetailDs shown = (DispOrderDetailDs)create.Invoke(new MOTask(), new object[] { ds });

            // One display row is expected for each detail line, here 3.
            Assert.Equal(3, shown.OrderDetail.Count);
            DispOrderDetailDs.OrderDetailRow normal = shown.OrderDetail.FindByMoDId(11);
            Assert.Equal("MO1", normal.MoCode);
            Assert.Equal(Resource.MOConditionUC_TypeNormal, normal.MoClass);
            Assert.Equal(Resource.MOConditionUC_StatusOP, normal.Status);
            // The due date comes from the schedule row with the same line key, and the free item
            // comes from the detail line itself.
            Assert.Equal(new DateTime(2024, 2, 9), normal.DueDate);
            Assert.Equal("red", normal.Free1);
            DispOrderDetailDs.OrderDetailRow other = shown.OrderDetail.FindByMoDId(12);
            Assert.Equal(Resource.MOConditionUC_TypeAbnormal, other.MoClass);
            Assert.Equal(Resource.MOConditionUC_StatusCL, other.Status);
            // a repetitive schedule overrides the kind; an unknown status is left empty
            DispOrderDetailDs.OrderDetailRow repetitive = shown.OrderDetail.FindByMoDId(13);
            Assert.Equal(Resource.MOConditionUC_TypeRemOrder, repetitive.MoClass);
            Assert.Equal(new DateTime(2024, 5, 1), repetitive.FUSD);
            Assert.True(repetitive.IsStatusNull());
            // The display rows are expected to be accepted, not left pending as added.
            Assert.Equal(DataRowState.Unchanged, repetitive.RowState);
        }

        [Theory]
        [InlineData("mom_reform")]
        [InlineData("sfc_morouting")]
        public void LaterVersionRestoresItsReformAndRoutingTablesToo(string table)
        {
            // The later version's assembly is reached through one of its types, and the process
            // type is looked up with throwOnError so a missing name fails at once.
            Assembly v872 = typeof(SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO.MOrderDs).Assembly;
            object process = Activator.CreateInstance(v872.GetType("SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.MOPrcocess", true));
            // SetConnection takes the local connection and a null second argument.
            process.GetType().GetMethod("SetConnection").Invoke(process, new object[] { new SqlConnection(ThisMachine), null });
            SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO.MOrderDs archived = new SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO.MOrderDs();
            archived.EnforceConstraints = false;
            DataRow row = archived.Tables[table].NewRow();
            // Every required column that is still empty gets a placeholder, so the row can be
            // added, and columns with defaults keep them.
            foreach (DataColumn column in row.Table.Columns)
                if (!column.AllowDBNull && row.IsNull(column)) row[column] = Value(column.DataType);
            archived.Tables[table].Rows.Add(row);
            // only that table has a row: its insert is the first to reach the database on this machine
            Exception ex = Assert.Throws<TargetInvocationException>(() => process.GetType().GetMethod("RestoreData").Invoke(process, new object[] { archived }));
            Assert.IsAssignableFrom<SqlException>(ex.InnerException);
        }

        /// <summary>
        /// Gives a placeholder of the column's type: "1" for strings, a fixed date, a new Guid, an
        /// empty byte array, and otherwise 1 converted to the type, which gives true for bool and
        /// throws for types that cannot take an int.
        /// </summary>
        private static object Value(Type type)
        {
            if (type == typeof(string)) return "1";
            if (type == typeof(DateTime)) return new DateTime(2024, 1, 2);
            if (type == typeof(Guid)) return Guid.NewGuid();
            if (type == typeof(byte[])) return new byte[0];
            return Convert.ChangeType(1, type);
        }

        /// <summary>
        /// Takes name and value pairs, such as ("MoId", 7, "MoCode", "MO7"), sets those columns on
        /// a new row and returns its values for Rows.Add, so the new row itself is never added and
        /// unnamed columns keep their defaults; an odd count runs past the end of the array.
        /// </summary>
        private static object[] Row(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < values.Length; i += 2) row[(string)values[i]] = values[i + 1];
            return row.ItemArray;
        }
    }
}
