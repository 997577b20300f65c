/*
 * Checks that SetPRPrice.CheckPRDatas rejects an added row whose key column is empty. It returns
 * Success false and names the key field by its Name.
 */
using EVVOLIN.HR.PR.BLL;
using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.MultiLan;
using Xunit;

namespace HRPerformance.Tests
{
    public class PieceRateInputTests
    {
        [Fact]
        public void UnitPriceRowWithoutAKeyFailsItsCheck()
        {
            var set = new SetPRPrice();
            set.PRFieldsArrayList = new PRFields();
            set.PRFieldsArrayList.Add(new PRField { Code = "ckey", Name = "主键", DataType = (int)DataType.PRString, DataLength = 38, IsUsed = 1 });
            set.PRFieldsArrayList.Add(new PRField { Code = "cgrade", Name = "工序等级", DataType = (int)DataType.PRString, DataLength = 10, EleType = (int)ElementType.prSingle, IsUsed = 1 });
            set.PRTableArrayList = new PRTableData("ckey");
            // Both Key and the ckey cell are empty while the condition column has a value, so only
            // the key is at fault. NeedCheck puts the row into the check.
            var rd = new PRRowData { Key = "", Operate = OperateType.Add, NeedCheck = true };
            rd["ckey"] = "";
            rd["cgrade"] = "A";
            set.PRTableArrayList.Add(rd);
            Result result = set.CheckPRDatas();
            Assert.False(result.Success);
            Assert.Equal("主键为空", result.ExceptionMsg);
        }
    }
}
