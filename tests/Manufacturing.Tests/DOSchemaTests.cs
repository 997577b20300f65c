/*
 * Tests the typed data sets of orders, rework orders, work-hour notes, permission flags,
 * operations and routings, all in memory. OneOrder builds one order with one line and one
 * allocation, linked by their id columns, and the other tests start from it or build their own
 * rows. They check that relations return the linked rows and that MOrderDs and RemOrderDs both
 * answer IOrderDs. They also check Copy, null columns, an XML round trip, primary keys and the
 * generated Add row methods.
 */
using System;
using System.Data;
using System.IO;
using SelsaRo.DSerialization.V1;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using Xunit;

namespace Manufacturing.Tests
{
    public class DOSchemaTests
    {
        /// <summary>
        /// The ids link the levels: the line's MoId 1 points to the order and the allocation's
        /// MoDId 10 points to the line. AcceptChanges at the end leaves every row Unchanged, so a
        /// later edit marks only the row it touches.
        /// </summary>
        static MOrderDs OneOrder()
        {
            MOrderDs ds = new MOrderDs();
            MOrderDs.OrderRow order = ds.Order.NewOrderRow();
            order.MoId = 1;
            order.MoCode = "MO0001";
            ds.Order.AddOrderRow(order);
            MOrderDs.MOrderDetailsRow line = ds.MOrderDetails.NewMOrderDetailsRow();
            line.MoDId = 10;
            line.MoId = 1;
            line.SortSeq = 1;
            line.Qty = 5m;
            ds.MOrderDetails.AddMOrderDetailsRow(line);
            MOrderDs.MoAllocatesRow allocate = ds.MoAllocates.NewMoAllocatesRow();
            allocate.AllocateId = 100;
            allocate.MoDId = 10;
            ds.MoAllocates.AddMoAllocatesRow(allocate);
            ds.AcceptChanges();
            return ds;
        }

        [Fact]
        public void OrderLinesAndAllocationsHangTogetherAndReadThroughTheOrderInterface()
        {
            MOrderDs ds = OneOrder();
            MOrderDs.OrderRow order = ds.Order[0];
            MOrderDs.MOrderDetailsRow line = order.GetMOrderDetailsRows()[0];
            // Assert.Same shows that the relation hands back the order row object itself.
            Assert.Same(order, line.OrderRow);
            Assert.Equal(100, line.GetMoAllocatesRows()[0].AllocateId);

            // The interface reads the same tables as the typed properties; the Same check on the
            // allocation row shows that the interface returns that row, not another one.
            IOrderDs orderDs = ds;
            Assert.Equal("MO0001", orderDs.Order[0].MoCode);
            Assert.Equal(10, orderDs.OrderDetails[0].MoDId);
            // A filter expression on the interface's details table finds exactly the one line with
            // SortSeq 1.
            Assert.Single(orderDs.OrderDetails.Select("SortSeq = 1"));
            Assert.Same(ds.MoAllocates[0], orderDs.MoAllocates[0]);
        }

        [Fact]
        public void CopyKeepsTypedTablesRowStatesAndOriginalValues()
        {
            MOrderDs ds = OneOrder();
            // Because OneOrder accepted its changes, this edit makes the line Modified and keeps 5
            // as its original Qty.
            ds.MOrderDetails[0].Qty = 8m;

            // the order save copies the data set before saving and compares against the copy
            IOrderDs saveDs = ds.Copy() as IOrderDs;
            // The as cast gives null unless Copy returns a typed set that again answers IOrderDs,
            // not a plain DataSet.
            Assert.NotNull(saveDs);
            IOrderDetailsRow dr = saveDs.OrderDetails[0];
            Assert.Equal(DataRowState.Modified, dr.RowState);
            // The copy keeps the original version as well, so the 5 before the edit can still be
            // compared with the current 8.
            Assert.Equal(5m, Convert.ToDecimal(dr["Qty", DataRowVersion.Original]));
            Assert.Equal(8m, Convert.ToDecimal(dr["Qty"]));
            // The order row was not touched, so its state in the copy stays Unchanged.
            Assert.Equal(DataRowState.Unchanged, saveDs.Order[0].RowState);
        }

        [Fact]
        public void ReworkOrderAnswersTheSameOrderInterface()
        {
            // These rows are never accepted, so they stay Added; the rework detail table is
            // reached through the interface's OrderDetails.
            RemOrderDs ds = new RemOrderDs();
            RemOrderDs.OrderRow order = ds.Order.NewOrderRow();
            order.MoId = 2;
            order.MoCode = "RW0001";
            ds.Order.AddOrderRow(order);
            RemOrderDs.RemOrderDetailsRow line = ds.RemOrderDetails.NewRemOrderDetailsRow();
            line.MoDId = 20;
            line.MoId = 2;
            ds.RemOrderDetails.AddRemOrderDetailsRow(line);

            IOrderDs orderDs = ds;
            Assert.Equal("RW0001", orderDs.Order[0].MoCode);
            Assert.Equal(20, orderDs.OrderDetails[0].MoDId);
            // The line's MoId of 2 is what ties it to the order through the relation.
            Assert.Same(order, line.OrderRow);
        }

