/*
 * Tests copying, cell-state handling, sorted views and table-list handling of UFDataSet over a
 * plain DataSet. DetailFirst builds a voucher whose tables come in an awkward order, with three
 * detail rows whose codes are not sorted. All its changes are accepted.
 */
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using Xunit;

namespace EX.Tests
{
    /// <summary>Copies, changed cells, views and the table list of the EX data model (093).</summary>
    public class DataModelCopiesAndTablesTests
    {
        // a voucher whose detail table comes before its head table, the two joined by a relation
        private static UFDataSet DetailFirst()
        {
            DataSet ds = new DataSet("quotation");
            DataTable detail = ds.Tables.Add("detail");
            detail.Columns.Add("id", typeof(int));
            detail.Columns.Add("cinvcode", typeof(string));
            DataTable head = ds.Tables.Add("head");
            head.Columns.Add("id", typeof(int));
            // The relation makes detail a child of head even though detail comes first in the
            // table list, and copies must still carry its rows.
            ds.Relations.Add("head_detail", head.Columns["id"], detail.Columns["id"]);
            head.Rows.Add(1);
            detail.Rows.Add(1, "B");
            detail.Rows.Add(1, "A");
            detail.Rows.Add(1, "C");
            // After AcceptChanges every row is Unchanged, so the delete in a later test is the
            // only pending change.
            ds.AcceptChanges();
            return new UFDataSet(ds);
        }

        [Fact]
        public void Copies_TakeADetailTableThatComesBeforeItsHead()
        {
            UFDataSet data = DetailFirst();
            // Both copy methods keep all three detail rows.
            Assert.Equal(3, data.Colone().Tables["detail"].InnerTable.Rows.Count);
            Assert.Equal(3, ((DataSet)data.ColoneDataSet()).Tables["detail"].Rows.Count);
        }

        [Fact]
        public void Copies_LeaveOutARowDeletedButNotAccepted()
        {
            UFDataSet data = DetailFirst();
            // Delete without AcceptChanges leaves the row in Rows marked Deleted, and both copies
            // drop it, keeping 2 of 3.
            data.Tables["detail"].InnerTable.Rows[0].Delete();
            Assert.Equal(2, data.Colone().Tables["detail"].InnerTable.Rows.Count);
            Assert.Equal(2, ((DataSet)data.ColoneDataSet()).Tables["detail"].Rows.Count);
        }

        [Fact]
        public void AcceptChangeCells_PassesOverTablesThatKeepNoCellStates()
        {
            UFDataSet data = DetailFirst();
            // Tables built from a plain DataSet keep no cell states. AcceptChangeCells must pass
            // over them, and the change-cell view stays empty.
            data.AcceptChangeCells();
            Assert.Equal(0, data.Tables["detail"].ChangeCellView.Count);
        }

        [Fact]
        public void IndexOf_GivesThePositionInTheSortedView()
        {
            // The rows B, A, C sorted by cinvcode read A, B, C, so view[2] is C and IndexOf finds
            // it at 2.
            UFDataView view = new UFDataView(DetailFirst().Tables["detail"], "", "cinvcode", UFDataViewRowState.CurrentRows);
            Assert.Equal("C", view[2]["cinvcode"]);
            Assert.Equal(2, view.IndexOf(view[2]));
        }

        [Fact]
        public void Tables_TakeBackATableRemovedFromTheEnd()
        {
            UFDataSet data = DetailFirst();
            UFDataTable extra = new UFDataTable(new DataTable("extra"));
            data.Tables.Add(extra);
            // The list holds detail, head and extra, so index 2 is extra. After it is removed, the
            // same table can be added back and found by name.
            data.Tables.RemoveAt(2);
            data.Tables.Add(extra);
            Assert.Same(extra, data.Tables["extra"]);
        }
    }
}
