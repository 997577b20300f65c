/*
 * Opens the reasons card of one operation through the Open helper, which passes the note, order
 * data, routing and row in a Hashtable. One test checks that showing the head after the reason
 * lines leaves the note with the same number of operations. The other checks that Delete removes
 * the chosen operation with all its reasons, not a single reason. Dataset rows come from the Row
 * helper of the operation card tests.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.UIP;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DP;
using Xunit;

namespace SF.Tests
{
    /// <summary>The reasons card of one operation of a work hour note (FC03002_Reason), opened as the operation card opens it.</summary>
    public class WorkHourReasonCardTests
    {
        [Fact]
        public void TheHeadShownAfterTheReasonLinesAddsNoOperationToTheNote()
        {
            // a note with one operation (order quantity 100, two order units to one) and two reasons
            WorkHrNoteDs ds = new WorkHrNoteDs();
            ds.WorkhrNote.AddWorkhrNoteRow(ds.WorkhrNote.NewWorkhrNoteRow());
            // With ChangeRate 2, the order quantity 100 is expected in the head as
            // AuxUnCompletedQty 50.
            ds.WorkhrNoteSum.Rows.Add(WorkHourDetailCardTests.Row(ds.WorkhrNoteSum, "WorkHrId", ds.WorkhrNote[0].WorkHrId, "WorkHrSumId", 1, "SortSeq", 1, "ChangeRate", 2m));
            for (int reason = 1; reason <= 2; reason++)
                ds.WorkhrNoteReason.Rows.Add(WorkHourDetailCardTests.Row(ds.WorkhrNoteReason, "WorkHrSumId", 1, "WorkHrReasonDId", reason, "SortSeq", reason));
            DataSet order = new DataSet();
            DataTable orderLine = order.Tables.Add();
            // Columns added by name alone are string columns, so every order value, Qty included,
            // is stored as text.
            foreach (string column in new string[] { "MoCode", "SortSeq", "PartId", "Qty" })
                orderLine.Columns.Add(column);
            // Free1 to Free10 complete the order line. The row below fills only the first four
            // columns, so these stay DBNull.
            for (int i = 1; i < 11; i++)
                orderLine.Columns.Add("Free" + i);
            orderLine.Rows.Add("MO0001", "1", null, "100");

            WorkHrNote note = new WorkHrNote(ds);
            // Row 0 selects the note's only operation.
            IBill bill = Open(note, order, 0);
            Assert.NotEqual("", bill.DetailXml);
            Assert.Contains("AuxUnCompletedQty=\"50\"", bill.HeadXml);
            Assert.Equal(1, note.WorkHrNoteSumS.Count);
        }

        [Fact]
        public void DeleteRemovesTheOperationShownNotAReasonOfIt()
        {
            // a note with two operations, each with two reasons
            WorkHrNoteDs ds = new WorkHrNoteDs();
            ds.WorkhrNote.AddWorkhrNoteRow(ds.WorkhrNote.NewWorkhrNoteRow());
            for (int op = 1; op <= 2; op++)
            {
                ds.WorkhrNoteSum.Rows.Add(WorkHourDetailCardTests.Row(ds.WorkhrNoteSum, "WorkHrId", ds.WorkhrNote[0].WorkHrId, "WorkHrSumId", op, "SortSeq", op));
                for (int reason = 1; reason <= 2; reason++)
                    ds.WorkhrNoteReason.Rows.Add(WorkHourDetailCardTests.Row(ds.WorkhrNoteReason, "WorkHrSumId", op, "WorkHrReasonDId", op * 10 + reason, "SortSeq", reason));
            }
            WorkHrNote note = new WorkHrNote(ds);
            FC03002_Reason card = Open(note, null, 1);
            card.Delete();
            Assert.Equal(1, note.WorkHrNoteSumS.Count);
            Assert.Equal(1, note.WorkHrNoteSumS[0].WorkHrSumId);
            Assert.Equal(2, note.WorkHrNoteSumS[0].WorkhrNoteReasons.Count);
        }

        /// <summary>Opens the reasons card on one operation of the note, as the operation card opens it.</summary>
        private static FC03002_Reason Open(WorkHrNote note, DataSet order, int row)
        {
            FC03002_Reason card = new FC03002_Reason();
            Hashtable data = new Hashtable();
            data["WorkHrNote"] = note;
            data["OrderData"] = order;
            // Every key is set even when its value is null, so each one exists in the table the
            // card receives.
            data["MoRouting"] = null;
            data["Row"] = row;
            // Both tests open this card in Editing mode, while the operation card test uses New.
            data["EditingMode"] = EnumBillEditingMode.Editing;
            card.InitEntryData(data);
            return card;
        }
    }
}
