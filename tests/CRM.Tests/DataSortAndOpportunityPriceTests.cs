/*
 * Checks two behaviours: DataSort orders entity rows by a column's numeric value, and the
 * opportunity controller fills in quantity and native price when a price is typed on a detail row.
 * Sorted builds a DataTable used only to give the column its type, wraps each value in an
 * EntityObject under "amount", and sorts the ArrayList in place. It then reads the values back in
 * their new order. The price test opens an opportunity from a lead, hooks the controller's
 * Notified event, then edits the price cell, so the handler must be attached before the edit.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.UIP.Controller;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.Framework.UIProcess;
using Xunit;

namespace CRM.Tests
{
    /// <summary>The data view's numeric sort, the opportunity's price edit.</summary>
    public class DataSortAndOpportunityPriceTests
    {
        private static object[] Sorted(System.Type type, params object[] values)
        {
            DataTable columns = new DataTable();
            columns.Columns.Add("amount", type);
            ArrayList rows = new ArrayList();
            foreach (object value in values)
            {
                EntityObject row = new EntityObject();
                row["amount"] = value;
                rows.Add(row);
            }
            // The table carries no rows; DataSort takes only the column's type from it, while the
            // rows themselves are the ArrayList, which is sorted in place.
            new DataSort(rows, columns, typeof(EntityObject)).sortData("amount,ascending");
            ArrayList result = new ArrayList();
            foreach (EntityObject row in rows) result.Add(row["amount"]);
            return result.ToArray();
        }

        [Fact]
        public void FloatAndLargeLongColumnsSortAsNumbers()
        {
            // As text, 10, 100 and 9 would order as "10", "100", "9"; the expected 9, 10, 100
            // shows the float column is compared by value.
            Assert.Equal(new object[] { 9f, 10f, 100f }, Sorted(typeof(float), 10f, 100f, 9f));
            // The two longs differ only by one, so the expected order shows the comparison keeps
            // the full long value.
            Assert.Equal(new object[] { 123456788L, 123456789L }, Sorted(typeof(long), 123456789L, 123456788L));
        }

        [Fact]
        public void APriceOnARowWithAnAmountButNoQuantityGivesTheQuantityAndTheNativePrice()
        {
            OpptViewData opportunity = new OpptViewData();
            opportunity.Header = new OpptHeaderViewData();
            opportunity.Header.fExchRate = 1;
            opportunity.Header.MulDiv = true;
            opportunity.Header.iPricePrec = 2;
            OpptDetailViewData row = new OpptDetailViewData();
            row.mInvIntendSaleroom = 10;
            opportunity.Details.Add(row);
            SelsaRo.U8.Framework.UIP.Model.DataView fromLead = new SelsaRo.U8.Framework.UIP.Model.DataView();
            fromLead.SetProperty("OpptViewData", opportunity);
            Task task = new Task("OpenFromLead");
            task["DataView"] = fromLead;
            OppController controller = new OppController();
            // The controller's result carries a DataView whose BodyData table is edited below.
            SelsaRo.U8.Framework.UIP.Model.DataView view = (SelsaRo.U8.Framework.UIP.Model.DataView)controller.Execute(task, "OpenFromLead")["DataView"];
            TaskResult pushed = null;
            controller.Notified += result => pushed = result;

            // The edit raises Notified; if no notification came, pushed stays null and the next
            // line fails. Worked case: amount 10 at price 2.5 gives quantity 10 / 2.5 = 4, and
            // with exchange rate 1 the native price is also 2.5.
            view.GetTable("BodyData").SetProperty(0, "FOPPINVPRICE", "2.5");

            Assert.Empty(pushed.Errors);
            NamedValue line = (NamedValue)((ArrayList)pushed["BodyList"])[0];
            Assert.Equal(4.0, line["FOPPINVQUAN"]);
            Assert.Equal(2.5, line["FOPPINVNATPRICE"]);
        }
    }
}
