/*
 * Opens MP01002 through UIPController the way the UI engine does and creates a new bill. It then
 * sets the sort sequence and days of detail row 0, reads the days back, and checks that
 * GetBillXML's DetailXml carries the row with both values.
 */
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.DP;
using Xunit;

namespace MPS.Tests
{
    /// <summary>A line entered on a new bill, as the UI engine hands the screen its values (the row as a number).</summary>
    public class BillLineTests
    {
        public BillLineTests()
        {
            SignIn.Demo();
        }

        [Fact]
        public void LineEnteredOnANewTimeFenceIsItsFirstDetailRow()
        {
            UIPController controller = new UIPController();
            Task open = new Task("ShowProgram");
            open["ModuleName"] = "MP";
            open["ProgramName"] = "MP01002";
            Assert.Equal(TaskResultCode.OK, controller.Start(new DPFlowObject(), open).State);
            Assert.Equal(TaskResultCode.OK, controller.Execute(new Task("New"), "New").State);

            Task set = new Task("SetDetailProperty");
            // The row is passed as the integer 0, not as text.
            set["Row"] = 0;
            set["DSortSeq"] = "1";
            set["DDays"] = "30";
            Assert.Equal(TaskResultCode.OK, controller.Execute(set, "SetDetailProperty").State);

            Task get = new Task("GetDetailProperty");
            get["Row"] = 0;
            get["DDays"] = "";
            TaskResult line = controller.Execute(get, "GetDetailProperty");
            Assert.Equal(TaskResultCode.OK, line.State);
            Assert.Equal("30", line["DDays"]);
            // The attributes must appear in this order, DSortSeq and then DDays, inside the z:row
            // element of DetailXml.
            Assert.Contains("<z:row DSortSeq=\"1\" DDays=\"30\"", (string)controller.Execute(new Task("GetBillXML"), "GetBillXML")["DetailXml"]);
        }
    }
}