        [Fact]
        public void EmptyColumnIsReportedAndRefusedByTheTypedRow()
        {
            MOrderDs ds = OneOrder();
            IOrderRow order = ds.Order[0];
            Assert.False(order.IsMoCodeNull());
            // After SetMoCodeNull the typed getter throws StrongTypingException instead of
            // returning null, so callers must check IsMoCodeNull first.
            order.SetMoCodeNull();
            Assert.True(order.IsMoCodeNull());
            Assert.Throws<StrongTypingException>(() => order.MoCode);
        }

        [Fact]
        public void WorkHourNoteSurvivesXmlWithItsLevels()
        {
            WorkHrNoteDs ds = new WorkHrNoteDs();
            WorkHrNoteDs.WorkhrNoteRow note = ds.WorkhrNote.NewWorkhrNoteRow();
            // WorkHrId is set through the column indexer rather than a typed property.
            note["WorkHrId"] = 7;
            ds.WorkhrNote.AddWorkhrNoteRow(note);
            // Three levels are linked by id: the sum's WorkHrId 7 points to the note, and the
            // reason's WorkHrSumId 70 points to the sum.
            WorkHrNoteDs.WorkhrNoteSumRow sum = ds.WorkhrNoteSum.NewWorkhrNoteSumRow();
            sum.WorkHrSumId = 70;
            sum.WorkHrId = 7;
            sum.QualifiedQty = 12.5m;
            ds.WorkhrNoteSum.AddWorkhrNoteSumRow(sum);
            WorkHrNoteDs.WorkhrNoteReasonRow reason = ds.WorkhrNoteReason.NewWorkhrNoteReasonRow();
            reason.WorkHrReasonDId = 700;
            reason.WorkHrSumId = 70;
            reason.ReasonCode = "R1";
            ds.WorkhrNoteReason.AddWorkhrNoteReasonRow(reason);

            StringWriter xml = new StringWriter();
            // The schema goes into the XML with the data. The read-back set is then walked from
            // note to sum to reason, so both the decimal value and the links are checked.
            ds.WriteXml(xml, XmlWriteMode.WriteSchema);
            WorkHrNoteDs read = new WorkHrNoteDs();
            read.ReadXml(new StringReader(xml.ToString()));

            WorkHrNoteDs.WorkhrNoteSumRow readSum = read.WorkhrNote[0].GetWorkhrNoteSumRows()[0];
            Assert.Equal(12.5m, readSum.QualifiedQty);
            Assert.Equal("R1", readSum.GetWorkhrNoteReasonRows()[0].ReasonCode);
        }
    
        [Fact]
        public void SubsystemPermissionFlagsAreFoundByTheirModuleCode()
        {
            // the rows as SQLCMomParameter.GetCheckAuthFlag selects them
            DataTable read = new DataTable();
            // Every column is a string, the way the rows are selected; the typed row's values are
            // turned into bool and byte with Convert.
            foreach (string c in new string[] { "SysID", "CheckMakerAuth", "CheckDepartAuth", "ReferLikeMode", "InvRefMultiSelect" })
            {
                read.Columns.Add(c, typeof(string));
            }
            read.Rows.Add("FC", "False", "True", "1", "False");
            read.Rows.Add("MO", "True", "False", "0", "True");

            MomCheckAuthDs ds = new MomCheckAuthDs();
            // The reader's rows load into the table named CheckAuthFlag, and OverwriteChanges
            // replaces any rows already present.
            ds.Load(read.CreateDataReader(), LoadOption.OverwriteChanges, "CheckAuthFlag");

            // FindBySysID looks rows up by the SysID key; "EC" was never loaded, so the lookup
            // gives null.
            MomCheckAuthDs.CheckAuthFlagRow row = ds.CheckAuthFlag.FindBySysID("FC");
            Assert.True(Convert.ToBoolean(row.CheckDepartAuth));
            Assert.Equal(1, Convert.ToByte(row.ReferLikeMode));
            Assert.Null(ds.CheckAuthFlag.FindBySysID("EC"));
            // A second "MO" row breaks the key's uniqueness and is refused with
            // ConstraintException.
            Assert.Throws<ConstraintException>(() => ds.CheckAuthFlag.Rows.Add("MO", "True", "True", "0", "True"));
        }

        [Fact]
        public void AnOperationOrRoutingLineWithoutInspectionSettingIsAdded()
        {
            DateTime day = new DateTime(2024, 2, 1);
            OperationDs operations = new OperationDs();
            // The nulls leave the inspection setting empty, and the row is still added.
            OperationDs.OperationRow op = operations.Operation.AddOperationRow("0010", "Cut", 1, false, false, null, null, null, null,
                null, null, null, null, 0, 0, null, null, null, null, null, null, 0, 0, day, day, 1, true, false, false, false, 0);
            Assert.True(op.IsNull("OperationInspId"));

            PRoutingDs routing = new PRoutingDs();
            PRoutingDs.ProutingRow header = routing.Prouting.NewProutingRow();
            header.RountingType = 1;
            routing.Prouting.AddProutingRow(header);
            // The header row is passed as the parent, so the line's PRoutingId matches it even
            // though the test never sets that id.
            PRoutingDs.ProutingDetailRow line = routing.ProutingDetail.AddProutingDetailRow(header, "0010", 1, "Cut", 1, day, day, false, null, false, 0, true, null, null, null,
                null, null, null, null, 0, 0, null, null, null, null, null, null, 0, 0, day, day, true, false, false, false, null, 1m, 0);
            Assert.True(line.IsNull("PRoutinginspId"));
            Assert.Equal(header.PRoutingId, line.PRoutingId);
        }
    }
}
