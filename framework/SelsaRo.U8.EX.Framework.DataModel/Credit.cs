/*
 * Wraps a letter-of-credit data set of two tables, the header table CreditHeader (an
 * EXSingleRowTable) and the detail table CreditDetail, behind typed properties. Credit either
 * builds a fresh DataSet named "Credit" from each table's NewTable schema or wraps one it is
 * given. OnBuildDataTable maps the table names "CreditHeader" and "CreditDetail" to their typed
 * wrappers, and the creditHeader and creditDetail getters cast those wrappers back. Every column
 * property reads through GetValue, converts with the DataValue method for its column's type, and
 * writes through SetValue under the same literal name. Detail rows are reached as CreditDetailItem
 * objects, which CreditDetail creates through its NewItem override and yields from PrimaryView.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A letter of credit: CreditHeader, CreditDetail.</summary>
    [Serializable]
    public partial class Credit : UFDataSet
    {
        /// <summary>An empty Credit: its tables with their columns and no rows.</summary>
        public Credit()
            : base(NewDataSet())
        {
        }

        /// <summary>A Credit over a DataSet whose tables carry the names of its tables.</summary>
        public Credit(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor. Constructors are not inherited, so this [Serializable] type
        /// declares its own (SerializationInfo, StreamingContext) constructor to reach the base
        /// one. It only forwards; nothing Credit-specific is restored here.
        /// </summary>
        protected Credit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Returns the table stored under the exact name "CreditHeader", cast to CreditHeader. The
        /// cast holds because OnBuildDataTable builds a CreditHeader for that name. If the name in
        /// NewTable, in the switch or here drifts apart, this cast can fail.
        /// </summary>
        public CreditHeader creditHeader
        {
            get { return (CreditHeader)Tables["CreditHeader"]; }
            // Hands the table to DataValue.SetTable under the same name the getter reads, so both
            // directions stay keyed on "CreditHeader".
            set { DataValue.SetTable(this, "CreditHeader", value); }
        }

        /// <summary>
        /// Same pattern as creditHeader, keyed on "CreditDetail". The cast relies on
        /// OnBuildDataTable building a CreditDetail for that name.
        /// </summary>
        public CreditDetail creditDetail
        {
            get { return (CreditDetail)Tables["CreditDetail"]; }
            // Stores through DataValue.SetTable under "CreditDetail", matching the getter's key.
            set { DataValue.SetTable(this, "CreditDetail", value); }
        }

        /// <summary>A copy of the Credit whose rows are all new (Added).</summary>
        public new Credit Colone()
        {
            // ColoneDataSet produces the copied inner data set, and the Credit constructor rewraps
            // it. The copy's tables therefore pass through OnBuildDataTable again and come back
            // typed. The new modifier hides any inherited Colone, so a call made through a
            // base-typed reference does not reach this method and does not return a Credit.
            return new Credit(ColoneDataSet());
        }

        /// <summary>
        /// Factory hook keyed on a table's name. The two known names get typed wrappers built with
        /// the inherited _bCloseAllEvents value, and any other name falls through to the base. A C#
        /// string switch compares ordinally and with case, so a table named "creditheader" would
        /// not match and would not become a CreditHeader.
        /// </summary>
        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            switch (tableName)
            {
                case "CreditHeader":
                    return new CreditHeader(table, _bCloseAllEvents);
                case "CreditDetail":
                    return new CreditDetail(table, _bCloseAllEvents);
            }
            // Tables this data set does not know, for example extra tables in a wrapped DataSet,
            // are left to the base implementation.
            return base.OnBuildDataTable(tableName, table);
        }

        /// <summary>
        /// Static because it runs inside the base(...) initializer of the parameterless
        /// constructor, where instance members cannot be used yet. Example: new Credit() calls this
        /// and gets a DataSet named "Credit". It holds an empty "CreditHeader" with 148 columns and
        /// an empty "CreditDetail" with 14, which are then passed to UFDataSet.
        /// </summary>
        private static DataSet NewDataSet()
        {
            DataSet data = new DataSet("Credit");
            // The names given by each NewTable must equal the strings in OnBuildDataTable and in
            // the table getters. Otherwise the typed wrappers are not built for these tables.
            data.Tables.Add(CreditHeader.NewTable());
            data.Tables.Add(CreditDetail.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class CreditHeader : EXSingleRowTable
    {
        /// <summary>
        /// Forwards only the inner table, leaving the events flag to the base's one-argument
        /// constructor.
        /// </summary>
        public CreditHeader(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// The overload Credit.OnBuildDataTable uses; it passes its _bCloseAllEvents value straight
        /// through.
        /// </summary>
        public CreditHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        /// <summary>
        /// Deserialization constructor that only forwards to the base, needed because constructors
        /// are not inherited.
        /// </summary>
        protected CreditHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Builds the header schema: 148 typed columns and no rows. DataTable keeps columns in
            // the order they are added, so moving a line changes the ordinal of every later
            // column.
            DataTable table = new DataTable("CreditHeader");
            // id comes first. After it, the columns follow plain text order, which is why
            // ccusdefine10 sits between ccusdefine1 and ccusdefine2. This id and CreditDetail's id
            // share name and int type, but no key or relation between them is declared here.
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            // bcanchangeprice is a string column, although bcal and bdraft beside it are bool. Its
            // property reads it with DataValue.ToString. The column type, not the name, decides
            // which converter each property uses.
            table.Columns.Add("bcanchangeprice", typeof(string));
            table.Columns.Add("bdraft", typeof(bool));
            table.Columns.Add("calter", typeof(string));
            table.Columns.Add("caportcode", typeof(string));
            table.Columns.Add("caportenglish", typeof(string));
            table.Columns.Add("caportname", typeof(string));
            table.Columns.Add("cbaccount", typeof(string));
            table.Columns.Add("cbatchshipping", typeof(string));
            table.Columns.Add("cbcode", typeof(string));
            table.Columns.Add("cbeneficiary", typeof(string));
            table.Columns.Add("cbeneficiaryaddr", typeof(string));
            table.Columns.Add("cbeneficiaryenaddr1", typeof(string));
            table.Columns.Add("cbeneficiaryenaddr2", typeof(string));
            table.Columns.Add("cbeneficiaryenaddr3", typeof(string));
            table.Columns.Add("cbeneficiaryenaddr4", typeof(string));
            table.Columns.Add("cbname", typeof(string));
            table.Columns.Add("cbustype", typeof(string));
            table.Columns.Add("ccancel", typeof(string));
            table.Columns.Add("cchinesesummoney", typeof(string));
            table.Columns.Add("ccloser", typeof(string));
            table.Columns.Add("cconsignmentcode", typeof(string));
            table.Columns.Add("cconvert", typeof(string));
            table.Columns.Add("ccreditbackensure", typeof(string));
            table.Columns.Add("ccreditbank", typeof(string));
            table.Columns.Add("ccreditbankaccount", typeof(string));
            table.Columns.Add("ccreditbankaddr", typeof(string));
            table.Columns.Add("ccreditbankenaddr1", typeof(string));
            table.Columns.Add("ccreditbankenaddr2", typeof(string));
            table.Columns.Add("ccreditbankenaddr3", typeof(string));
            table.Columns.Add("ccreditbankenaddr4", typeof(string));
            table.Columns.Add("ccreditcode", typeof(string));
            table.Columns.Add("ccreditman", typeof(string));
            table.Columns.Add("ccreditmanaddr", typeof(string));
            table.Columns.Add("ccreditmanebaddr1", typeof(string));
            table.Columns.Add("ccreditmanebaddr2", typeof(string));
            table.Columns.Add("ccreditmanebaddr3", typeof(string));
            table.Columns.Add("ccreditmanebaddr4", typeof(string));
            table.Columns.Add("ccreditvaliddesc", typeof(string));
            table.Columns.Add("ccreditvalidsite", typeof(string));
            table.Columns.Add("ccusabbname", typeof(string));
            table.Columns.Add("ccuscode", typeof(string));
            // All ten ccusdefine columns, 1 through 10, exist as strings.
            table.Columns.Add("ccusdefine1", typeof(string));
            table.Columns.Add("ccusdefine10", typeof(string));
            table.Columns.Add("ccusdefine2", typeof(string));
            table.Columns.Add("ccusdefine3", typeof(string));
            table.Columns.Add("ccusdefine4", typeof(string));
            table.Columns.Add("ccusdefine5", typeof(string));
            table.Columns.Add("ccusdefine6", typeof(string));
            table.Columns.Add("ccusdefine7", typeof(string));
            table.Columns.Add("ccusdefine8", typeof(string));
            table.Columns.Add("ccusdefine9", typeof(string));
            table.Columns.Add("ccusenname", typeof(string));
            table.Columns.Add("ccusname", typeof(string));
            // The cdefine columns here are 1 to 3 and 8 to 14 only. There are no cdefine4 to
            // cdefine7 columns or properties in this table.
            table.Columns.Add("cdefine1", typeof(string));
            table.Columns.Add("cdefine10", typeof(string));
            table.Columns.Add("cdefine11", typeof(string));
            table.Columns.Add("cdefine12", typeof(string));
            table.Columns.Add("cdefine13", typeof(string));
            table.Columns.Add("cdefine14", typeof(string));
            table.Columns.Add("cdefine2", typeof(string));
            table.Columns.Add("cdefine3", typeof(string));
            table.Columns.Add("cdefine8", typeof(string));
            table.Columns.Add("cdefine9", typeof(string));
            table.Columns.Add("cdepcode", typeof(string));
            table.Columns.Add("cdepname", typeof(string));
            table.Columns.Add("cenglishsummoney", typeof(string));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cgeneralordercode", typeof(string));
            table.Columns.Add("cincotermcode", typeof(string));
            table.Columns.Add("cinformbank", typeof(string));
            table.Columns.Add("cinvgeneraldesc", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cmemos", typeof(string));
            table.Columns.Add("cmodifier", typeof(string));
            table.Columns.Add("cotheritem", typeof(string));
            table.Columns.Add("cpaybank", typeof(string));
            table.Columns.Add("cpaybankaccount", typeof(string));
            table.Columns.Add("cpayday", typeof(string));
            table.Columns.Add("cpayperson", typeof(string));
            table.Columns.Add("cpaystyle", typeof(string));
            table.Columns.Add("cpersoncode", typeof(string));
            table.Columns.Add("cpersonname", typeof(string));
            table.Columns.Add("cprinter", typeof(string));
            table.Columns.Add("cprocesscode", typeof(string));
            table.Columns.Add("csccode", typeof(string));
            table.Columns.Add("cscenname", typeof(string));
            table.Columns.Add("cscname", typeof(string));
            table.Columns.Add("csportcode", typeof(string));
            table.Columns.Add("csportenglish", typeof(string));
            table.Columns.Add("csportname", typeof(string));
            table.Columns.Add("cstcode", typeof(string));
            table.Columns.Add("cstname", typeof(string));
            table.Columns.Add("csvencode", typeof(string));
            table.Columns.Add("csvenname", typeof(string));
            table.Columns.Add("ctmcode", typeof(string));
            table.Columns.Add("ctmname", typeof(string));
            table.Columns.Add("ctportcode", typeof(string));
            table.Columns.Add("ctportenglish", typeof(string));
            table.Columns.Add("ctportname", typeof(string));
            table.Columns.Add("ctransport", typeof(string));
            table.Columns.Add("cverifier", typeof(string));
            table.Columns.Add("cverifystate", typeof(string));
            table.Columns.Add("cvouchitem", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            // Date columns are typed DateTime and read through DataValue.ToDateTime. The exception
            // is dtime, which is added as a string.
            table.Columns.Add("dalterdate", typeof(DateTime));
            table.Columns.Add("dclosedate", typeof(DateTime));
            table.Columns.Add("dcreditdate", typeof(DateTime));
            table.Columns.Add("dcreditvaliddate", typeof(DateTime));
            table.Columns.Add("ddate", typeof(DateTime));
            table.Columns.Add("dmodifydate", typeof(DateTime));
            table.Columns.Add("dreccreditdate", typeof(DateTime));
            // dtime is a string column among the dates, so its property returns and takes text.
            table.Columns.Add("dtime", typeof(string));
            table.Columns.Add("dverifierdate", typeof(DateTime));
            table.Columns.Add("dverifysystime", typeof(DateTime));
            // Money and rate columns are decimal. A value such as 6.5 for fexchrate therefore
            // keeps its exact decimal digits instead of taking binary floating-point error.
            table.Columns.Add("fcreditmoney", typeof(decimal));
            table.Columns.Add("fexchrate", typeof(decimal));
            table.Columns.Add("fexsettlemoney", typeof(decimal));
            // fgeneralcomremark is a string column even though it sits among the decimal
            // f-columns.
            table.Columns.Add("fgeneralcomremark", typeof(string));
            table.Columns.Add("fnatsummoney", typeof(decimal));
            table.Columns.Add("fnegotiationmoney", typeof(decimal));
            table.Columns.Add("fsummoney", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("iaportid", typeof(int));
            table.Columns.Add("ibatchshippingid", typeof(int));
            table.Columns.Add("ibustypeid", typeof(int));
            table.Columns.Add("icancelid", typeof(int));
            table.Columns.Add("icanchangepriceid", typeof(int));
            table.Columns.Add("iconvertid", typeof(int));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("iflowstate", typeof(int));
            table.Columns.Add("iincotermid", typeof(int));
            table.Columns.Add("ipayday", typeof(int));
            table.Columns.Add("ipaystyle", typeof(int));
            table.Columns.Add("iprinttime", typeof(int));
            table.Columns.Add("ireturncount", typeof(int));
            table.Columns.Add("isportid", typeof(int));
            // iswfcontrolled is a bool column among int i-columns, and its property uses
            // DataValue.ToBool.
            table.Columns.Add("iswfcontrolled", typeof(bool));
            table.Columns.Add("itmid", typeof(int));
            table.Columns.Add("itportid", typeof(int));
            table.Columns.Add("itransportid", typeof(int));
            table.Columns.Add("iverifystate", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            table.Columns.Add("ivtid", typeof(int));
            table.Columns.Add("iyear", typeof(int));
            // ufts is the last column, a string. Its property is likewise the last one declared.
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// Each property below maps to one column with the same literal name and type. The getter
        /// passes the raw GetValue result to the DataValue converter for that type, and the setter
        /// gives the typed value to SetValue. Example: setting id = 5 calls SetValue("id", 5), and
        /// reading id back goes through DataValue.ToInt(GetValue("id")).
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        /// <summary>
        /// One of three bool properties on the header, with bdraft and iswfcontrolled. Each reads
        /// through DataValue.ToBool.
        /// </summary>
        public bool bcal
        {
            get { return DataValue.ToBool(GetValue("bcal")); }
            set { SetValue("bcal", value); }
        }

        /// <summary>
        /// Returns text from DataValue.ToString, not a bool, because its column was added as
        /// string.
        /// </summary>
        public string bcanchangeprice
        {
            get { return DataValue.ToString(GetValue("bcanchangeprice")); }
            set { SetValue("bcanchangeprice", value); }
        }

        /// <summary>
        /// The column name equals the value of OrderConst.bdraft, so that constant can address this
        /// header column.
        /// </summary>
        public bool bdraft
        {
            get { return DataValue.ToBool(GetValue("bdraft")); }
            set { SetValue("bdraft", value); }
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

        public string caportenglish
        {
            get { return DataValue.ToString(GetValue("caportenglish")); }
            set { SetValue("caportenglish", value); }
        }

        public string caportname
        {
            get { return DataValue.ToString(GetValue("caportname")); }
            set { SetValue("caportname", value); }
        }

        public string cbaccount
        {
            get { return DataValue.ToString(GetValue("cbaccount")); }
            set { SetValue("cbaccount", value); }
        }

        public string cbatchshipping
        {
            get { return DataValue.ToString(GetValue("cbatchshipping")); }
            set { SetValue("cbatchshipping", value); }
        }

        public string cbcode
        {
            get { return DataValue.ToString(GetValue("cbcode")); }
            set { SetValue("cbcode", value); }
        }

        public string cbeneficiary
        {
            get { return DataValue.ToString(GetValue("cbeneficiary")); }
            set { SetValue("cbeneficiary", value); }
        }

        public string cbeneficiaryaddr
        {
            get { return DataValue.ToString(GetValue("cbeneficiaryaddr")); }
            set { SetValue("cbeneficiaryaddr", value); }
        }

        /// <summary>
        /// The four numbered ...enaddr properties are separate string columns. Nothing here
        /// combines them into one value.
        /// </summary>
        public string cbeneficiaryenaddr1
        {
            get { return DataValue.ToString(GetValue("cbeneficiaryenaddr1")); }
            set { SetValue("cbeneficiaryenaddr1", value); }
        }

        public string cbeneficiaryenaddr2
        {
            get { return DataValue.ToString(GetValue("cbeneficiaryenaddr2")); }
            set { SetValue("cbeneficiaryenaddr2", value); }
        }

        public string cbeneficiaryenaddr3
        {
            get { return DataValue.ToString(GetValue("cbeneficiaryenaddr3")); }
            set { SetValue("cbeneficiaryenaddr3", value); }
        }

        public string cbeneficiaryenaddr4
        {
            get { return DataValue.ToString(GetValue("cbeneficiaryenaddr4")); }
            set { SetValue("cbeneficiaryenaddr4", value); }
        }

        public string cbname
        {
            get { return DataValue.ToString(GetValue("cbname")); }
            set { SetValue("cbname", value); }
        }

        public string cbustype
        {
            get { return DataValue.ToString(GetValue("cbustype")); }
            set { SetValue("cbustype", value); }
        }

        public string ccancel
        {
            get { return DataValue.ToString(GetValue("ccancel")); }
            set { SetValue("ccancel", value); }
        }

        public string cchinesesummoney
        {
            get { return DataValue.ToString(GetValue("cchinesesummoney")); }
            set { SetValue("cchinesesummoney", value); }
        }

        /// <summary>
        /// Shares the name "ccloser" with OrderConst.ccloser.
        /// </summary>
        public string ccloser
        {
            get { return DataValue.ToString(GetValue("ccloser")); }
            set { SetValue("ccloser", value); }
        }

        public string cconsignmentcode
        {
            get { return DataValue.ToString(GetValue("cconsignmentcode")); }
            set { SetValue("cconsignmentcode", value); }
        }

        public string cconvert
        {
            get { return DataValue.ToString(GetValue("cconvert")); }
            set { SetValue("cconvert", value); }
        }

        public string ccreditbackensure
        {
            get { return DataValue.ToString(GetValue("ccreditbackensure")); }
            set { SetValue("ccreditbackensure", value); }
        }

        public string ccreditbank
        {
            get { return DataValue.ToString(GetValue("ccreditbank")); }
            set { SetValue("ccreditbank", value); }
        }

        public string ccreditbankaccount
        {
            get { return DataValue.ToString(GetValue("ccreditbankaccount")); }
            set { SetValue("ccreditbankaccount", value); }
        }

        public string ccreditbankaddr
        {
            get { return DataValue.ToString(GetValue("ccreditbankaddr")); }
            set { SetValue("ccreditbankaddr", value); }
        }

        public string ccreditbankenaddr1
        {
            get { return DataValue.ToString(GetValue("ccreditbankenaddr1")); }
            set { SetValue("ccreditbankenaddr1", value); }
        }

        public string ccreditbankenaddr2
        {
            get { return DataValue.ToString(GetValue("ccreditbankenaddr2")); }
            set { SetValue("ccreditbankenaddr2", value); }
        }

        public string ccreditbankenaddr3
        {
            get { return DataValue.ToString(GetValue("ccreditbankenaddr3")); }
            set { SetValue("ccreditbankenaddr3", value); }
        }

        public string ccreditbankenaddr4
        {
            get { return DataValue.ToString(GetValue("ccreditbankenaddr4")); }
            set { SetValue("ccreditbankenaddr4", value); }
        }

        /// <summary>
        /// A plain string column. No property here derives it from, or checks it against, another
        /// column.
        /// </summary>
        public string ccreditcode
        {
            get { return DataValue.ToString(GetValue("ccreditcode")); }
            set { SetValue("ccreditcode", value); }
        }

        public string ccreditman
        {
            get { return DataValue.ToString(GetValue("ccreditman")); }
            set { SetValue("ccreditman", value); }
        }

        public string ccreditmanaddr
        {
            get { return DataValue.ToString(GetValue("ccreditmanaddr")); }
            set { SetValue("ccreditmanaddr", value); }
        }

        /// <summary>
        /// The literal column names ccreditmanebaddr1 to ccreditmanebaddr4 are used as spelled in
        /// NewTable. GetValue and SetValue take the literal, so any other spelling would address a
        /// different column.
        /// </summary>
        public string ccreditmanebaddr1
        {
            get { return DataValue.ToString(GetValue("ccreditmanebaddr1")); }
            set { SetValue("ccreditmanebaddr1", value); }
        }

        public string ccreditmanebaddr2
        {
            get { return DataValue.ToString(GetValue("ccreditmanebaddr2")); }
            set { SetValue("ccreditmanebaddr2", value); }
        }

        public string ccreditmanebaddr3
        {
            get { return DataValue.ToString(GetValue("ccreditmanebaddr3")); }
            set { SetValue("ccreditmanebaddr3", value); }
        }

        public string ccreditmanebaddr4
        {
            get { return DataValue.ToString(GetValue("ccreditmanebaddr4")); }
            set { SetValue("ccreditmanebaddr4", value); }
        }

        public string ccreditvaliddesc
        {
            get { return DataValue.ToString(GetValue("ccreditvaliddesc")); }
            set { SetValue("ccreditvaliddesc", value); }
        }

        public string ccreditvalidsite
        {
            get { return DataValue.ToString(GetValue("ccreditvalidsite")); }
            set { SetValue("ccreditvalidsite", value); }
        }

        public string ccusabbname
        {
            get { return DataValue.ToString(GetValue("ccusabbname")); }
            set { SetValue("ccusabbname", value); }
        }

        public string ccuscode
        {
            get { return DataValue.ToString(GetValue("ccuscode")); }
            set { SetValue("ccuscode", value); }
        }

        public string ccusdefine1
        {
            get { return DataValue.ToString(GetValue("ccusdefine1")); }
            set { SetValue("ccusdefine1", value); }
        }

        /// <summary>
        /// Declared right after ccusdefine1 to mirror the text-ordered columns in NewTable.
        /// </summary>
        public string ccusdefine10
        {
            get { return DataValue.ToString(GetValue("ccusdefine10")); }
            set { SetValue("ccusdefine10", value); }
        }

        public string ccusdefine2
        {
            get { return DataValue.ToString(GetValue("ccusdefine2")); }
            set { SetValue("ccusdefine2", value); }
        }

        public string ccusdefine3
        {
            get { return DataValue.ToString(GetValue("ccusdefine3")); }
            set { SetValue("ccusdefine3", value); }
        }

        public string ccusdefine4
        {
            get { return DataValue.ToString(GetValue("ccusdefine4")); }
            set { SetValue("ccusdefine4", value); }
        }

        public string ccusdefine5
        {
            get { return DataValue.ToString(GetValue("ccusdefine5")); }
            set { SetValue("ccusdefine5", value); }
        }

        public string ccusdefine6
        {
            get { return DataValue.ToString(GetValue("ccusdefine6")); }
            set { SetValue("ccusdefine6", value); }
        }

        public string ccusdefine7
        {
            get { return DataValue.ToString(GetValue("ccusdefine7")); }
            set { SetValue("ccusdefine7", value); }
        }

        public string ccusdefine8
        {
            get { return DataValue.ToString(GetValue("ccusdefine8")); }
            set { SetValue("ccusdefine8", value); }
        }

        public string ccusdefine9
        {
            get { return DataValue.ToString(GetValue("ccusdefine9")); }
            set { SetValue("ccusdefine9", value); }
        }

        public string ccusenname
        {
            get { return DataValue.ToString(GetValue("ccusenname")); }
            set { SetValue("ccusenname", value); }
        }

        public string ccusname
        {
            get { return DataValue.ToString(GetValue("ccusname")); }
            set { SetValue("ccusname", value); }
        }

        /// <summary>
        /// Like the columns, the cdefine properties cover 1 to 3 and 8 to 14. None exist for 4 to
        /// 7.
        /// </summary>
        public string cdefine1
        {
            get { return DataValue.ToString(GetValue("cdefine1")); }
            set { SetValue("cdefine1", value); }
        }

        public string cdefine10
        {
            get { return DataValue.ToString(GetValue("cdefine10")); }
            set { SetValue("cdefine10", value); }
        }

        public string cdefine11
        {
            get { return DataValue.ToString(GetValue("cdefine11")); }
            set { SetValue("cdefine11", value); }
        }

        public string cdefine12
        {
            get { return DataValue.ToString(GetValue("cdefine12")); }
            set { SetValue("cdefine12", value); }
        }

        public string cdefine13
        {
            get { return DataValue.ToString(GetValue("cdefine13")); }
            set { SetValue("cdefine13", value); }
        }

        public string cdefine14
        {
            get { return DataValue.ToString(GetValue("cdefine14")); }
            set { SetValue("cdefine14", value); }
        }

        public string cdefine2
        {
            get { return DataValue.ToString(GetValue("cdefine2")); }
            set { SetValue("cdefine2", value); }
        }

        public string cdefine3
        {
            get { return DataValue.ToString(GetValue("cdefine3")); }
            set { SetValue("cdefine3", value); }
        }

        public string cdefine8
        {
            get { return DataValue.ToString(GetValue("cdefine8")); }
            set { SetValue("cdefine8", value); }
        }

        public string cdefine9
        {
            get { return DataValue.ToString(GetValue("cdefine9")); }
            set { SetValue("cdefine9", value); }
        }

        public string cdepcode
        {
            get { return DataValue.ToString(GetValue("cdepcode")); }
            set { SetValue("cdepcode", value); }
        }

        public string cdepname
        {
            get { return DataValue.ToString(GetValue("cdepname")); }
            set { SetValue("cdepname", value); }
        }

        public string cenglishsummoney
        {
            get { return DataValue.ToString(GetValue("cenglishsummoney")); }
            set { SetValue("cenglishsummoney", value); }
        }

        public string cexch_code
        {
            get { return DataValue.ToString(GetValue("cexch_code")); }
            set { SetValue("cexch_code", value); }
        }

        /// <summary>
        /// Shares the name "cexch_name" with OrderConst.cexch_name. The currency code sits in the
        /// separate string column cexch_code.
        /// </summary>
        public string cexch_name
        {
            get { return DataValue.ToString(GetValue("cexch_name")); }
            set { SetValue("cexch_name", value); }
        }

        public string cgeneralordercode
        {
            get { return DataValue.ToString(GetValue("cgeneralordercode")); }
            set { SetValue("cgeneralordercode", value); }
        }

        public string cincotermcode
        {
            get { return DataValue.ToString(GetValue("cincotermcode")); }
            set { SetValue("cincotermcode", value); }
        }

        public string cinformbank
        {
            get { return DataValue.ToString(GetValue("cinformbank")); }
            set { SetValue("cinformbank", value); }
        }

        public string cinvgeneraldesc
        {
            get { return DataValue.ToString(GetValue("cinvgeneraldesc")); }
            set { SetValue("cinvgeneraldesc", value); }
        }

        public string cmaker
        {
            get { return DataValue.ToString(GetValue("cmaker")); }
            set { SetValue("cmaker", value); }
        }

        public string cmemos
        {
            get { return DataValue.ToString(GetValue("cmemos")); }
            set { SetValue("cmemos", value); }
        }

        public string cmodifier
        {
            get { return DataValue.ToString(GetValue("cmodifier")); }
            set { SetValue("cmodifier", value); }
        }

        public string cotheritem
        {
            get { return DataValue.ToString(GetValue("cotheritem")); }
            set { SetValue("cotheritem", value); }
        }

        public string cpaybank
        {
            get { return DataValue.ToString(GetValue("cpaybank")); }
            set { SetValue("cpaybank", value); }
        }

        public string cpaybankaccount
        {
            get { return DataValue.ToString(GetValue("cpaybankaccount")); }
            set { SetValue("cpaybankaccount", value); }
        }

        public string cpayday
        {
            get { return DataValue.ToString(GetValue("cpayday")); }
            set { SetValue("cpayday", value); }
        }

        public string cpayperson
        {
            get { return DataValue.ToString(GetValue("cpayperson")); }
            set { SetValue("cpayperson", value); }
        }

        public string cpaystyle
        {
            get { return DataValue.ToString(GetValue("cpaystyle")); }
            set { SetValue("cpaystyle", value); }
        }

        public string cpersoncode
        {
            get { return DataValue.ToString(GetValue("cpersoncode")); }
            set { SetValue("cpersoncode", value); }
        }

        public string cpersonname
        {
            get { return DataValue.ToString(GetValue("cpersonname")); }
            set { SetValue("cpersonname", value); }
        }

        public string cprinter
        {
            get { return DataValue.ToString(GetValue("cprinter")); }
            set { SetValue("cprinter", value); }
        }

        public string cprocesscode
        {
            get { return DataValue.ToString(GetValue("cprocesscode")); }
            set { SetValue("cprocesscode", value); }
        }

        public string csccode
        {
            get { return DataValue.ToString(GetValue("csccode")); }
            set { SetValue("csccode", value); }
        }

        public string cscenname
        {
            get { return DataValue.ToString(GetValue("cscenname")); }
            set { SetValue("cscenname", value); }
        }

        public string cscname
        {
            get { return DataValue.ToString(GetValue("cscname")); }
            set { SetValue("cscname", value); }
        }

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

        public string csvencode
        {
            get { return DataValue.ToString(GetValue("csvencode")); }
            set { SetValue("csvencode", value); }
        }

        public string csvenname
        {
            get { return DataValue.ToString(GetValue("csvenname")); }
            set { SetValue("csvenname", value); }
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

        public string ctportenglish
        {
            get { return DataValue.ToString(GetValue("ctportenglish")); }
            set { SetValue("ctportenglish", value); }
        }

        public string ctportname
        {
            get { return DataValue.ToString(GetValue("ctportname")); }
            set { SetValue("ctportname", value); }
        }

        public string ctransport
        {
            get { return DataValue.ToString(GetValue("ctransport")); }
            set { SetValue("ctransport", value); }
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

        public string cvouchitem
        {
            get { return DataValue.ToString(GetValue("cvouchitem")); }
            set { SetValue("cvouchitem", value); }
        }

        public string cvouchtype
        {
            get { return DataValue.ToString(GetValue("cvouchtype")); }
            set { SetValue("cvouchtype", value); }
        }

        /// <summary>
        /// DateTime properties convert through DataValue.ToDateTime. What they return for a column
        /// that was never set is decided by that converter, not here.
        /// </summary>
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

        public DateTime dcreditdate
        {
            get { return DataValue.ToDateTime(GetValue("dcreditdate")); }
            set { SetValue("dcreditdate", value); }
        }

        public DateTime dcreditvaliddate
        {
            get { return DataValue.ToDateTime(GetValue("dcreditvaliddate")); }
            set { SetValue("dcreditvaliddate", value); }
        }

        public DateTime ddate
        {
            get { return DataValue.ToDateTime(GetValue("ddate")); }
            set { SetValue("ddate", value); }
        }

        public DateTime dmodifydate
        {
            get { return DataValue.ToDateTime(GetValue("dmodifydate")); }
            set { SetValue("dmodifydate", value); }
        }

        public DateTime dreccreditdate
        {
            get { return DataValue.ToDateTime(GetValue("dreccreditdate")); }
            set { SetValue("dreccreditdate", value); }
        }

        /// <summary>
        /// Text, not a DateTime, because the column is a string. Callers get and set this value as
        /// a string.
        /// </summary>
        public string dtime
        {
            get { return DataValue.ToString(GetValue("dtime")); }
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

        public decimal fcreditmoney
        {
            get { return DataValue.ToDecimal(GetValue("fcreditmoney")); }
            set { SetValue("fcreditmoney", value); }
        }

        /// <summary>
        /// Example: setting fexchrate to 6.5m calls SetValue("fexchrate", 6.5m). No property here
        /// computes fnatsummoney, fsummoney or any other amount from the rate.
        /// </summary>
        public decimal fexchrate
        {
            get { return DataValue.ToDecimal(GetValue("fexchrate")); }
            set { SetValue("fexchrate", value); }
        }

        public decimal fexsettlemoney
        {
            get { return DataValue.ToDecimal(GetValue("fexsettlemoney")); }
            set { SetValue("fexsettlemoney", value); }
        }

        /// <summary>
        /// A string property over a string column, even though it has an f-name like the decimal
        /// amounts around it.
        /// </summary>
        public string fgeneralcomremark
        {
            get { return DataValue.ToString(GetValue("fgeneralcomremark")); }
            set { SetValue("fgeneralcomremark", value); }
        }

        /// <summary>
        /// Stored on its own. Setting fsummoney or fexchrate does not change this value in any of
        /// this code.
        /// </summary>
        public decimal fnatsummoney
        {
            get { return DataValue.ToDecimal(GetValue("fnatsummoney")); }
            set { SetValue("fnatsummoney", value); }
        }

        public decimal fnegotiationmoney
        {
            get { return DataValue.ToDecimal(GetValue("fnegotiationmoney")); }
            set { SetValue("fnegotiationmoney", value); }
        }

        public decimal fsummoney
        {
            get { return DataValue.ToDecimal(GetValue("fsummoney")); }
            set { SetValue("fsummoney", value); }
        }

        /// <summary>
        /// guid is a string column. Nothing here generates or checks its content.
        /// </summary>
        public string guid
        {
            get { return DataValue.ToString(GetValue("guid")); }
            set { SetValue("guid", value); }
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

        public int icancelid
        {
            get { return DataValue.ToInt(GetValue("icancelid")); }
            set { SetValue("icancelid", value); }
        }

        public int icanchangepriceid
        {
            get { return DataValue.ToInt(GetValue("icanchangepriceid")); }
            set { SetValue("icanchangepriceid", value); }
        }

        public int iconvertid
        {
            get { return DataValue.ToInt(GetValue("iconvertid")); }
            set { SetValue("iconvertid", value); }
        }

        public int idec
        {
            get { return DataValue.ToInt(GetValue("idec")); }
            set { SetValue("idec", value); }
        }

        /// <summary>
        /// An int read through DataValue.ToInt. No values are defined for it in this code.
        /// </summary>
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

        public int ipayday
        {
            get { return DataValue.ToInt(GetValue("ipayday")); }
            set { SetValue("ipayday", value); }
        }

        public int ipaystyle
        {
            get { return DataValue.ToInt(GetValue("ipaystyle")); }
            set { SetValue("ipaystyle", value); }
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

        /// <summary>
        /// The only i-named property that is bool. It reads through DataValue.ToBool, matching its
        /// bool column.
        /// </summary>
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
        /// The header's iversion and each detail row's iversion are separate int columns. Nothing
        /// in this file keeps them in step.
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

        public int iyear
        {
            get { return DataValue.ToInt(GetValue("iyear")); }
            set { SetValue("iyear", value); }
        }

        /// <summary>
        /// The last property, matching the last column. Its name equals OrderConst.ufts.
        /// </summary>
        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class CreditDetail : EXDetailTable, System.Collections.Generic.IEnumerable<CreditDetailItem>
    {
        /// <summary>
        /// Forwards only the inner table, leaving the events flag to the base's one-argument
        /// constructor.
        /// </summary>
        public CreditDetail(object innerTable)
            : base(innerTable)
        {
        }

        /// <summary>
        /// The overload Credit.OnBuildDataTable uses, passing its _bCloseAllEvents value through.
        /// </summary>
        public CreditDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        /// <summary>
        /// Deserialization constructor that only forwards to the base, needed because constructors
        /// are not inherited.
        /// </summary>
        protected CreditDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Builds the detail schema: 14 typed columns and no rows, with autoid first and id
            // second. No PrimaryKey, constraint or relation is declared on autoid or id.
            DataTable table = new DataTable("CreditDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("addversion", typeof(int));
            table.Columns.Add("bpricecontailtax", typeof(bool));
            table.Columns.Add("ccomcriterion", typeof(string));
            table.Columns.Add("ccomrule", typeof(string));
            table.Columns.Add("cinvcode", typeof(string));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("icomcriterionid", typeof(int));
            table.Columns.Add("icomruleid", typeof(int));
            // irowno is an int column. Nothing in this file numbers the rows or keeps irowno in
            // order.
            table.Columns.Add("irowno", typeof(int));
            table.Columns.Add("iversion", typeof(int));
            // kl and kl2 are decimal columns, read through DataValue.ToDecimal.
            table.Columns.Add("kl", typeof(decimal));
            table.Columns.Add("kl2", typeof(decimal));
            return table;
        }

        /// <summary>
        /// Factory override that wraps each row view in a CreditDetailItem. The casts in the
        /// indexer, NewCreditDetailItem, Colone and the enumerator expect items of this type, and
        /// this override supplies them.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new CreditDetailItem(innerRowView);
        }

        /// <summary>
        /// Casts the ItemAt result to CreditDetailItem. The new modifier hides the inherited
        /// indexer, so code holding a base-typed reference gets the base's item type. How an
        /// out-of-range index is handled is up to ItemAt.
        /// </summary>
        public new CreditDetailItem this[int index]
        {
            get { return (CreditDetailItem)ItemAt(index); }
        }

        /// <summary>
        /// Only casts what CreateItem returns. Whether the new row is already attached to the table
        /// is decided there.
        /// </summary>
        public CreditDetailItem NewCreditDetailItem()
        {
            return (CreditDetailItem)CreateItem();
        }

        /// <summary>
        /// Forwards to AddItem with no checks of its own, so a null or repeated item gets whatever
        /// AddItem does with it.
        /// </summary>
        public void AddCreditDetailItem(CreditDetailItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// Forwards the index to DeleteItem with no bounds check here.
        /// </summary>
        public void DeleteCreditDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// Copies through CopyItem and casts the result to the typed item. Unlike Credit.Colone,
        /// this overload takes the single item to copy.
        /// </summary>
        public CreditDetailItem Colone(CreditDetailItem item)
        {
            return (CreditDetailItem)CopyItem(item);
        }

        /// <summary>
        /// An iterator over PrimaryView that runs lazily, producing one element per MoveNext. The
        /// foreach's typed variable casts each element and throws InvalidCastException at the first
        /// one that is not a CreditDetailItem. The new modifier hides any inherited GetEnumerator,
        /// so foreach over a CreditDetail-typed variable yields CreditDetailItem.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<CreditDetailItem> GetEnumerator()
        {
            foreach (CreditDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Explicit implementation of IEnumerable&lt;CreditDetailItem&gt; that forwards to the
        /// public iterator. LINQ and other generic consumers therefore see the same sequence as
        /// foreach.
        /// </summary>
        System.Collections.Generic.IEnumerator<CreditDetailItem> System.Collections.Generic.IEnumerable<CreditDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class CreditDetailItem : EXDataItem
    {
        /// <summary>
        /// Wraps one row view. The typed properties below read and write that view's columns by
        /// name.
        /// </summary>
        public CreditDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>
        /// autoid is an int read through DataValue.ToInt. No code in this file assigns or
        /// increments it.
        /// </summary>
        public int autoid
        {
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        /// <summary>
        /// This row's id column. Nothing here copies it from CreditHeader.id or checks it against
        /// the header.
        /// </summary>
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

        /// <summary>
        /// The detail table's only bool property, read through DataValue.ToBool.
        /// </summary>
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

        public string cinvcode
        {
            get { return DataValue.ToString(GetValue("cinvcode")); }
            set { SetValue("cinvcode", value); }
        }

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

        /// <summary>
        /// Same column name as OrderConst.irowno. The value is whatever SetValue was given; nothing
        /// here derives it.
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
        /// Example: setting kl to 0.05m calls SetValue("kl", 0.05m), and reading it returns
        /// DataValue.ToDecimal of the stored value. kl and kl2 are independent columns.
        /// </summary>
        public decimal kl
        {
            get { return DataValue.ToDecimal(GetValue("kl")); }
            set { SetValue("kl", value); }
        }

        /// <summary>
        /// The last detail property, matching the last column added in CreditDetail.NewTable.
        /// </summary>
        public decimal kl2
        {
            get { return DataValue.ToDecimal(GetValue("kl2")); }
            set { SetValue("kl2", value); }
        }
    }
}
