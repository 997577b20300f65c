/*
 * Exercises the typed voucher datasets of the IM data model: change recording, undo, the screen
 * change event and the tables each set declares. Recording starts with setUpMemoto.
 * GetChangeFields reports the edits as FieldInfo entries, Commit marks the state Undo returns to,
 * and tearDownMemoto stops the recording. SetValue differs from a plain property assignment
 * because it raises IMDataColumnChanged.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;
using Xunit;

namespace IM.Tests
{
    public class DataModelTests
    {
        /// <summary>
        /// Builds one header and one detail row, so each table has exactly one row and the tests
        /// address both at index 0.
        /// </summary>
        static Order OneOrder()
        {
            Order order = new Order();
            Order.OrderHeaderRow header = order.OrderHeader.NewOrderHeaderRow();
            header.id = 1;
            header.ccode = "IM0001";
            header.fexchrate = 1m;
            order.OrderHeader.AddOrderHeaderRow(header);
            Order.OrderDetailsRow line = order.OrderDetails.NewOrderDetailsRow();
            line.id = 1;
            line.cinvcode = "INV01";
            line.fquantity = 10m;
            order.OrderDetails.AddOrderDetailsRow(line);
            return order;
        }

        [Fact]
        public void EditsAreRecordedAndUndoReturnsToTheLastCommit()
        {
            Order order = OneOrder();
            // the screens turn recording on once the voucher is loaded
            order.setUpMemoto();
            order.OrderDetails[0].fquantity = 12m;

            ArrayList changes = order.GetChangeFields();
            // Assert.Single requires exactly one recorded change and returns it; the entry gives
            // section, field, row index and new value.
            FieldInfo change = (FieldInfo)Assert.Single(changes);
            Assert.Equal("OrderDetails", change.Section);
            Assert.Equal("fquantity", change.FieldName);
            Assert.Equal(0, change.Row);
            Assert.Equal(12m, change.FieldValue);

            // Commit after the quantity edit makes 12 part of the restore point, so Undo reverts
            // only the ccode change and the quantity stays 12.
            order.Commit();
            order.OrderHeader[0].ccode = "IM0002";
            order.Undo();
            Assert.Equal("IM0001", order.OrderHeader[0].ccode);
            Assert.Equal(12m, order.OrderDetails[0].fquantity);

            // After ClearChangeFields the list of recorded changes is empty, even though the edits
            // stay in the data.
            order.ClearChangeFields();
            Assert.Empty(order.GetChangeFields());
        }

        [Fact]
        public void AfterTearDownNoEditIsRecordedUntilTheRecorderIsUsedAgain()
        {
            Order order = OneOrder();
            order.setUpMemoto();
            order.tearDownMemoto();
            order.OrderHeader[0].ccode = "IM0009";
            // GetChangeFields starts a fresh recorder: the edit made while torn down is not in it
            Assert.Empty(order.GetChangeFields());
        }

        [Fact]
        public void SetValueRaisesTheScreenEventWithTheNewValueButPlainAssignmentDoesNot()
        {
            Order order = OneOrder();
            // Collects "column=value" strings from each event, so the test can check both whether
            // the event was raised and the value it carried.
            ArrayList seen = new ArrayList();
            order.OrderDetails.IMDataColumnChanged += delegate(object sender, DataColumnChangeEventArgs e)
            {
                seen.Add(e.Column.ColumnName + "=" + e.ProposedValue);
            };

            // Assigning through the typed property must not raise IMDataColumnChanged.
            order.OrderDetails[0].fquantity = 3m;
            Assert.Empty(seen);

            // SetValue raises the event once with 5 as the proposed value, and then stores 5 in
            // the row.
            order.OrderDetails[0].SetValue("fquantity", 5m);
            Assert.Equal(new object[] { "fquantity=5" }, seen.ToArray());
            Assert.Equal(5m, order.OrderDetails[0].fquantity);
        }

        [Fact]
        public void EachVoucherDataSetCarriesItsHeaderAndDetailTables()
        {
            // The two arrays are matched by index: each dataset is paired with the name its table
            // names are built from.
            DataSet[] sets = { new Order(), new Credit(), new Arrival(), new Invoice(), new UnInvoice(), new FeeInvoice(), new UnFeeInvoice() };
            string[] names = { "Order", "Credit", "Arrival", "Invoice", "UnInvoice", "FeeInvoice", "UnFeeInvoice" };
            for (int i = 0; i < sets.Length; i++)
            {
                // Order's detail table is named OrderDetails, and every other voucher uses the
                // name plus "Detail".
                string detail = names[i] == "Order" ? "OrderDetails" : names[i] + "Detail";
                Assert.NotNull(sets[i].Tables[names[i] + "Header"]);
                Assert.IsAssignableFrom<IMDataTable>(sets[i].Tables[detail]);
                // Copy must return the IMDataSet type as well, not only a plain DataSet.
                Assert.IsAssignableFrom<IMDataSet>(sets[i].Copy());
            }
        }
    }
}
