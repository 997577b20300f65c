/*
 * Tests handlers that react to cell changes while a voucher is edited. ProfitHandler recalculates
 * totals when a foreign expense changes, and the bound events of PriceArchiveController check
 * prices as they are typed. PriceCard puts a hand-built PriceArchive into the controller and binds
 * its events without a screen.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Client.Controller;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.DataModel;
using Xunit;

namespace EX.Tests
{
    /// <summary>The recalculations and checks the EX client (070) runs while a voucher is edited on the screen.</summary>
    [Collection("SignIn")]
    public class ProfitAndPriceTests
    {
        private class PriceCard : PriceArchiveController
        {
            public PriceCard(UFDataSet data)
            {
                // _data must be set before BindingEvents, which hooks the events of this data.
                _data = data;
                BindingEvents();
            }
        }

        [Fact]
        public void ZeroingAForeignExpenseRetotalsTheForeignCharge()
        {
            Order order = new Order();
            DataTable main = (DataTable)order.profitMain.InnerTable;
            DataRow total = main.NewRow();
            foreach (DataColumn column in main.Columns)
            {
                // Decimal columns start at 0 rather than DBNull so the totals row holds numbers.
                if (column.DataType == typeof(decimal)) total[column] = 0m;
            }
            total["fforeigncharge"] = 105m;
            main.Rows.Add(total);
            DataTable foreign = (DataTable)order.foreignProfit.InnerTable;
            DataRow freight = foreign.NewRow();
            freight["fmoney"] = 10m;
            freight["fnatmoney"] = 70m;
            foreign.Rows.Add(freight);
            DataRow insurance = foreign.NewRow();
            insurance["fmoney"] = 5m;
            insurance["fnatmoney"] = 35m;
            foreign.Rows.Add(insurance);
            // Constructing the handler is enough, because the edits below are recalculated by it.
            new ProfitHandler(order, DateTime.Today);

            // Zeroing the foreign amount of freight brings its native amount from 70 to 0. The
            // foreign charge drops from 105 to 35, the insurance amount alone.
            freight["fmoney"] = 0m;
            Assert.Equal(0m, freight["fnatmoney"]);
            Assert.Equal(35m, total["fforeigncharge"]);
        }

        [Fact]
        public void APriceArchiveLowestPriceAboveTheNormalPriceIsRefused()
        {
            ClientJobTests.StartModule();
            // the lines as ex_pricearchivedetail gives them
            DataSet ds = new DataSet("PriceArchive");
            ds.Tables.Add("PriceArchiveHeader").Columns.Add("id", typeof(int));
            DataTable detail = ds.Tables.Add("PriceArchiveDetail");
            detail.Columns.Add("fnormprice", typeof(decimal));
            detail.Columns.Add("flowprice", typeof(decimal));
            DataRow line = detail.Rows.Add(10m, 8m);
            new PriceCard(new PriceArchive(ds));

            // 9 is under the normal price of 10 and is accepted. 12 is above it, and the change
            // throws from the event.
            line["flowprice"] = 9m;
            Assert.Throws<UFBizException>(() => line["flowprice"] = 12m);
        }
    }
}
