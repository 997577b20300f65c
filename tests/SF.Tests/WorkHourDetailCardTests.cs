/*
 * Builds a work hour note dataset in memory with two operations, each holding one reason of two
 * lines. It opens the operation card on the second operation through Hashtable entry data, calls
 * Delete, and checks that only the first operation is left. The static Row helper, which the
 * reason card tests also use, fills a new row from name and value pairs.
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
    /// <summary>The operation card of a work hour note (FC03002_Detail), opened on an operation as FC03002 opens it.</summary>
    public class WorkHourDetailCardTests
    {
        [Fact]
        public void DeleteRemovesTheOperationShownNotALineOfIt()
        {
            // a note with two operations, each with one reason of two lines
            WorkHrNoteDs ds = new WorkHrNoteDs();
            ds.WorkhrNote.AddWorkhrNoteRow(ds.WorkhrNote.NewWorkhrNoteRow());
            for (int op = 1; op <= 2; op++)
            {
                ds.WorkhrNoteSum.Rows.Add(Row(ds.WorkhrNoteSum, "WorkHrId", ds.WorkhrNote[0].WorkHrId, "WorkHrSumId", op, "SortSeq", op));
                ds.WorkhrNoteReason.Rows.Add(Row(ds.WorkhrNoteReason, "WorkHrSumId", op, "WorkHrReasonDId", op, "SortSeq", 1));
                for (int line = 1; line <= 2; line++)
                    ds.WorkhrNoteDetail.Rows.Add(Row(ds.WorkhrNoteDetail, "WorkHrReasonDId", op, "SortSeq", line));
            }
            WorkHrNote note = new WorkHrNote(ds);
            FC03002_Detail card = new FC03002_Detail();
            Hashtable data = new Hashtable();
            data["WorkHrNote"] = note;
            // Row is a zero-based index into the note's operations, so 1 picks the operation with
            // WorkHrSumId 2, the one the asserts expect to be gone.
            data["Row"] = 1;
            data["EditingMode"] = EnumBillEditingMode.New;
            card.InitEntryData(data);
            card.Delete();
            Assert.Equal(1, note.WorkHrNoteSumS.Count);
            Assert.Equal(1, note.WorkHrNoteSumS[0].WorkHrSumId);
        }

        internal static DataRow Row(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            // Values alternate column name, then value. With an odd count the last name has no
            // value, and values[i + 1] throws IndexOutOfRangeException.
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            return row;
        }
    }
}
