using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using Xunit;

namespace MPSUI.Tests
{
    /// <summary>The node ids of the Gantt data built from the planning lines (the chart of MP04005).</summary>
    public class GanttNodeIdTests
    {
        [Fact]
        public void EachNodeTakesTheNextIdAfterItsGroupNodes()
        {
            DataTable lines = new DataTable();
            lines.Columns.Add("SoCodeSeq", typeof(string));
            lines.Columns.Add("PlanCode", typeof(string));
            lines.Columns.Add("DemandId", typeof(int));
            lines.Rows.Add("S1", "P1", 1);
            lines.Rows.Add("S1", "P1", 2);
            DataTable nodes = new BillGant(null, lines, "PlanCode", 2).GetGantData("SoCodeSeq", "DemandId", string.Empty, "DemandId").Tables[0];
            // the group "1" and the plan "1.1" come first, then the two lines under them
            Assert.Equal(4, nodes.Rows.Count);
            Assert.Equal("3;1.1.1;", nodes.Rows[2]["data"]);
            Assert.Equal("4;1.1.2;", nodes.Rows[3]["data"]);
        }
    }
}
