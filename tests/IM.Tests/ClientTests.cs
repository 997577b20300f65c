/*
 * Runs the IM screen controllers, OrderCard and MannualSettlement, through Execute with Task
 * objects, as the UI engine passes them. The constructor installs a product context in the static
 * LoginProductContext before each test, and VoucherCardTests reuses that setup. Input rowsets are
 * built from the Rowset template, and results are read back from the TaskResult fields and from
 * its Errors, which Errors flattens to text. Checks made on the client fail with their own
 * resource keys. Requests that pass them reach the server call, which refuses the token.
 */
using System.Xml;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client;
using SelsaRo.U8.IM.Client.Controllers;
using Xunit;

namespace IM.Tests
{
    /// <summary>
    /// The IM screens' controllers (057) as the UI engine runs them, for a session past the IM licence check
    /// (the product context SubLogin("IM") gives) whose token the sign-in then refuses.
    /// </summary>
    public class ClientTests
    {
        /// <summary>
        /// The string.Format template of an XML rowset: {0} takes the z:row elements, and the rs
        /// and z prefixes are the ones the XPath queries below look up.
        /// </summary>
        private const string Rowset = "<xml xmlns:rs=\"urn:schemas-microsoft-com:rowset\" xmlns:z=\"#RowsetSchema\"><rs:data>{0}</rs:data></xml>";

        /// <summary>
        /// xUnit creates a new instance for each test, so every test runs after this sign-in.
        /// </summary>
        public ClientTests()
        {
            SignInToIM();
        }

        /// <summary>The product context SubLogin("IM") gives, with a token the sign-in refuses.</summary>
        internal static void SignInToIM()
        {
            ProductContext product = new ProductContext();
            product.calledContext = new CalledContext { token = "im-token", subId = "IM" };
            // The context goes into a static property, so it stays in force for later tests and
            // other classes in the same run.
            LoginProductContext.ProductContext = product;
        }

        /// <summary>
        /// Each error is followed by a newline, so the result is an empty string when there are no
        /// errors, and Contains can search all messages at once.
        /// </summary>
        internal static string Errors(TaskResult result)
        {
            string text = "";
            foreach (Error error in result.Errors)
            {
                text += error + "\n";
            }
            return text;
        }

        [Fact]
        public void OrderCard_NewOrderRunsToTheSignInOfTheSession()
        {
            Task create = new Task("Create");
            create["VTID"] = "";
            TaskResult result = new OrderCard().Execute(create, "Create");
            Assert.Contains("SelsaRo.U8.IM.Common.CreateFail", Errors(result));
            // The create fails with the CreateFail key, and the same result also carries the
            // sign-in refusal that caused it.
            Assert.Contains("usertoken is not valid", Errors(result));
        }

        [Fact]
        public void ManualSettlement_ApportionsTheFeeOverTheReceiptsByQuantity()
        {
            Task apportion = new Task("Apportion");
            // One sum row and two receipt rows (voucher type 24) of the same order row PO1/1, with
            // quantities 10 and 20, for a total base of 30.
            apportion["ssettlelist"] = string.Format(Rowset,
                "<z:row cvouchtype=\"sum\" ccode=\"PO1\" iorderrowno=\"1\"/>"
                + "<z:row cvouchtype=\"24\" ccode=\"PO1\" iorderrowno=\"1\" isvquantity=\"10\"/>"
                + "<z:row cvouchtype=\"24\" ccode=\"PO1\" iorderrowno=\"1\" isvquantity=\"20\"/>");
            apportion["sfeelist"] = string.Format(Rowset, "<z:row ccode=\"F1\" fnatmoney=\"100\"/>");
            // itype 1 is the case the test name calls apportioning by quantity.
            apportion["itype"] = 1;
            TaskResult result = new MannualSettlement().Execute(apportion, "Apportion");
            Assert.Equal("OK", result.State);

            XmlDocument list = new XmlDocument();
            list.LoadXml((string)result["ssettlelist"]);
            XmlNamespaceManager nm = new XmlNamespaceManager(list.NameTable);
            nm.AddNamespace("z", "#RowsetSchema");
            XmlNodeList receipts = list.SelectNodes("//z:row[@cvouchtype='24']", nm);
            // 100 × 10 / 30 = 33.333… is written as 33.33, and 100 × 20 / 30 = 66.666… as 66.67,
            // always with two decimals.
            Assert.Equal("33.33", receipts[0].Attributes["fexpense"].Value);
            Assert.Equal("66.67", receipts[1].Attributes["fexpense"].Value);
            // The sum row receives the whole fee, 100.00, which equals 33.33 + 66.67.
            Assert.Equal("100.00", list.SelectSingleNode("//z:row[@cvouchtype='sum']", nm).Attributes["fexpense"].Value);
        }

        [Fact]
        public void ManualSettlement_ApportioningOverReceiptsWithNothingToSettleIsRefused()
        {
            Task apportion = new Task("Apportion");
            // The only receipt has quantity 0, so the base for the fee is 0 and the apportioning
            // must be refused with ApportionBaseZero.
            apportion["ssettlelist"] = string.Format(Rowset, "<z:row cvouchtype=\"24\" ccode=\"PO1\" iorderrowno=\"1\" isvquantity=\"0\"/>");
            apportion["sfeelist"] = string.Format(Rowset, "<z:row ccode=\"F1\" fnatmoney=\"100\"/>");
            apportion["itype"] = 1;
            TaskResult result = new MannualSettlement().Execute(apportion, "Apportion");
            Assert.Contains("SelsaRo.U8.IM.Common.Settle.ApportionBaseZero", Errors(result));
        }

        [Fact]
        public void ManualSettlement_UnequalQuantitiesStopBeforeTheServerAndEqualOnesReachIt()
        {
            Task settle = new Task("Settlement");
            settle["sfeelist"] = "";
            // The receipt has 10 and the invoice row (type IM90) has 8 for the same order row
            // PO1/1, so the quantities differ.
            settle["ssettlelist"] = string.Format(Rowset,
                "<z:row cvouchtype=\"sum\" ccode=\"PO1\" iorderrowno=\"1\"/>"
                + "<z:row cvouchtype=\"24\" ccode=\"PO1\" iorderrowno=\"1\" isvquantity=\"10\" rdcode=\"RD1\"/>"
                + "<z:row cvouchtype=\"IM90\" ccode=\"PO1\" iorderrowno=\"1\" isvquantity=\"8\" invoicecode=\"INV1\"/>");
            TaskResult refused = new MannualSettlement().Execute(settle, "Settlement");
            // The refusal names the order code as parameter n1.
            Assert.Contains("SelsaRo.U8.IM.Common.Settle.QuantityNotEqual n1=PO1", Errors(refused));

            // Setting the invoice quantity to 10 makes both sides equal, so the same request
            // passes the client check and fails only at the server's token check.
            settle["ssettlelist"] = ((string)settle["ssettlelist"]).Replace("isvquantity=\"8\"", "isvquantity=\"10\"");
            TaskResult reached = new MannualSettlement().Execute(settle, "Settlement");
            Assert.Contains("usertoken is not valid", Errors(reached));
        }
    }
}
