// Table and column names of the EX typed data model, as the business objects name them.
namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>The order's tables and columns.</summary>
    public sealed class OrderConst
    {
        /// <summary>
        /// Each member is a const, so its string is compiled into every assembly that uses it, and
        /// a changed value reaches those callers only when they are rebuilt. The string value, not
        /// the member name, is what names a table or column. Many of these values, such as bdraft,
        /// cbatchshipping, cbustype, ccloser and ccuscode, are also column names of the
        /// CreditHeader table built in Credit.cs.
        /// </summary>
        public const string bdraft = "bdraft";
        public const string binvtype = "binvtype";
        public const string bservice = "bservice";
        public const string cbatchshipping = "cbatchshipping";
        public const string cbustype = "cbustype";
        public const string ccloser = "ccloser";
        public const string ccode = "ccode";
        public const string ccomunitcode = "ccomunitcode";
        public const string ccuscode = "ccuscode";
        public const string cdepcode = "cdepcode";
        public const string cexch_name = "cexch_name";
        public const string cincotermcode = "cincotermcode";
        /// <summary>
        /// cinvcode is a column of the CreditDetail table in Credit.cs. The CreditHeader table has
        /// no column by this name.
        /// </summary>
        public const string cinvcode = "cinvcode";
        public const string clocker = "clocker";
        public const string cmaker = "cmaker";
        public const string cpersoncode = "cpersoncode";
        public const string cstcode = "cstcode";
        public const string ctmcode = "ctmcode";
        public const string ctransport = "ctransport";
        public const string cverifier = "cverifier";
        public const string cvouchtype = "cvouchtype";
        public const string dcompletedate = "dcompletedate";
        /// <summary>
        /// ddate is also a DateTime column of CreditHeader. Only the name is shared here, not the
        /// type.
        /// </summary>
        public const string ddate = "ddate";
        public const string dshippingdate = "dshippingdate";
        public const string fautoprekeepprtnum = "fautoprekeepprtnum";
        public const string fautoprekeepprtqty = "fautoprekeepprtqty";
        public const string fcompensatemoney = "fcompensatemoney";
        public const string fgatheringmoney = "fgatheringmoney";
        public const string fgatheringqty = "fgatheringqty";
        public const string fimqty = "fimqty";
        public const string finvoicemoney = "finvoicemoney";
        /// <summary>
        /// The member name starts with a capital F, but the value is all lower case: "finvoicenum".
        /// Anything keyed on the constant sees the lower-case form.
        /// </summary>
        public const string Finvoicenum = "finvoicenum";
        public const string finvoiceqty = "finvoiceqty";
        public const string fmoney = "fmoney";
        public const string fmonum = "fmonum";
        public const string fmoqty = "fmoqty";
        public const string fnatcompensatemoney = "fnatcompensatemoney";
        public const string fnatgatheringmoney = "fnatgatheringmoney";
        public const string fnatinvoicemoney = "fnatinvoicemoney";
        public const string fnatmoney = "fnatmoney";
        public const string fnatpaymoney = "fnatpaymoney";
        public const string fnatsalemoney = "fnatsalemoney";
        public const string fnattaxmoney = "fnattaxmoney";
        public const string fnatuninvoicemoney = "fnatuninvoicemoney";
        public const string fnatunsalemoney = "fnatunsalemoney";
        public const string foutnum = "foutnum";
        public const string foutqty = "foutqty";
        public const string fpaymoney = "fpaymoney";
        public const string fpayqty = "fpayqty";
        public const string fprekeepchdnum = "fprekeepchdnum";
        public const string fprekeepchdqty = "fprekeepchdqty";
        public const string fprekeepprtnum = "fprekeepprtnum";
        public const string fprekeepprtqty = "fprekeepprtqty";
        public const string fpunum = "fpunum";
        public const string fpuqty = "fpuqty";
        public const string fquantity = "fquantity";
        public const string fsalemoney = "fsalemoney";
        public const string fsalenum = "fsalenum";
        public const string fsaleqty = "fsaleqty";
        public const string fstockupqty = "fstockupqty";
        public const string fsumsaleqty = "fsumsaleqty";
        public const string fsumunsalemoney = "fsumunsalemoney";
        public const string fsumunsaleqty = "fsumunsaleqty";
        public const string ftaxmoney = "ftaxmoney";
        public const string funinvoicemoney = "funinvoicemoney";
        /// <summary>
        /// Like Finvoicenum, the capital F is only in the member name. The stored value is
        /// "funinvoicenum".
        /// </summary>
        public const string Funinvoicenum = "funinvoicenum";
        public const string funinvoiceqty = "funinvoiceqty";
        public const string funoutnum = "funoutnum";
        public const string funoutqty = "funoutqty";
        public const string funsalemoney = "funsalemoney";
        public const string funsalenum = "funsalenum";
        public const string funsaleqty = "funsaleqty";
        /// <summary>
        /// irowno is also an int column of the CreditDetail table in Credit.cs, so this constant
        /// can address it there.
        /// </summary>
        public const string irowno = "irowno";
        /// <summary>
        /// OrderDetail and OrderHeader sit among the column names but name tables. Their values
        /// keep the mixed case of the member names, while the column values are lower case.
        /// </summary>
        public const string OrderDetail = "OrderDetail";
        public const string OrderHeader = "OrderHeader";
        /// <summary>
        /// ufts is also the last column of CreditHeader, typed string there.
        /// </summary>
        public const string ufts = "ufts";
    }

    /// <summary>The profit calculation's tables.</summary>
    public sealed class ProfitConst
    {
        /// <summary>
        /// The value begins with a lower-case f ("foreignProfit"), while LocalProfit and ProfitMain
        /// keep the member's own casing. Lookups through this constant use the lower-case form.
        /// </summary>
        public const string ForeignProfit = "foreignProfit";
        public const string LocalProfit = "LocalProfit";
        public const string ProfitMain = "ProfitMain";
    }

    /// <summary>The marks' tables.</summary>
    public sealed class MarkConst
    {
        /// <summary>
        /// As with ForeignProfit, only the value starts in lower case ("faceMark"); SideMark's
        /// value matches its member name.
        /// </summary>
        public const string FaceMark = "faceMark";
        public const string SideMark = "SideMark";
    }
}
