/*
 * Wraps a DataSet named "Order" holding eight tables in typed classes. The header and the
 * assistant are EXSingleRowTable subclasses with one property per column; the detail lines are an
 * EXDetailTable whose rows come out as OrderDetailItem objects. An Order is built empty from
 * NewDataSet, where each table class supplies its columns, or over an existing data set. Either
 * way OnBuildDataTable maps each exact table name to its typed wrapper, and the properties cast
 * those wrappers back out by the same name. FaceMark and SideMark are the classes Mark also uses.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>An export order: OrderHeader, OrderDetail, OrderAssistant, ProfitMain, LocalProfit, ForeignProfit, FaceMark, SideMark.</summary>
    [Serializable]
    public partial class Order : UFDataSet
    {
        /// <summary>An empty Order: its tables with their columns and no rows.</summary>
        public Order()
            : base(NewDataSet())
        {
        }

        /// <summary>A Order over a DataSet whose tables carry the names of its tables.</summary>
        public Order(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor for the [Serializable] type; it passes info and context to
        /// the base unchanged.
        /// </summary>
        protected Order(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Every table property here follows one pattern. The getter looks the table up by its
        /// exact name and casts it, which works only for tables that OnBuildDataTable wrapped; the
        /// setter replaces the table through DataValue.SetTable under the same name.
        /// </summary>
        public OrderHeader orderHeader
        {
            get { return (OrderHeader)Tables["OrderHeader"]; }
            set { DataValue.SetTable(this, "OrderHeader", value); }
        }

        /// <summary>
        /// The detail lines; enumerating this table yields each OrderDetailItem from its
        /// PrimaryView.
        /// </summary>
        public OrderDetail orderDetail
        {
            get { return (OrderDetail)Tables["OrderDetail"]; }
            set { DataValue.SetTable(this, "OrderDetail", value); }
        }

        /// <summary>
        /// Holds only the id and iversion columns built by OrderAssistant.NewTable.
        /// </summary>
        public OrderAssistant orderAssistant
        {
            get { return (OrderAssistant)Tables["OrderAssistant"]; }
            set { DataValue.SetTable(this, "OrderAssistant", value); }
        }

        /// <summary>
        /// ProfitMain, LocalProfit and ForeignProfit are cast the same way. Their names must match
        /// the cases in OnBuildDataTable and the tables that NewDataSet adds.
        /// </summary>
        public ProfitMain profitMain
        {
            get { return (ProfitMain)Tables["ProfitMain"]; }
            set { DataValue.SetTable(this, "ProfitMain", value); }
        }

        public LocalProfit localProfit
        {
            get { return (LocalProfit)Tables["LocalProfit"]; }
            set { DataValue.SetTable(this, "LocalProfit", value); }
        }

        public ForeignProfit foreignProfit
        {
            get { return (ForeignProfit)Tables["ForeignProfit"]; }
            set { DataValue.SetTable(this, "ForeignProfit", value); }
        }

        /// <summary>
        /// The same FaceMark class that Mark exposes, so this table has the same eight columns in
        /// both data sets.
        /// </summary>
        public FaceMark faceMark
        {
            get { return (FaceMark)Tables["FaceMark"]; }
            set { DataValue.SetTable(this, "FaceMark", value); }
        }

        public SideMark sideMark
        {
            get { return (SideMark)Tables["SideMark"]; }
            set { DataValue.SetTable(this, "SideMark", value); }
        }

        /// <summary>A copy of the Order whose rows are all new (Added).</summary>
        public new Order Colone()
        {
            // ColoneDataSet's copy goes through the object constructor, the same path as an
            // outside data set, so the copy's tables are typed by name like any other.
            return new Order(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // An exact, case-sensitive match on the table name. The eight cases cover every table
            // that NewDataSet adds.
            switch (tableName)
            {
                case "OrderHeader":
                    // Each case passes the set's _bCloseAllEvents flag on to the table's
                    // two-argument constructor.
                    return new OrderHeader(table, _bCloseAllEvents);
                case "OrderDetail":
                    return new OrderDetail(table, _bCloseAllEvents);
                case "OrderAssistant":
                    return new OrderAssistant(table, _bCloseAllEvents);
                case "ProfitMain":
                    return new ProfitMain(table, _bCloseAllEvents);
                case "LocalProfit":
                    return new LocalProfit(table, _bCloseAllEvents);
                case "ForeignProfit":
                    return new ForeignProfit(table, _bCloseAllEvents);
                case "FaceMark":
                    return new FaceMark(table, _bCloseAllEvents);
                case "SideMark":
                    return new SideMark(table, _bCloseAllEvents);
            }
            // Reached for any other table name; no property of Order reads such a table.
            return base.OnBuildDataTable(tableName, table);
        }

        private static DataSet NewDataSet()
        {
            // Static because it runs as the base constructor's argument, before the instance
            // exists. The Tables collection follows the order of these Add calls: header first,
            // the two mark tables last.
            DataSet data = new DataSet("Order");
            data.Tables.Add(OrderHeader.NewTable());
            data.Tables.Add(OrderDetail.NewTable());
            data.Tables.Add(OrderAssistant.NewTable());
            data.Tables.Add(ProfitMain.NewTable());
            data.Tables.Add(LocalProfit.NewTable());
            data.Tables.Add(ForeignProfit.NewTable());
            data.Tables.Add(FaceMark.NewTable());
            data.Tables.Add(SideMark.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class OrderHeader : EXSingleRowTable
    {
        public OrderHeader(object innerTable)
            : base(innerTable)
        {
        }

        public OrderHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected OrderHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Columns run id first and then alphabetically by name, which is also their position
            // order in Columns. No key, default or constraint is set.
            DataTable table = new DataTable("OrderHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            // bcanchangeprice and bfarecontrol are typed string, unlike the bool columns bcal and
            // bdraft, so their properties read and write strings.
            table.Columns.Add("bcanchangeprice", typeof(string));
            table.Columns.Add("bdraft", typeof(bool));
            table.Columns.Add("bfarecontrol", typeof(string));
            table.Columns.Add("calter", typeof(string));
            table.Columns.Add("caportcode", typeof(string));
            table.Columns.Add("cbatchshipping", typeof(string));
            table.Columns.Add("cbustype", typeof(string));
            table.Columns.Add("ccloser", typeof(string));
            table.Columns.Add("ccode", typeof(string));
            table.Columns.Add("ccuscode", typeof(string));
            table.Columns.Add("ccusname", typeof(string));
            table.Columns.Add("cdepcode", typeof(string));
            table.Columns.Add("cengaddress1", typeof(string));
            table.Columns.Add("cengaddress2", typeof(string));
            table.Columns.Add("cengaddress3", typeof(string));
            table.Columns.Add("cengaddress4", typeof(string));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cfarecontroltype", typeof(string));
            table.Columns.Add("cgatheringplan", typeof(string));
            table.Columns.Add("cincotermcode", typeof(string));
            table.Columns.Add("cincotermremark", typeof(string));
            table.Columns.Add("clocker", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cmodifier", typeof(string));
            table.Columns.Add("coutaftercredit", typeof(string));
            table.Columns.Add("cpersoncode", typeof(string));
            table.Columns.Add("cprinter", typeof(string));
            table.Columns.Add("cprocessordercode", typeof(string));
            table.Columns.Add("cquotationcodes", typeof(string));
            table.Columns.Add("csportcode", typeof(string));
            table.Columns.Add("csportenglish", typeof(string));
            table.Columns.Add("csportname", typeof(string));
            table.Columns.Add("cstatexch_code", typeof(string));
            table.Columns.Add("cstatexch_name", typeof(string));
            table.Columns.Add("cstcode", typeof(string));
            table.Columns.Add("cstname", typeof(string));
            table.Columns.Add("ctmcode", typeof(string));
            table.Columns.Add("ctmname", typeof(string));
            table.Columns.Add("ctportcode", typeof(string));
            table.Columns.Add("ctransport", typeof(string));
            table.Columns.Add("cunitenglish", typeof(string));
            table.Columns.Add("cunitname", typeof(string));
            table.Columns.Add("cunittel", typeof(string));
            table.Columns.Add("cverifier", typeof(string));
            table.Columns.Add("cverifystate", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            // Each date column is a single DateTime. ddate and dtime are separate columns, and
            // nothing here keeps them in step.
            table.Columns.Add("dactualbegin", typeof(DateTime));
            table.Columns.Add("dactualend", typeof(DateTime));
            table.Columns.Add("dalterdate", typeof(DateTime));
            table.Columns.Add("dclosedate", typeof(DateTime));
            table.Columns.Add("dcreatesystime", typeof(DateTime));
            table.Columns.Add("ddate", typeof(DateTime));
            table.Columns.Add("dlastedshippingdate", typeof(DateTime));
            table.Columns.Add("dmodifydate", typeof(DateTime));
            table.Columns.Add("dmodifysystime", typeof(DateTime));
            table.Columns.Add("dplanbegin", typeof(DateTime));
            table.Columns.Add("dplanend", typeof(DateTime));
            table.Columns.Add("dprintdate", typeof(DateTime));
            table.Columns.Add("dtime", typeof(DateTime));
            table.Columns.Add("dverifierdate", typeof(DateTime));
            table.Columns.Add("dverifysystime", typeof(DateTime));
            // fexchrate, fgeneraloverflowrange and fgeneraltaxrate are decimal columns; no scale
            // or range is set on them.
            table.Columns.Add("fexchrate", typeof(decimal));
            table.Columns.Add("fgeneraloverflowrange", typeof(decimal));
            table.Columns.Add("fgeneraltaxrate", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("iactualperiod", typeof(int));
            table.Columns.Add("iaportid", typeof(int));
            table.Columns.Add("ibatchshippingid", typeof(int));
            table.Columns.Add("ibustypeid", typeof(int));
            table.Columns.Add("icanchangepriceid", typeof(int));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("ifarecontrolid", typeof(int));
            // ifarecontroltypeid is typed string, while the other id columns around it are int.
            table.Columns.Add("ifarecontroltypeid", typeof(string));
            table.Columns.Add("iflowstate", typeof(int));
            table.Columns.Add("iincotermid", typeof(int));
            table.Columns.Add("ioutaftercreditid", typeof(int));
            table.Columns.Add("iplanperiod", typeof(int));
            table.Columns.Add("iprinttime", typeof(int));
            table.Columns.Add("ireturncount", typeof(int));
            table.Columns.Add("isportid", typeof(int));
            // iswfcontrolled is bool, the one i-prefixed bool column in the header.
            table.Columns.Add("iswfcontrolled", typeof(bool));
            table.Columns.Add("itmid", typeof(int));
            table.Columns.Add("itportid", typeof(int));
            table.Columns.Add("itransportid", typeof(int));
            table.Columns.Add("iverifystate", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("ivtid", typeof(int));
            table.Columns.Add("iyear", typeof(int));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// Every header property reads its column through the DataValue conversion that matches the
        /// column type and writes through SetValue under the same name. Renaming a column means
        /// changing NewTable and both strings in its property together.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        /// <summary>
        /// The return type is bool, so an unset column still comes back as true or false, whichever
        /// DataValue.ToBool gives for it.
        /// </summary>
        public bool bcal
        {
            get { return DataValue.ToBool(GetValue("bcal")); }
            set { SetValue("bcal", value); }
        }

        /// <summary>
        /// A string property, because the column type set in NewTable is string.
        /// </summary>
        public string bcanchangeprice
        {
            get { return DataValue.ToString(GetValue("bcanchangeprice")); }
            set { SetValue("bcanchangeprice", value); }
        }

        public bool bdraft
        {
            get { return DataValue.ToBool(GetValue("bdraft")); }
            set { SetValue("bdraft", value); }
        }

        public string bfarecontrol
        {
            get { return DataValue.ToString(GetValue("bfarecontrol")); }
            set { SetValue("bfarecontrol", value); }
        }

        public string calter
        {
            get { return DataValue.ToString(GetValue("calter")); }
            set { SetValue("calter", value); }
        }

        public string caportcode
        {
            get { return DataValue.ToString(GetValue("caportcode")); }
            set { SetValue("caportcode", value); }
        }

        public string cbatchshipping
        {
            get { return DataValue.ToString(GetValue("cbatchshipping")); }
            set { SetValue("cbatchshipping", value); }
        }

        public string cbustype
        {
            get { return DataValue.ToString(GetValue("cbustype")); }
            set { SetValue("cbustype", value); }
        }

        public string ccloser
        {
            get { return DataValue.ToString(GetValue("ccloser")); }
            set { SetValue("ccloser", value); }
        }

        /// <summary>
        /// Writes only the ccode column; nothing in this class fills ccode from other columns or
        /// checks it for uniqueness.
        /// </summary>
        public string ccode
        {
            get { return DataValue.ToString(GetValue("ccode")); }
            set { SetValue("ccode", value); }
        }

        /// <summary>
        /// ccuscode and ccusname are separate columns; setting one leaves the other as it was.
        /// </summary>
        public string ccuscode
        {
            get { return DataValue.ToString(GetValue("ccuscode")); }
            set { SetValue("ccuscode", value); }
        }

        public string ccusname
        {
            get { return DataValue.ToString(GetValue("ccusname")); }
            set { SetValue("ccusname", value); }
        }

        public string cdepcode
        {
            get { return DataValue.ToString(GetValue("cdepcode")); }
            set { SetValue("cdepcode", value); }
        }

        /// <summary>
        /// The four cengaddress properties each map to their own string column; nothing here joins
        /// or splits them.
        /// </summary>
        public string cengaddress1
        {
            get { return DataValue.ToString(GetValue("cengaddress1")); }
            set { SetValue("cengaddress1", value); }
        }

        public string cengaddress2
        {
            get { return DataValue.ToString(GetValue("cengaddress2")); }
            set { SetValue("cengaddress2", value); }
        }

        public string cengaddress3
        {
            get { return DataValue.ToString(GetValue("cengaddress3")); }
            set { SetValue("cengaddress3", value); }
        }

        public string cengaddress4
        {
            get { return DataValue.ToString(GetValue("cengaddress4")); }
            set { SetValue("cengaddress4", value); }
        }

        /// <summary>
        /// cexch_code and cexch_name, like cstatexch_code and cstatexch_name below, are written one
        /// column at a time, with no lookup between code and name.
        /// </summary>
        public string cexch_code
        {
            get { return DataValue.ToString(GetValue("cexch_code")); }
            set { SetValue("cexch_code", value); }
        }

        public string cexch_name
        {
            get { return DataValue.ToString(GetValue("cexch_name")); }
            set { SetValue("cexch_name", value); }
        }

        public string cfarecontroltype
        {
            get { return DataValue.ToString(GetValue("cfarecontroltype")); }
            set { SetValue("cfarecontroltype", value); }
        }

        public string cgatheringplan
        {
            get { return DataValue.ToString(GetValue("cgatheringplan")); }
            set { SetValue("cgatheringplan", value); }
        }

        public string cincotermcode
        {
            get { return DataValue.ToString(GetValue("cincotermcode")); }
            set { SetValue("cincotermcode", value); }
        }

        public string cincotermremark
        {
            get { return DataValue.ToString(GetValue("cincotermremark")); }
            set { SetValue("cincotermremark", value); }
        }

        public string clocker
        {
            get { return DataValue.ToString(GetValue("clocker")); }
            set { SetValue("clocker", value); }
        }

        public string cmaker
        {
            get { return DataValue.ToString(GetValue("cmaker")); }
            set { SetValue("cmaker", value); }
        }

        public string cmodifier
        {
            get { return DataValue.ToString(GetValue("cmodifier")); }
            set { SetValue("cmodifier", value); }
        }

        public string coutaftercredit
        {
            get { return DataValue.ToString(GetValue("coutaftercredit")); }
            set { SetValue("coutaftercredit", value); }
        }

        public string cpersoncode
        {
            get { return DataValue.ToString(GetValue("cpersoncode")); }
            set { SetValue("cpersoncode", value); }
        }

        public string cprinter
        {
            get { return DataValue.ToString(GetValue("cprinter")); }
            set { SetValue("cprinter", value); }
        }

        public string cprocessordercode
        {
            get { return DataValue.ToString(GetValue("cprocessordercode")); }
            set { SetValue("cprocessordercode", value); }
        }

        public string cquotationcodes
        {
            get { return DataValue.ToString(GetValue("cquotationcodes")); }
            set { SetValue("cquotationcodes", value); }
        }

        /// <summary>
        /// The csport columns for code, English text and name are three independent strings; the
        /// int isportid further down is another column again.
        /// </summary>
        public string csportcode
        {
            get { return DataValue.ToString(GetValue("csportcode")); }
            set { SetValue("csportcode", value); }
        }

        public string csportenglish
        {
            get { return DataValue.ToString(GetValue("csportenglish")); }
            set { SetValue("csportenglish", value); }
        }

        public string csportname
        {
            get { return DataValue.ToString(GetValue("csportname")); }
            set { SetValue("csportname", value); }
        }

        public string cstatexch_code
        {
            get { return DataValue.ToString(GetValue("cstatexch_code")); }
            set { SetValue("cstatexch_code", value); }
        }

        public string cstatexch_name
        {
            get { return DataValue.ToString(GetValue("cstatexch_name")); }
            set { SetValue("cstatexch_name", value); }
        }

        public string cstcode
        {
            get { return DataValue.ToString(GetValue("cstcode")); }
            set { SetValue("cstcode", value); }
        }

        public string cstname
        {
            get { return DataValue.ToString(GetValue("cstname")); }
            set { SetValue("cstname", value); }
        }

        public string ctmcode
        {
            get { return DataValue.ToString(GetValue("ctmcode")); }
            set { SetValue("ctmcode", value); }
        }

        public string ctmname
        {
            get { return DataValue.ToString(GetValue("ctmname")); }
            set { SetValue("ctmname", value); }
        }

        public string ctportcode
        {
            get { return DataValue.ToString(GetValue("ctportcode")); }
            set { SetValue("ctportcode", value); }
        }

        public string ctransport
        {
            get { return DataValue.ToString(GetValue("ctransport")); }
            set { SetValue("ctransport", value); }
        }

        public string cunitenglish
        {
            get { return DataValue.ToString(GetValue("cunitenglish")); }
            set { SetValue("cunitenglish", value); }
        }

        public string cunitname
        {
            get { return DataValue.ToString(GetValue("cunitname")); }
            set { SetValue("cunitname", value); }
        }

        public string cunittel
        {
            get { return DataValue.ToString(GetValue("cunittel")); }
            set { SetValue("cunittel", value); }
        }

        public string cverifier
        {
            get { return DataValue.ToString(GetValue("cverifier")); }
            set { SetValue("cverifier", value); }
        }

        public string cverifystate
        {
            get { return DataValue.ToString(GetValue("cverifystate")); }
            set { SetValue("cverifystate", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        /// <summary>
        /// DateTime properties can't return null, so an empty column comes back as whatever
        /// DateTime DataValue.ToDateTime produces for it.
        /// </summary>
        public DateTime dactualbegin
        {
            get { return DataValue.ToDateTime(GetValue("dactualbegin")); }
            set { SetValue("dactualbegin", value); }
        }

        public DateTime dactualend
        {
            get { return DataValue.ToDateTime(GetValue("dactualend")); }
            set { SetValue("dactualend", value); }
        }

        public DateTime dalterdate
        {
            get { return DataValue.ToDateTime(GetValue("dalterdate")); }
            set { SetValue("dalterdate", value); }
        }

        public DateTime dclosedate
        {
            get { return DataValue.ToDateTime(GetValue("dclosedate")); }
            set { SetValue("dclosedate", value); }
        }

        public DateTime dcreatesystime
        {
            get { return DataValue.ToDateTime(GetValue("dcreatesystime")); }
            set { SetValue("dcreatesystime", value); }
        }

        /// <summary>
        /// ddate is written alone; setting it does not change iyear, dtime or any other date
        /// column.
        /// </summary>
        public DateTime ddate
        {
            get { return DataValue.ToDateTime(GetValue("ddate")); }
            set { SetValue("ddate", value); }
        }

        public DateTime dlastedshippingdate
        {
            get { return DataValue.ToDateTime(GetValue("dlastedshippingdate")); }
            set { SetValue("dlastedshippingdate", value); }
        }

        public DateTime dmodifydate
        {
            get { return DataValue.ToDateTime(GetValue("dmodifydate")); }
            set { SetValue("dmodifydate", value); }
        }

        public DateTime dmodifysystime
        {
            get { return DataValue.ToDateTime(GetValue("dmodifysystime")); }
            set { SetValue("dmodifysystime", value); }
        }

        public DateTime dplanbegin
        {
            get { return DataValue.ToDateTime(GetValue("dplanbegin")); }
            set { SetValue("dplanbegin", value); }
        }

        public DateTime dplanend
        {
            get { return DataValue.ToDateTime(GetValue("dplanend")); }
            set { SetValue("dplanend", value); }
        }

        public DateTime dprintdate
        {
            get { return DataValue.ToDateTime(GetValue("dprintdate")); }
            set { SetValue("dprintdate", value); }
        }

        public DateTime dtime
        {
            get { return DataValue.ToDateTime(GetValue("dtime")); }
            set { SetValue("dtime", value); }
        }

        public DateTime dverifierdate
        {
            get { return DataValue.ToDateTime(GetValue("dverifierdate")); }
            set { SetValue("dverifierdate", value); }
        }

        public DateTime dverifysystime
        {
            get { return DataValue.ToDateTime(GetValue("dverifysystime")); }
            set { SetValue("dverifysystime", value); }
        }

        /// <summary>
        /// fexchrate is stored as assigned; this setter does no rounding to idec or to any other
        /// number of places.
        /// </summary>
        public decimal fexchrate
        {
            get { return DataValue.ToDecimal(GetValue("fexchrate")); }
            set { SetValue("fexchrate", value); }
        }

        public decimal fgeneraloverflowrange
        {
            get { return DataValue.ToDecimal(GetValue("fgeneraloverflowrange")); }
            set { SetValue("fgeneraloverflowrange", value); }
        }

        public decimal fgeneraltaxrate
        {
            get { return DataValue.ToDecimal(GetValue("fgeneraltaxrate")); }
            set { SetValue("fgeneraltaxrate", value); }
        }

        /// <summary>
        /// guid is a plain string column; no value is generated for it here.
        /// </summary>
        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
        }

        public int iactualperiod
        {
            get { return DataValue.ToInt(GetValue("iactualperiod")); }
            set { SetValue("iactualperiod", value); }
        }

        public int iaportid
        {
            get { return DataValue.ToInt(GetValue("iaportid")); }
            set { SetValue("iaportid", value); }
        }

        public int ibatchshippingid
        {
            get { return DataValue.ToInt(GetValue("ibatchshippingid")); }
            set { SetValue("ibatchshippingid", value); }
        }

        public int ibustypeid
        {
            get { return DataValue.ToInt(GetValue("ibustypeid")); }
            set { SetValue("ibustypeid", value); }
        }

        public int icanchangepriceid
        {
            get { return DataValue.ToInt(GetValue("icanchangepriceid")); }
            set { SetValue("icanchangepriceid", value); }
        }

        /// <summary>
        /// idec is an int column with no range check; the setter stores any int.
        /// </summary>
        public int idec
        {
            get { return DataValue.ToInt(GetValue("idec")); }
            set { SetValue("idec", value); }
        }

        public int ifarecontrolid
        {
            get { return DataValue.ToInt(GetValue("ifarecontrolid")); }
            set { SetValue("ifarecontrolid", value); }
        }

        /// <summary>
        /// Returns a string because its column in NewTable is string, unlike the int id properties
        /// around it.
        /// </summary>
        public string ifarecontroltypeid
        {
            get { return DataValue.ToString(GetValue("ifarecontroltypeid")); }
            set { SetValue("ifarecontroltypeid", value); }
        }

        public int iflowstate
        {
            get { return DataValue.ToInt(GetValue("iflowstate")); }
            set { SetValue("iflowstate", value); }
        }

        public int iincotermid
        {
            get { return DataValue.ToInt(GetValue("iincotermid")); }
            set { SetValue("iincotermid", value); }
        }

        public int ioutaftercreditid
        {
            get { return DataValue.ToInt(GetValue("ioutaftercreditid")); }
            set { SetValue("ioutaftercreditid", value); }
        }

        public int iplanperiod
        {
            get { return DataValue.ToInt(GetValue("iplanperiod")); }
            set { SetValue("iplanperiod", value); }
        }

        public int iprinttime
        {
            get { return DataValue.ToInt(GetValue("iprinttime")); }
            set { SetValue("iprinttime", value); }
        }

        public int ireturncount
        {
            get { return DataValue.ToInt(GetValue("ireturncount")); }
            set { SetValue("ireturncount", value); }
        }

        public int isportid
        {
            get { return DataValue.ToInt(GetValue("isportid")); }
            set { SetValue("isportid", value); }
        }

        public bool iswfcontrolled
        {
            get { return DataValue.ToBool(GetValue("iswfcontrolled")); }
            set { SetValue("iswfcontrolled", value); }
        }

        public int itmid
        {
            get { return DataValue.ToInt(GetValue("itmid")); }
            set { SetValue("itmid", value); }
        }

        public int itportid
        {
            get { return DataValue.ToInt(GetValue("itportid")); }
            set { SetValue("itportid", value); }
        }

        public int itransportid
        {
            get { return DataValue.ToInt(GetValue("itransportid")); }
            set { SetValue("itransportid", value); }
        }

        public int iverifystate
        {
            get { return DataValue.ToInt(GetValue("iverifystate")); }
            set { SetValue("iverifystate", value); }
        }

        /// <summary>
        /// Every table built in this file has an iversion column, and each is written separately;
        /// this setter does not touch the detail or assistant rows.
        /// </summary>
        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }

        public int ivtid
        {
            get { return DataValue.ToInt(GetValue("ivtid")); }
            set { SetValue("ivtid", value); }
        }

        /// <summary>
        /// iyear is kept apart from ddate; setting one does not change the other.
        /// </summary>
        public int iyear
        {
            get { return DataValue.ToInt(GetValue("iyear")); }
            set { SetValue("iyear", value); }
        }

        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class OrderDetail : EXDetailTable, System.Collections.Generic.IEnumerable<OrderDetailItem>
    {
        public OrderDetail(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// The two-argument form is the one Order.OnBuildDataTable calls.
        /// </summary>
        public OrderDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected OrderDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Columns run autoid, id, then the rest alphabetically, so cfree10 sits between cfree1
            // and cfree2 in Columns.
            DataTable table = new DataTable("OrderDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("addversion", typeof(int));
            table.Columns.Add("bpricecontailtax", typeof(bool));
            table.Columns.Add("ccomcriterion", typeof(string));
            table.Columns.Add("ccomrule", typeof(string));
            table.Columns.Add("cconfigstatus", typeof(string));
            table.Columns.Add("cfree1", typeof(string));
            table.Columns.Add("cfree10", typeof(string));
            table.Columns.Add("cfree2", typeof(string));
            table.Columns.Add("cfree3", typeof(string));
            table.Columns.Add("cfree4", typeof(string));
            table.Columns.Add("cfree5", typeof(string));
            table.Columns.Add("cfree6", typeof(string));
            table.Columns.Add("cfree7", typeof(string));
            table.Columns.Add("cfree8", typeof(string));
            table.Columns.Add("cfree9", typeof(string));
            table.Columns.Add("cinvcode", typeof(string));
            table.Columns.Add("clinecloser", typeof(string));
            table.Columns.Add("dcompletedate", typeof(DateTime));
            table.Columns.Add("dlineclosedate", typeof(DateTime));
            table.Columns.Add("dshippingdate", typeof(DateTime));
            table.Columns.Add("foverflowrange", typeof(decimal));
            table.Columns.Add("fprekeepchdqty", typeof(decimal));
            table.Columns.Add("fquantity", typeof(decimal));
            table.Columns.Add("ftaxprice", typeof(decimal));
            table.Columns.Add("ftaxrate", typeof(decimal));
            // The detail column is named guids, not guid as in the header and mark tables, and the
            // item property uses the same spelling.
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("icomcriterionid", typeof(int));
            table.Columns.Add("icomruleid", typeof(int));
            table.Columns.Add("iconfigstatusid", typeof(int));
            table.Columns.Add("irowno", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            // kl and kl2 are decimal columns, the last two added.
            table.Columns.Add("kl", typeof(decimal));
            table.Columns.Add("kl2", typeof(decimal));
            return table;
        }

        protected override UFDataRowView NewItem(object innerRowView)
        {
            // Builds every detail row as an OrderDetailItem; the indexer, NewOrderDetailItem,
            // Colone and the enumerator all cast to that type.
            return new OrderDetailItem(innerRowView);
        }

        public new OrderDetailItem this[int index]
        {
            // The index goes to the base ItemAt. The new keyword hides the base indexer, so the
            // result is already typed.
            get { return (OrderDetailItem)ItemAt(index); }
        }

        public OrderDetailItem NewOrderDetailItem()
        {
            // The cast holds because NewItem above builds OrderDetailItem objects.
            return (OrderDetailItem)CreateItem();
        }

        public void AddOrderDetailItem(OrderDetailItem item)
        {
            AddItem(item);
        }

        public void DeleteOrderDetailItem(int index)
        {
            DeleteItem(index);
        }

        public OrderDetailItem Colone(OrderDetailItem item)
        {
            // Copies a single line through the base CopyItem, unlike Order.Colone, which copies
            // the whole data set.
            return (OrderDetailItem)CopyItem(item);
        }

        public new System.Collections.Generic.IEnumerator<OrderDetailItem> GetEnumerator()
        {
            // Lazy iteration over PrimaryView; the foreach casts each element to OrderDetailItem
            // and would throw InvalidCastException for any other type.
            foreach (OrderDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        System.Collections.Generic.IEnumerator<OrderDetailItem> System.Collections.Generic.IEnumerable<OrderDetailItem>.GetEnumerator()
        {
            // Forwards the interface member to the public GetEnumerator, so both give the same
            // sequence.
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class OrderDetailItem : EXDataItem
    {
        public OrderDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>
        /// autoid and id are int columns of the line itself; nothing here copies the header's id
        /// into a line.
        /// </summary>
        public int autoid
        {
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        public int addversion
        {
            get { return DataValue.ToInt(GetValue("addversion")); }
            set { SetValue("addversion", value); }
        }

        public bool bpricecontailtax
        {
            get { return DataValue.ToBool(GetValue("bpricecontailtax")); }
            set { SetValue("bpricecontailtax", value); }
        }

        public string ccomcriterion
        {
            get { return DataValue.ToString(GetValue("ccomcriterion")); }
            set { SetValue("ccomcriterion", value); }
        }

        public string ccomrule
        {
            get { return DataValue.ToString(GetValue("ccomrule")); }
            set { SetValue("ccomrule", value); }
        }

        public string cconfigstatus
        {
            get { return DataValue.ToString(GetValue("cconfigstatus")); }
            set { SetValue("cconfigstatus", value); }
        }

        /// <summary>
        /// Each of the ten cfree properties maps to one string column; cfree10 is declared between
        /// cfree1 and cfree2, following the column order.
        /// </summary>
        public string cfree1
        {
            get { return DataValue.ToString(GetValue("cfree1")); }
            set { SetValue("cfree1", value); }
        }

        public string cfree10
        {
            get { return DataValue.ToString(GetValue("cfree10")); }
            set { SetValue("cfree10", value); }
        }

        public string cfree2
        {
            get { return DataValue.ToString(GetValue("cfree2")); }
            set { SetValue("cfree2", value); }
        }

        public string cfree3
        {
            get { return DataValue.ToString(GetValue("cfree3")); }
            set { SetValue("cfree3", value); }
        }

        public string cfree4
        {
            get { return DataValue.ToString(GetValue("cfree4")); }
            set { SetValue("cfree4", value); }
        }

        public string cfree5
        {
            get { return DataValue.ToString(GetValue("cfree5")); }
            set { SetValue("cfree5", value); }
        }

        public string cfree6
        {
            get { return DataValue.ToString(GetValue("cfree6")); }
            set { SetValue("cfree6", value); }
        }

        public string cfree7
        {
            get { return DataValue.ToString(GetValue("cfree7")); }
            set { SetValue("cfree7", value); }
        }

        public string cfree8
        {
            get { return DataValue.ToString(GetValue("cfree8")); }
            set { SetValue("cfree8", value); }
        }

        public string cfree9
        {
            get { return DataValue.ToString(GetValue("cfree9")); }
            set { SetValue("cfree9", value); }
        }

        public string cinvcode
        {
            get { return DataValue.ToString(GetValue("cinvcode")); }
            set { SetValue("cinvcode", value); }
        }

        public string clinecloser
        {
            get { return DataValue.ToString(GetValue("clinecloser")); }
            set { SetValue("clinecloser", value); }
        }

        /// <summary>
        /// The line dates are non-nullable DateTime properties, like the header's, and are set one
        /// at a time.
        /// </summary>
        public DateTime dcompletedate
        {
            get { return DataValue.ToDateTime(GetValue("dcompletedate")); }
            set { SetValue("dcompletedate", value); }
        }

        public DateTime dlineclosedate
        {
            get { return DataValue.ToDateTime(GetValue("dlineclosedate")); }
            set { SetValue("dlineclosedate", value); }
        }

        public DateTime dshippingdate
        {
            get { return DataValue.ToDateTime(GetValue("dshippingdate")); }
            set { SetValue("dshippingdate", value); }
        }

        /// <summary>
        /// foverflowrange is a per-line decimal, kept apart from the header's
        /// fgeneraloverflowrange; setting one does not change the other.
        /// </summary>
        public decimal foverflowrange
        {
            get { return DataValue.ToDecimal(GetValue("foverflowrange")); }
            set { SetValue("foverflowrange", value); }
        }

        public decimal fprekeepchdqty
        {
            get { return DataValue.ToDecimal(GetValue("fprekeepchdqty")); }
            set { SetValue("fprekeepchdqty", value); }
        }

        /// <summary>
        /// fquantity is stored as assigned; no check on sign or scale is made here.
        /// </summary>
        public decimal fquantity
        {
            get { return DataValue.ToDecimal(GetValue("fquantity")); }
            set { SetValue("fquantity", value); }
        }

        /// <summary>
        /// ftaxprice, ftaxrate and fquantity are stored separately. Nothing in this class derives
        /// one from the others, so changing one leaves the rest as they were.
        /// </summary>
        public decimal ftaxprice
        {
            get { return DataValue.ToDecimal(GetValue("ftaxprice")); }
            set { SetValue("ftaxprice", value); }
        }

        public decimal ftaxrate
        {
            get { return DataValue.ToDecimal(GetValue("ftaxrate")); }
            set { SetValue("ftaxrate", value); }
        }

        /// <summary>
        /// Reads and writes the guids column as a string.
        /// </summary>
        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        public int icomcriterionid
        {
            get { return DataValue.ToInt(GetValue("icomcriterionid")); }
            set { SetValue("icomcriterionid", value); }
        }

        public int icomruleid
        {
            get { return DataValue.ToInt(GetValue("icomruleid")); }
            set { SetValue("icomruleid", value); }
        }

        public int iconfigstatusid
        {
            get { return DataValue.ToInt(GetValue("iconfigstatusid")); }
            set { SetValue("iconfigstatusid", value); }
        }

        /// <summary>
        /// irowno is stored as given; nothing here numbers the lines or keeps the numbers unique.
        /// </summary>
        public int irowno
        {
            get { return DataValue.ToInt(GetValue("irowno")); }
            set { SetValue("irowno", value); }
        }

        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }

        /// <summary>
        /// kl and kl2 are independent decimals, read through DataValue.ToDecimal.
        /// </summary>
        public decimal kl
        {
            get { return DataValue.ToDecimal(GetValue("kl")); }
            set { SetValue("kl", value); }
        }

        public decimal kl2
        {
            get { return DataValue.ToDecimal(GetValue("kl2")); }
            set { SetValue("kl2", value); }
        }
    }

    [Serializable]
    public partial class OrderAssistant : EXSingleRowTable
    {
        /// <summary>
        /// Order builds this table with the two-argument form below; this constructor passes no
        /// flag.
        /// </summary>
        public OrderAssistant(object innerTable)
            : base(innerTable)
        {
        }

        public OrderAssistant(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        protected OrderAssistant(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Only id and iversion. The table name must stay "OrderAssistant" so that the Order
            // switch and the orderAssistant property find it.
            DataTable table = new DataTable("OrderAssistant");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            return table;
        }

        /// <summary>
        /// The assistant's id is its own column; setting it does not change the header's id.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        /// <summary>
        /// Written separately from the iversion columns of the header and detail tables.
        /// </summary>
        public int iversion
        {
            get { return DataValue.ToInt(GetValue("iversion")); }
            set { SetValue("iversion", value); }
        }
    }
}
