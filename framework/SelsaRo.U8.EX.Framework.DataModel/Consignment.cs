/*
 * Models a consignment as a DataSet of four tables: a header, its detail lines, FaceMark and
 * SideMark. The parameterless constructor assembles the schema from each table class's static
 * NewTable. The OnBuildDataTable override maps those four table names to their typed wrappers,
 * which the four properties fetch back by name. ConsignmentHeader exposes its columns as typed
 * properties. ConsignmentDetail hands out its lines as ConsignmentDetailItem objects through an
 * indexer, create, add, delete and copy methods and a typed enumerator, all of which cast what the
 * base returns and rely on the NewItem override producing that type. The table and column names
 * tie these pieces together and have to stay identical in the schema builders and the accessors.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A consignment (goods shipped out): ConsignmentHeader, ConsignmentDetail, FaceMark, SideMark.</summary>
    [Serializable]
    public partial class Consignment : UFDataSet
    {
        /// <summary>An empty Consignment: its tables with their columns and no rows.</summary>
        public Consignment()
            : base(NewDataSet())
        {
        }

        /// <summary>A Consignment over a DataSet whose tables carry the names of its tables.</summary>
        public Consignment(object innerDataSet)
            : base(innerDataSet)
        {
        }

        /// <summary>
        /// Deserialization constructor. Unlike the parameterless one it does not call NewDataSet,
        /// so the schema comes only from what the base reads out of info and context.
        /// </summary>
        protected Consignment(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Fetches the header wrapper by the name that the switch in OnBuildDataTable recognises.
        /// The direct cast throws InvalidCastException if a table under that name is some other
        /// type, rather than returning null.
        /// </summary>
        public ConsignmentHeader consignmentHeader
        {
            get { return (ConsignmentHeader)Tables["ConsignmentHeader"]; }
            set { DataValue.SetTable(this, "ConsignmentHeader", value); }
        }

        /// <summary>
        /// Detail lines live in their own table. NewDataSet adds no DataRelation between
        /// ConsignmentDetail and ConsignmentHeader, so the id column both tables carry links them
        /// only through code that compares the values.
        /// </summary>
        public ConsignmentDetail consignmentDetail
        {
            get { return (ConsignmentDetail)Tables["ConsignmentDetail"]; }
            set { DataValue.SetTable(this, "ConsignmentDetail", value); }
        }

        /// <summary>
        /// The property shares its name with its type. In the static NewDataSet,
        /// FaceMark.NewTable() still binds to the type's static method, because C# allows both
        /// meanings of a simple name that is a property whose type has that same name. The string
        /// "FaceMark" here and in the switch must equal the name FaceMark.NewTable gives its table.
        /// </summary>
        public FaceMark FaceMark
        {
            get { return (FaceMark)Tables["FaceMark"]; }
            set { DataValue.SetTable(this, "FaceMark", value); }
        }

        /// <summary>
        /// Same shape as FaceMark: named after its type and cast directly. The string "SideMark"
        /// here and in the switch must equal the name that SideMark.NewTable gives its table.
        /// </summary>
        public SideMark SideMark
        {
            get { return (SideMark)Tables["SideMark"]; }
            set { DataValue.SetTable(this, "SideMark", value); }
        }

        /// <summary>A copy of the Consignment whose rows are all new (Added).</summary>
        public new Consignment Colone()
        {
            // Hides the base Colone with a typed result. Because it is new rather than override,
            // code holding the set as a UFDataSet reaches the base method and gets no Consignment.
            // The copied DataSet goes through the same one-argument constructor as any adopted
            // inner DataSet.
            return new Consignment(ColoneDataSet());
        }

        protected override UFDataTable OnBuildDataTable(string tableName, object table)
        {
            // Four names map to four wrappers, each given the set's _bCloseAllEvents value. A name
            // that matches none of them, or that differs only in letter case, goes to the base
            // builder and so comes back without the typed class the properties above cast to.
            switch (tableName)
            {
                case "ConsignmentHeader":
                    return new ConsignmentHeader(table, _bCloseAllEvents);
                case "ConsignmentDetail":
                    return new ConsignmentDetail(table, _bCloseAllEvents);
                case "FaceMark":
                    return new FaceMark(table, _bCloseAllEvents);
                case "SideMark":
                    return new SideMark(table, _bCloseAllEvents);
            }
            return base.OnBuildDataTable(tableName, table);
        }

        /// <summary>
        /// Static because the parameterless constructor calls it in its base(...) argument, before
        /// the instance exists. Tables are added in the order header, detail, FaceMark, SideMark.
        /// In a freshly built inner DataSet, index 0 of Tables is therefore the header and index 3
        /// the SideMark table.
        /// </summary>
        private static DataSet NewDataSet()
        {
            DataSet data = new DataSet("Consignment");
            data.Tables.Add(ConsignmentHeader.NewTable());
            data.Tables.Add(ConsignmentDetail.NewTable());
            data.Tables.Add(FaceMark.NewTable());
            data.Tables.Add(SideMark.NewTable());
            return data;
        }
    }

    [Serializable]
    public partial class ConsignmentHeader : EXSingleRowTable
    {
        /// <summary>
        /// The one-argument form passes no close-all-events value, leaving that choice to
        /// EXSingleRowTable. The set's OnBuildDataTable uses the two-argument form instead, so
        /// header tables built there follow the set's _bCloseAllEvents.
        /// </summary>
        public ConsignmentHeader(object innerTable)
            : base(innerTable)
        {
        }

        public ConsignmentHeader(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        /// <summary>
        /// Deserialization constructor forwarding both arguments unchanged. Nothing here rebuilds
        /// the column list, so the columns come from the serialized data and not from NewTable.
        /// </summary>
        protected ConsignmentHeader(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Builds the 169-column header schema, from id at ordinal 0 to ufts at ordinal 168.
            // There are 130 string, 15 int, 13 decimal, 8 DateTime and 3 bool columns. The
            // property types below follow these column types one for one, so changing a column's
            // type here also means changing its property's type and its DataValue converter.
            DataTable table = new DataTable("ConsignmentHeader");
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bcal", typeof(bool));
            table.Columns.Add("bcanchangeprice", typeof(string));
            table.Columns.Add("bdraft", typeof(bool));
            table.Columns.Add("caportcode", typeof(string));
            table.Columns.Add("caportenglish", typeof(string));
            table.Columns.Add("caportname", typeof(string));
            table.Columns.Add("capprovalno", typeof(string));
            table.Columns.Add("cbatchshipping", typeof(string));
            table.Columns.Add("cblno", typeof(string));
            table.Columns.Add("cboxdesc", typeof(string));
            table.Columns.Add("cbustype", typeof(string));
            table.Columns.Add("ccancelno", typeof(string));
            table.Columns.Add("ccbvencode", typeof(string));
            table.Columns.Add("ccbvenname", typeof(string));
            table.Columns.Add("cchinesesummoney", typeof(string));
            table.Columns.Add("ccloser", typeof(string));
            table.Columns.Add("ccode", typeof(string));
            table.Columns.Add("ccontainer", typeof(string));
            table.Columns.Add("ccontainersize", typeof(string));
            table.Columns.Add("ccusabbname", typeof(string));
            table.Columns.Add("ccusaddress", typeof(string));
            table.Columns.Add("ccuscode", typeof(string));
            // Columns are listed in text order, not numeric order. ccusdefine1 is ordinal 23,
            // ccusdefine10 to ccusdefine16 follow at 24 to 30, and ccusdefine2 only comes at 31.
            // Anything that reads columns by position must use these ordinals, not the numeric
            // suffix.
            table.Columns.Add("ccusdefine1", typeof(string));
            table.Columns.Add("ccusdefine10", typeof(string));
            table.Columns.Add("ccusdefine11", typeof(string));
            table.Columns.Add("ccusdefine12", typeof(string));
            table.Columns.Add("ccusdefine13", typeof(string));
            table.Columns.Add("ccusdefine14", typeof(string));
            table.Columns.Add("ccusdefine15", typeof(string));
            table.Columns.Add("ccusdefine16", typeof(string));
            table.Columns.Add("ccusdefine2", typeof(string));
            table.Columns.Add("ccusdefine3", typeof(string));
            table.Columns.Add("ccusdefine4", typeof(string));
            table.Columns.Add("ccusdefine5", typeof(string));
            table.Columns.Add("ccusdefine6", typeof(string));
            table.Columns.Add("ccusdefine7", typeof(string));
            table.Columns.Add("ccusdefine8", typeof(string));
            table.Columns.Add("ccusdefine9", typeof(string));
            table.Columns.Add("ccusenaddr1", typeof(string));
            table.Columns.Add("ccusenaddr2", typeof(string));
            table.Columns.Add("ccusenaddr3", typeof(string));
            table.Columns.Add("ccusenaddr4", typeof(string));
            table.Columns.Add("ccusenname", typeof(string));
            table.Columns.Add("ccusname", typeof(string));
            table.Columns.Add("ccusoaddress", typeof(string));
            table.Columns.Add("ccusordercode", typeof(string));
            table.Columns.Add("ccusperson", typeof(string));
            // The same text ordering applies here. cdefine1 is ordinal 48, cdefine10 to cdefine16
            // are 49 to 55, cdefine2 is 56 and cdefine9 is 63.
            table.Columns.Add("cdefine1", typeof(string));
            table.Columns.Add("cdefine10", typeof(string));
            table.Columns.Add("cdefine11", typeof(string));
            table.Columns.Add("cdefine12", typeof(string));
            table.Columns.Add("cdefine13", typeof(string));
            table.Columns.Add("cdefine14", typeof(string));
            table.Columns.Add("cdefine15", typeof(string));
            table.Columns.Add("cdefine16", typeof(string));
            table.Columns.Add("cdefine2", typeof(string));
            table.Columns.Add("cdefine3", typeof(string));
            table.Columns.Add("cdefine4", typeof(string));
            table.Columns.Add("cdefine5", typeof(string));
            table.Columns.Add("cdefine6", typeof(string));
            table.Columns.Add("cdefine7", typeof(string));
            table.Columns.Add("cdefine8", typeof(string));
            table.Columns.Add("cdefine9", typeof(string));
            table.Columns.Add("cdepcode", typeof(string));
            table.Columns.Add("cdepname", typeof(string));
            table.Columns.Add("cengaddress1", typeof(string));
            table.Columns.Add("cengaddress2", typeof(string));
            table.Columns.Add("cengaddress3", typeof(string));
            table.Columns.Add("cengaddress4", typeof(string));
            table.Columns.Add("cenglishsummoney", typeof(string));
            table.Columns.Add("cexch_code", typeof(string));
            table.Columns.Add("cexch_name", typeof(string));
            table.Columns.Add("cfreightvencode", typeof(string));
            table.Columns.Add("cfreightvenname", typeof(string));
            table.Columns.Add("cgeneralordercode", typeof(string));
            table.Columns.Add("cincotermcode", typeof(string));
            table.Columns.Add("cincotermremark", typeof(string));
            table.Columns.Add("cinvgeneraldesc", typeof(string));
            table.Columns.Add("cinvoicecode", typeof(string));
            table.Columns.Add("cmaker", typeof(string));
            table.Columns.Add("cmemos", typeof(string));
            table.Columns.Add("cmodifier", typeof(string));
            table.Columns.Add("cordercusabbname", typeof(string));
            table.Columns.Add("cordercuscode", typeof(string));
            table.Columns.Add("cordercusenname", typeof(string));
            table.Columns.Add("cordercusname", typeof(string));
            table.Columns.Add("cpaycode", typeof(string));
            table.Columns.Add("cpayname", typeof(string));
            table.Columns.Add("cpersoncode", typeof(string));
            table.Columns.Add("cpersonname", typeof(string));
            table.Columns.Add("cprocesscode", typeof(string));
            table.Columns.Add("cprocessname", typeof(string));
            table.Columns.Add("cprocessordercode", typeof(string));
            table.Columns.Add("creceiveaddress", typeof(string));
            table.Columns.Add("creceivecompany", typeof(string));
            table.Columns.Add("creceiveperson", typeof(string));
            table.Columns.Add("csccode", typeof(string));
            table.Columns.Add("cscenname", typeof(string));
            table.Columns.Add("cscname", typeof(string));
            table.Columns.Add("cshipno", typeof(string));
            table.Columns.Add("cshippersoncode", typeof(string));
            table.Columns.Add("cshippersonname", typeof(string));
            table.Columns.Add("cshipvencode", typeof(string));
            table.Columns.Add("cshipvenname", typeof(string));
            table.Columns.Add("csono", typeof(string));
            table.Columns.Add("csportcode", typeof(string));
            table.Columns.Add("csportenglish", typeof(string));
            table.Columns.Add("csportname", typeof(string));
            table.Columns.Add("csscode", typeof(string));
            table.Columns.Add("cssname", typeof(string));
            table.Columns.Add("cstatexch_code", typeof(string));
            table.Columns.Add("cstatexch_name", typeof(string));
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
            table.Columns.Add("cunitenglish", typeof(string));
            table.Columns.Add("cunitname", typeof(string));
            table.Columns.Add("cunittel", typeof(string));
            table.Columns.Add("cverifier", typeof(string));
            table.Columns.Add("cverifystate", typeof(string));
            table.Columns.Add("cvouchtype", typeof(string));
            // The eight date columns sit together at ordinals 129 to 136, from darrivedate to
            // dverifierdate, all typed DateTime.
            table.Columns.Add("darrivedate", typeof(DateTime));
            table.Columns.Add("dconsignmentdate", typeof(DateTime));
            table.Columns.Add("ddate", typeof(DateTime));
            table.Columns.Add("dendbrokerdate", typeof(DateTime));
            table.Columns.Add("dlastedshippingdate", typeof(DateTime));
            table.Columns.Add("dmodifydate", typeof(DateTime));
            table.Columns.Add("dtime", typeof(DateTime));
            table.Columns.Add("dverifierdate", typeof(DateTime));
            // The f-prefixed block runs from fcontainerqty to fsummoney and is decimal throughout,
            // except fgeneralcomremark, which is string.
            table.Columns.Add("fcontainerqty", typeof(decimal));
            table.Columns.Add("fexchrate", typeof(decimal));
            table.Columns.Add("ffobsummoney", typeof(decimal));
            table.Columns.Add("fgeneralcommoney", typeof(decimal));
            table.Columns.Add("fgeneralcomrate", typeof(decimal));
            table.Columns.Add("fgeneralcomremark", typeof(string));
            table.Columns.Add("fgeneraloverflowitem", typeof(decimal));
            table.Columns.Add("fgeneraloverflowrange", typeof(decimal));
            table.Columns.Add("fgeneraltaxrate", typeof(decimal));
            table.Columns.Add("fnatfobsummoney", typeof(decimal));
            table.Columns.Add("fnatgeneralcommoney", typeof(decimal));
            table.Columns.Add("fnatsummoney", typeof(decimal));
            table.Columns.Add("fstatsummoney", typeof(decimal));
            table.Columns.Add("fsummoney", typeof(decimal));
            table.Columns.Add("guid", typeof(string));
            table.Columns.Add("iaportid", typeof(int));
            table.Columns.Add("ibatchshippingid", typeof(int));
            table.Columns.Add("ibustypeid", typeof(int));
            table.Columns.Add("icanchangepriceid", typeof(int));
            table.Columns.Add("idec", typeof(int));
            table.Columns.Add("iexecutetimes", typeof(int));
            table.Columns.Add("iincotermid", typeof(int));
            table.Columns.Add("iprearriveday", typeof(int));
            table.Columns.Add("isportid", typeof(int));
            // iswfcontrolled is typed bool although it sits among the int columns. Its property
            // uses ToBool accordingly.
            table.Columns.Add("iswfcontrolled", typeof(bool));
            table.Columns.Add("itmid", typeof(int));
            table.Columns.Add("itportid", typeof(int));
            table.Columns.Add("itransportid", typeof(int));
            table.Columns.Add("iverifystate", typeof(int));
            table.Columns.Add("iyear", typeof(int));
            table.Columns.Add("processguid", typeof(string));
            table.Columns.Add("ufts", typeof(string));
            return table;
        }

        /// <summary>
        /// First header column, at ordinal 0. The detail table also has an int id column, at
        /// ordinal 1. This DataSet declares no relation between the two, and nothing here copies
        /// one onto the other.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        /// <summary>
        /// Read through ToBool because the column is bool. Of the three b-prefixed columns, bcal
        /// and bdraft are bool and bcanchangeprice, between them, is string.
        /// </summary>
        public bool bcal
        {
            get { return DataValue.ToBool(GetValue("bcal")); }
            set { SetValue("bcal", value); }
        }

        /// <summary>
        /// Column and property are both string, so anything written here is stored as text. The
        /// related int value is a separate column, icanchangepriceid, and no property in this class
        /// writes both.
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

        /// <summary>
        /// caportcode, caportenglish and caportname are three independent string columns alongside
        /// the int iaportid. The csport and ctport groups follow the same shape with isportid and
        /// itportid. Nothing in this class fills one member of a group from another.
        /// </summary>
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

        public string capprovalno
        {
            get { return DataValue.ToString(GetValue("capprovalno")); }
            set { SetValue("capprovalno", value); }
        }

        /// <summary>
        /// cbatchshipping is text and ibatchshippingid an int column further down. The two are
        /// stored separately, so code that changes one decides for itself whether to change the
        /// other.
        /// </summary>
        public string cbatchshipping
        {
            get { return DataValue.ToString(GetValue("cbatchshipping")); }
            set { SetValue("cbatchshipping", value); }
        }

        public string cblno
        {
            get { return DataValue.ToString(GetValue("cblno")); }
            set { SetValue("cblno", value); }
        }

        public string cboxdesc
        {
            get { return DataValue.ToString(GetValue("cboxdesc")); }
            set { SetValue("cboxdesc", value); }
        }

        /// <summary>
        /// The header's int companion to cbustype is ibustypeid, whereas ArcTradeModeHeader names
        /// its int column ibustype. Keys are per-table strings, so code moving values between the
        /// two tables must map that name by hand.
        /// </summary>
        public string cbustype
        {
            get { return DataValue.ToString(GetValue("cbustype")); }
            set { SetValue("cbustype", value); }
        }

        public string ccancelno
        {
            get { return DataValue.ToString(GetValue("ccancelno")); }
            set { SetValue("ccancelno", value); }
        }

        public string ccbvencode
        {
            get { return DataValue.ToString(GetValue("ccbvencode")); }
            set { SetValue("ccbvencode", value); }
        }

        public string ccbvenname
        {
            get { return DataValue.ToString(GetValue("ccbvenname")); }
            set { SetValue("ccbvenname", value); }
        }

        /// <summary>
        /// Held as text, while the amount itself lives in the decimal fsummoney. The two are
        /// separate columns, and nothing in this class writes one when the other is set.
        /// </summary>
        public string cchinesesummoney
        {
            get { return DataValue.ToString(GetValue("cchinesesummoney")); }
            set { SetValue("cchinesesummoney", value); }
        }

        public string ccloser
        {
            get { return DataValue.ToString(GetValue("ccloser")); }
            set { SetValue("ccloser", value); }
        }

        public string ccode
        {
            get { return DataValue.ToString(GetValue("ccode")); }
            set { SetValue("ccode", value); }
        }

        public string ccontainer
        {
            get { return DataValue.ToString(GetValue("ccontainer")); }
            set { SetValue("ccontainer", value); }
        }

        public string ccontainersize
        {
            get { return DataValue.ToString(GetValue("ccontainersize")); }
            set { SetValue("ccontainersize", value); }
        }

        public string ccusabbname
        {
            get { return DataValue.ToString(GetValue("ccusabbname")); }
            set { SetValue("ccusabbname", value); }
        }

        public string ccusaddress
        {
            get { return DataValue.ToString(GetValue("ccusaddress")); }
            set { SetValue("ccusaddress", value); }
        }

        /// <summary>
        /// ccuscode, ccusname, ccusabbname and ccusenname are four separate string columns. The
        /// cordercus columns further down hold a second, independent set with the same suffixes,
        /// and neither set is copied to the other here.
        /// </summary>
        public string ccuscode
        {
            get { return DataValue.ToString(GetValue("ccuscode")); }
            set { SetValue("ccuscode", value); }
        }

        /// <summary>
        /// One of sixteen ccusdefine string properties. Each reads and writes the column of exactly
        /// its own name, so ccusdefine1 never touches ccusdefine10 despite the shared prefix.
        /// </summary>
        public string ccusdefine1
        {
            get { return DataValue.ToString(GetValue("ccusdefine1")); }
            set { SetValue("ccusdefine1", value); }
        }

        public string ccusdefine10
        {
            get { return DataValue.ToString(GetValue("ccusdefine10")); }
            set { SetValue("ccusdefine10", value); }
        }

        public string ccusdefine11
        {
            get { return DataValue.ToString(GetValue("ccusdefine11")); }
            set { SetValue("ccusdefine11", value); }
        }

        public string ccusdefine12
        {
            get { return DataValue.ToString(GetValue("ccusdefine12")); }
            set { SetValue("ccusdefine12", value); }
        }

        public string ccusdefine13
        {
            get { return DataValue.ToString(GetValue("ccusdefine13")); }
            set { SetValue("ccusdefine13", value); }
        }

        public string ccusdefine14
        {
            get { return DataValue.ToString(GetValue("ccusdefine14")); }
            set { SetValue("ccusdefine14", value); }
        }

        public string ccusdefine15
        {
            get { return DataValue.ToString(GetValue("ccusdefine15")); }
            set { SetValue("ccusdefine15", value); }
        }

        public string ccusdefine16
        {
            get { return DataValue.ToString(GetValue("ccusdefine16")); }
            set { SetValue("ccusdefine16", value); }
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

        /// <summary>
        /// ccusenaddr1 to ccusenaddr4 are four string columns with numbered keys. cengaddress1 to
        /// cengaddress4 below are another group of four with keys of their own, and the two groups
        /// are not linked in this class.
        /// </summary>
        public string ccusenaddr1
        {
            get { return DataValue.ToString(GetValue("ccusenaddr1")); }
            set { SetValue("ccusenaddr1", value); }
        }

        public string ccusenaddr2
        {
            get { return DataValue.ToString(GetValue("ccusenaddr2")); }
            set { SetValue("ccusenaddr2", value); }
        }

        public string ccusenaddr3
        {
            get { return DataValue.ToString(GetValue("ccusenaddr3")); }
            set { SetValue("ccusenaddr3", value); }
        }

        public string ccusenaddr4
        {
            get { return DataValue.ToString(GetValue("ccusenaddr4")); }
            set { SetValue("ccusenaddr4", value); }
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

        public string ccusoaddress
        {
            get { return DataValue.ToString(GetValue("ccusoaddress")); }
            set { SetValue("ccusoaddress", value); }
        }

        public string ccusordercode
        {
            get { return DataValue.ToString(GetValue("ccusordercode")); }
            set { SetValue("ccusordercode", value); }
        }

        public string ccusperson
        {
            get { return DataValue.ToString(GetValue("ccusperson")); }
            set { SetValue("ccusperson", value); }
        }

        /// <summary>
        /// The header's cdefine keys run 1 to 16 and the detail's run 22 to 37, so no cdefine name
        /// occurs in both tables. A value meant for a line therefore cannot be set through this
        /// header by the same key.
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

        public string cdefine15
        {
            get { return DataValue.ToString(GetValue("cdefine15")); }
            set { SetValue("cdefine15", value); }
        }

        public string cdefine16
        {
            get { return DataValue.ToString(GetValue("cdefine16")); }
            set { SetValue("cdefine16", value); }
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

        public string cdefine4
        {
            get { return DataValue.ToString(GetValue("cdefine4")); }
            set { SetValue("cdefine4", value); }
        }

        public string cdefine5
        {
            get { return DataValue.ToString(GetValue("cdefine5")); }
            set { SetValue("cdefine5", value); }
        }

        public string cdefine6
        {
            get { return DataValue.ToString(GetValue("cdefine6")); }
            set { SetValue("cdefine6", value); }
        }

        public string cdefine7
        {
            get { return DataValue.ToString(GetValue("cdefine7")); }
            set { SetValue("cdefine7", value); }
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
        /// Like cchinesesummoney, a text column kept apart from the decimals fsummoney and
        /// fnatsummoney. This class has no code that formats either decimal into it.
        /// </summary>
        public string cenglishsummoney
        {
            get { return DataValue.ToString(GetValue("cenglishsummoney")); }
            set { SetValue("cenglishsummoney", value); }
        }

        /// <summary>
        /// cexch_code/cexch_name and cstatexch_code/cstatexch_name are two independent pairs of
        /// strings. The decimal fexchrate is stored on its own, and no property here looks one up
        /// from another.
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

        public string cfreightvencode
        {
            get { return DataValue.ToString(GetValue("cfreightvencode")); }
            set { SetValue("cfreightvencode", value); }
        }

        public string cfreightvenname
        {
            get { return DataValue.ToString(GetValue("cfreightvenname")); }
            set { SetValue("cfreightvenname", value); }
        }

        public string cgeneralordercode
        {
            get { return DataValue.ToString(GetValue("cgeneralordercode")); }
            set { SetValue("cgeneralordercode", value); }
        }

        /// <summary>
        /// cincotermcode and cincotermremark are strings, with the int iincotermid stored
        /// separately further down. No property here looks the id up from the code or the reverse.
        /// </summary>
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

        public string cinvgeneraldesc
        {
            get { return DataValue.ToString(GetValue("cinvgeneraldesc")); }
            set { SetValue("cinvgeneraldesc", value); }
        }

        public string cinvoicecode
        {
            get { return DataValue.ToString(GetValue("cinvoicecode")); }
            set { SetValue("cinvoicecode", value); }
        }

        /// <summary>
        /// cmaker, cmodifier, cverifier and ccloser are plain strings. The dates dmodifydate and
        /// dverifierdate are separate DateTime columns, and setting a name here does not stamp any
        /// date.
        /// </summary>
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

        /// <summary>
        /// A second customer group alongside the ccus columns: cordercuscode, cordercusname,
        /// cordercusabbname and cordercusenname. Each has its own key and is set on its own.
        /// </summary>
        public string cordercusabbname
        {
            get { return DataValue.ToString(GetValue("cordercusabbname")); }
            set { SetValue("cordercusabbname", value); }
        }

        public string cordercuscode
        {
            get { return DataValue.ToString(GetValue("cordercuscode")); }
            set { SetValue("cordercuscode", value); }
        }

        public string cordercusenname
        {
            get { return DataValue.ToString(GetValue("cordercusenname")); }
            set { SetValue("cordercusenname", value); }
        }

        public string cordercusname
        {
            get { return DataValue.ToString(GetValue("cordercusname")); }
            set { SetValue("cordercusname", value); }
        }

        public string cpaycode
        {
            get { return DataValue.ToString(GetValue("cpaycode")); }
            set { SetValue("cpaycode", value); }
        }

        public string cpayname
        {
            get { return DataValue.ToString(GetValue("cpayname")); }
            set { SetValue("cpayname", value); }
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

        /// <summary>
        /// cprocesscode, cprocessname and cprocessordercode are strings. processguid, further down,
        /// is a separate string column and is not filled from these.
        /// </summary>
        public string cprocesscode
        {
            get { return DataValue.ToString(GetValue("cprocesscode")); }
            set { SetValue("cprocesscode", value); }
        }

        public string cprocessname
        {
            get { return DataValue.ToString(GetValue("cprocessname")); }
            set { SetValue("cprocessname", value); }
        }

        public string cprocessordercode
        {
            get { return DataValue.ToString(GetValue("cprocessordercode")); }
            set { SetValue("cprocessordercode", value); }
        }

        public string creceiveaddress
        {
            get { return DataValue.ToString(GetValue("creceiveaddress")); }
            set { SetValue("creceiveaddress", value); }
        }

        public string creceivecompany
        {
            get { return DataValue.ToString(GetValue("creceivecompany")); }
            set { SetValue("creceivecompany", value); }
        }

        public string creceiveperson
        {
            get { return DataValue.ToString(GetValue("creceiveperson")); }
            set { SetValue("creceiveperson", value); }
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

        public string cshipno
        {
            get { return DataValue.ToString(GetValue("cshipno")); }
            set { SetValue("cshipno", value); }
        }

        public string cshippersoncode
        {
            get { return DataValue.ToString(GetValue("cshippersoncode")); }
            set { SetValue("cshippersoncode", value); }
        }

        public string cshippersonname
        {
            get { return DataValue.ToString(GetValue("cshippersonname")); }
            set { SetValue("cshippersonname", value); }
        }

        public string cshipvencode
        {
            get { return DataValue.ToString(GetValue("cshipvencode")); }
            set { SetValue("cshipvencode", value); }
        }

        public string cshipvenname
        {
            get { return DataValue.ToString(GetValue("cshipvenname")); }
            set { SetValue("cshipvenname", value); }
        }

        public string csono
        {
            get { return DataValue.ToString(GetValue("csono")); }
            set { SetValue("csono", value); }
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

        public string csscode
        {
            get { return DataValue.ToString(GetValue("csscode")); }
            set { SetValue("csscode", value); }
        }

        public string cssname
        {
            get { return DataValue.ToString(GetValue("cssname")); }
            set { SetValue("cssname", value); }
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

        /// <summary>
        /// cstcode and cstname carry the same column names as in ArcTradeModeHeader, as do ctmcode,
        /// ctmname and itmid below. Values can be matched between the two tables by name for these
        /// five keys.
        /// </summary>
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

        /// <summary>
        /// ctransport is text and itransportid is an int column further down. Both are stored
        /// exactly as given, with no lookup between them.
        /// </summary>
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

        /// <summary>
        /// The string cverifystate and the int iverifystate are two different columns. This class
        /// never derives one from the other, so code that changes one decides separately about the
        /// other.
        /// </summary>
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
        /// The property type is DateTime, not DateTime?, so a caller cannot tell from the return
        /// type alone whether the column held a value. The same applies to every date property in
        /// this header.
        /// </summary>
        public DateTime darrivedate
        {
            get { return DataValue.ToDateTime(GetValue("darrivedate")); }
            set { SetValue("darrivedate", value); }
        }

        public DateTime dconsignmentdate
        {
            get { return DataValue.ToDateTime(GetValue("dconsignmentdate")); }
            set { SetValue("dconsignmentdate", value); }
        }

        /// <summary>
        /// ddate is a DateTime and iyear is a separate int column. Nothing here updates iyear when
        /// ddate changes: setting ddate to a day in another year leaves iyear's value untouched by
        /// this class.
        /// </summary>
        public DateTime ddate
        {
            get { return DataValue.ToDateTime(GetValue("ddate")); }
            set { SetValue("ddate", value); }
        }

        public DateTime dendbrokerdate
        {
            get { return DataValue.ToDateTime(GetValue("dendbrokerdate")); }
            set { SetValue("dendbrokerdate", value); }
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

        /// <summary>
        /// dtime is its own DateTime column, distinct from ddate. Both carry full DateTime values,
        /// and neither property strips the time or date part.
        /// </summary>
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

        /// <summary>
        /// The count is a decimal, while ccontainer and ccontainersize are text. Fractional counts
        /// such as 1.5 are therefore storable here.
        /// </summary>
        public decimal fcontainerqty
        {
            get { return DataValue.ToDecimal(GetValue("fcontainerqty")); }
            set { SetValue("fcontainerqty", value); }
        }

        /// <summary>
        /// Being decimal, a rate such as 0.1 or 6.5 is held exactly in base ten, without the
        /// rounding a double would add. fexchrate is not applied to any amount in this class.
        /// </summary>
        public decimal fexchrate
        {
            get { return DataValue.ToDecimal(GetValue("fexchrate")); }
            set { SetValue("fexchrate", value); }
        }

        public decimal ffobsummoney
        {
            get { return DataValue.ToDecimal(GetValue("ffobsummoney")); }
            set { SetValue("ffobsummoney", value); }
        }

        public decimal fgeneralcommoney
        {
            get { return DataValue.ToDecimal(GetValue("fgeneralcommoney")); }
            set { SetValue("fgeneralcommoney", value); }
        }

        public decimal fgeneralcomrate
        {
            get { return DataValue.ToDecimal(GetValue("fgeneralcomrate")); }
            set { SetValue("fgeneralcomrate", value); }
        }

        /// <summary>
        /// Typed string in the column list, unlike its decimal f-prefixed neighbours, so the getter
        /// goes through ToString. Assigning a decimal to it does not compile.
        /// </summary>
        public string fgeneralcomremark
        {
            get { return DataValue.ToString(GetValue("fgeneralcomremark")); }
            set { SetValue("fgeneralcomremark", value); }
        }

        /// <summary>
        /// fgeneraloverflowitem and fgeneraloverflowrange are two header decimals. The lines have
        /// their own foverflowrange, and nothing here copies the header value down to them.
        /// </summary>
        public decimal fgeneraloverflowitem
        {
            get { return DataValue.ToDecimal(GetValue("fgeneraloverflowitem")); }
            set { SetValue("fgeneraloverflowitem", value); }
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

        public decimal fnatfobsummoney
        {
            get { return DataValue.ToDecimal(GetValue("fnatfobsummoney")); }
            set { SetValue("fnatfobsummoney", value); }
        }

        public decimal fnatgeneralcommoney
        {
            get { return DataValue.ToDecimal(GetValue("fnatgeneralcommoney")); }
            set { SetValue("fnatgeneralcommoney", value); }
        }

        public decimal fnatsummoney
        {
            get { return DataValue.ToDecimal(GetValue("fnatsummoney")); }
            set { SetValue("fnatsummoney", value); }
        }

        public decimal fstatsummoney
        {
            get { return DataValue.ToDecimal(GetValue("fstatsummoney")); }
            set { SetValue("fstatsummoney", value); }
        }

        /// <summary>
        /// fsummoney, fnatsummoney, fstatsummoney, ffobsummoney and fnatfobsummoney are five
        /// independent decimal columns. None is computed from fexchrate or from the lines in this
        /// class, so each holds only what was set on it.
        /// </summary>
        public decimal fsummoney
        {
            get { return DataValue.ToDecimal(GetValue("fsummoney")); }
            set { SetValue("fsummoney", value); }
        }

        /// <summary>
        /// The header key is guid. The detail uses guids and guid_source instead, so the same
        /// string cannot be used to read both tables.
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

        public int icanchangepriceid
        {
            get { return DataValue.ToInt(GetValue("icanchangepriceid")); }
            set { SetValue("icanchangepriceid", value); }
        }

        /// <summary>
        /// idec is a plain int column that this class only stores and returns. It is not applied to
        /// any decimal property here.
        /// </summary>
        public int idec
        {
            get { return DataValue.ToInt(GetValue("idec")); }
            set { SetValue("idec", value); }
        }

        /// <summary>
        /// The header key is iexecutetimes, with a final s, while the detail's is iexecutetime.
        /// Each string has to be written exactly as its own NewTable lists it.
        /// </summary>
        public int iexecutetimes
        {
            get { return DataValue.ToInt(GetValue("iexecutetimes")); }
            set { SetValue("iexecutetimes", value); }
        }

        public int iincotermid
        {
            get { return DataValue.ToInt(GetValue("iincotermid")); }
            set { SetValue("iincotermid", value); }
        }

        public int iprearriveday
        {
            get { return DataValue.ToInt(GetValue("iprearriveday")); }
            set { SetValue("iprearriveday", value); }
        }

        public int isportid
        {
            get { return DataValue.ToInt(GetValue("isportid")); }
            set { SetValue("isportid", value); }
        }

        /// <summary>
        /// Despite the i prefix, the column is bool and the getter uses ToBool. Assigning an int
        /// through this property does not compile.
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

        public int iyear
        {
            get { return DataValue.ToInt(GetValue("iyear")); }
            set { SetValue("iyear", value); }
        }

        /// <summary>
        /// processguid is a string column, not a Guid. Any parsing or validation is left to
        /// callers, since the property only passes text through.
        /// </summary>
        public string processguid
        {
            get { return DataValue.ToString(GetValue("processguid")); }
            set { SetValue("processguid", value); }
        }

        /// <summary>
        /// ufts is a string column in this header and in both archive headers. This class only
        /// stores it and never sets or compares it on its own.
        /// </summary>
        public string ufts
        {
            get { return DataValue.ToString(GetValue("ufts")); }
            set { SetValue("ufts", value); }
        }
    }

    [Serializable]
    public partial class ConsignmentDetail : EXDetailTable, System.Collections.Generic.IEnumerable<ConsignmentDetailItem>
    {
        /// <summary>
        /// The detail derives from EXDetailTable, not EXSingleRowTable like the header. It also
        /// implements IEnumerable&lt;ConsignmentDetailItem&gt;, so foreach and LINQ see typed
        /// items.
        /// </summary>
        public ConsignmentDetail(object innerTable)
            : base(innerTable)
        {
        }

        public ConsignmentDetail(object innerTable, bool bCloseAllEvents)
            : base(innerTable, bCloseAllEvents)
        {
        }

        /// <summary>
        /// Deserialization constructor passing both arguments straight to EXDetailTable. NewTable
        /// is not consulted on this path.
        /// </summary>
        protected ConsignmentDetail(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The table with its columns.</summary>
        internal static DataTable NewTable()
        {
            // Builds the 119-column line schema: autoid at ordinal 0, id at 1 and objectid_source
            // at 118. There are 86 string, 12 int, 16 decimal, 3 DateTime and 2 bool columns.
            // ConsignmentDetailItem reads the same keys, so a column added here has no property
            // until one is added there too.
            DataTable table = new DataTable("ConsignmentDetail");
            table.Columns.Add("autoid", typeof(int));
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("bdrawbackflag", typeof(bool));
            table.Columns.Add("bspecialorder", typeof(bool));
            table.Columns.Add("cbatch", typeof(string));
            table.Columns.Add("cciqcode", typeof(string));
            table.Columns.Add("ccomunitcode", typeof(string));
            table.Columns.Add("ccomunitname", typeof(string));
            table.Columns.Add("ccusinvcode", typeof(string));
            table.Columns.Add("ccusinvname", typeof(string));
            // The detail's cdefine columns start at 22: cdefine22 is ordinal 10 and cdefine37 is
            // ordinal 25. There is no reordering here because 22 to 37 all have two digits and
            // sort the same in text and numeric order.
            table.Columns.Add("cdefine22", typeof(string));
            table.Columns.Add("cdefine23", typeof(string));
            table.Columns.Add("cdefine24", typeof(string));
            table.Columns.Add("cdefine25", typeof(string));
            table.Columns.Add("cdefine26", typeof(string));
            table.Columns.Add("cdefine27", typeof(string));
            table.Columns.Add("cdefine28", typeof(string));
            table.Columns.Add("cdefine29", typeof(string));
            table.Columns.Add("cdefine30", typeof(string));
            table.Columns.Add("cdefine31", typeof(string));
            table.Columns.Add("cdefine32", typeof(string));
            table.Columns.Add("cdefine33", typeof(string));
            table.Columns.Add("cdefine34", typeof(string));
            table.Columns.Add("cdefine35", typeof(string));
            table.Columns.Add("cdefine36", typeof(string));
            table.Columns.Add("cdefine37", typeof(string));
            table.Columns.Add("cenglishname", typeof(string));
            table.Columns.Add("cenplural", typeof(string));
            table.Columns.Add("censingular", typeof(string));
            // cfree1 is ordinal 29, then cfree10 at 30 comes before cfree2 at 31. This is the same
            // text ordering as the header's define columns.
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
            table.Columns.Add("cincode", typeof(string));
            table.Columns.Add("cinvaddcode", typeof(string));
            table.Columns.Add("cinvcode", typeof(string));
            // cinvdefine1 is ordinal 42, cinvdefine10 to cinvdefine16 are 43 to 49, and
            // cinvdefine2 is 50.
            table.Columns.Add("cinvdefine1", typeof(string));
            table.Columns.Add("cinvdefine10", typeof(string));
            table.Columns.Add("cinvdefine11", typeof(string));
            table.Columns.Add("cinvdefine12", typeof(string));
            table.Columns.Add("cinvdefine13", typeof(string));
            table.Columns.Add("cinvdefine14", typeof(string));
            table.Columns.Add("cinvdefine15", typeof(string));
            table.Columns.Add("cinvdefine16", typeof(string));
            table.Columns.Add("cinvdefine2", typeof(string));
            table.Columns.Add("cinvdefine3", typeof(string));
            table.Columns.Add("cinvdefine4", typeof(string));
            table.Columns.Add("cinvdefine5", typeof(string));
            table.Columns.Add("cinvdefine6", typeof(string));
            table.Columns.Add("cinvdefine7", typeof(string));
            table.Columns.Add("cinvdefine8", typeof(string));
            table.Columns.Add("cinvdefine9", typeof(string));
            table.Columns.Add("cinvname", typeof(string));
            table.Columns.Add("cinvstd", typeof(string));
            table.Columns.Add("citem_class", typeof(string));
            table.Columns.Add("citem_cname", typeof(string));
            table.Columns.Add("citemcode", typeof(string));
            table.Columns.Add("citemname", typeof(string));
            table.Columns.Add("clinecloser", typeof(string));
            table.Columns.Add("cmassunit", typeof(string));
            table.Columns.Add("cmaterialsize", typeof(string));
            table.Columns.Add("cmemo", typeof(string));
            table.Columns.Add("cordercode", typeof(string));
            table.Columns.Add("coutwhcode", typeof(string));
            table.Columns.Add("coutwhname", typeof(string));
            table.Columns.Add("cpackinfo", typeof(string));
            table.Columns.Add("cpacksize", typeof(string));
            table.Columns.Add("csacomunitcode", typeof(string));
            table.Columns.Add("csacomunitname", typeof(string));
            table.Columns.Add("csaenplural", typeof(string));
            table.Columns.Add("csaensingular", typeof(string));
            table.Columns.Add("csrpolicy", typeof(string));
            table.Columns.Add("cvcomunitcode", typeof(string));
            table.Columns.Add("cvcomunitname", typeof(string));
            table.Columns.Add("cvenplural", typeof(string));
            table.Columns.Add("cvensigular", typeof(string));
            table.Columns.Add("cvolumes", typeof(string));
            table.Columns.Add("cwcomunitcode", typeof(string));
            table.Columns.Add("cwcomunitname", typeof(string));
            table.Columns.Add("cwenplural", typeof(string));
            table.Columns.Add("cwensigular", typeof(string));
            // The line table has three DateTime columns: dprodate, dshippingdate and dvdate, at
            // ordinals 87 to 89.
            table.Columns.Add("dprodate", typeof(DateTime));
            table.Columns.Add("dshippingdate", typeof(DateTime));
            table.Columns.Add("dvdate", typeof(DateTime));
            // Sixteen decimal columns run from fchangrate to fwidth, at ordinals 90 to 105.
            table.Columns.Add("fchangrate", typeof(decimal));
            table.Columns.Add("fgweight", typeof(decimal));
            table.Columns.Add("fgweights", typeof(decimal));
            table.Columns.Add("fheight", typeof(decimal));
            table.Columns.Add("flength", typeof(decimal));
            table.Columns.Add("fnum", typeof(decimal));
            table.Columns.Add("fnweight", typeof(decimal));
            table.Columns.Add("fnweights", typeof(decimal));
            table.Columns.Add("foutqty", typeof(decimal));
            table.Columns.Add("foverflowrange", typeof(decimal));
            table.Columns.Add("fpackqty", typeof(decimal));
            table.Columns.Add("fquantity", typeof(decimal));
            table.Columns.Add("funoutqty", typeof(decimal));
            table.Columns.Add("funsaleqty", typeof(decimal));
            table.Columns.Add("fvolume", typeof(decimal));
            table.Columns.Add("fwidth", typeof(decimal));
            table.Columns.Add("guid_source", typeof(string));
            table.Columns.Add("guids", typeof(string));
            table.Columns.Add("iconsignmentrowno", typeof(int));
            table.Columns.Add("iexecutetime", typeof(int));
            table.Columns.Add("igrouptype", typeof(int));
            table.Columns.Add("iid", typeof(int));
            table.Columns.Add("iinautoid", typeof(int));
            table.Columns.Add("imassdate", typeof(int));
            table.Columns.Add("imassunitid", typeof(int));
            table.Columns.Add("iorderautoid", typeof(int));
            table.Columns.Add("irowno", typeof(int));
            table.Columns.Add("iststatus", typeof(int));
            table.Columns.Add("objectid_source", typeof(string));
            return table;
        }

        /// <summary>
        /// Override that turns a row view into the typed item. The indexer,
        /// NewConsignmentDetailItem, Colone and GetEnumerator all cast to ConsignmentDetailItem,
        /// and those casts hold only for items made here. Returning any other UFDataRowView type
        /// would make each of them throw InvalidCastException.
        /// </summary>
        protected override UFDataRowView NewItem(object innerRowView)
        {
            return new ConsignmentDetailItem(innerRowView);
        }

        /// <summary>
        /// Hides the base indexer with new; the result is ItemAt(index) cast to the typed item.
        /// Through a base-typed reference the untyped base indexer runs instead. An index out of
        /// range is handled by ItemAt, with no check here.
        /// </summary>
        public new ConsignmentDetailItem this[int index]
        {
            get { return (ConsignmentDetailItem)ItemAt(index); }
        }

        /// <summary>
        /// Typed wrapper over CreateItem. Whether the new item is already part of the table is
        /// decided by CreateItem; AddConsignmentDetailItem is the separate path to AddItem.
        /// </summary>
        public ConsignmentDetailItem NewConsignmentDetailItem()
        {
            return (ConsignmentDetailItem)CreateItem();
        }

        /// <summary>
        /// Pass-through to AddItem with no type, null or duplicate check of its own. Whatever
        /// AddItem does with an item already present applies unchanged.
        /// </summary>
        public void AddConsignmentDetailItem(ConsignmentDetailItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// Takes a position, not an item, and passes it straight to DeleteItem without a range
        /// check here.
        /// </summary>
        public void DeleteConsignmentDetailItem(int index)
        {
            DeleteItem(index);
        }

        /// <summary>
        /// Copies one line through CopyItem, unlike Consignment.Colone, which copies the whole set.
        /// The result is cast to the typed item, and whether the copy is added to this table is up
        /// to CopyItem.
        /// </summary>
        public ConsignmentDetailItem Colone(ConsignmentDetailItem item)
        {
            return (ConsignmentDetailItem)CopyItem(item);
        }

        /// <summary>
        /// Declared new, hiding the base enumerator. It is an iterator, so nothing runs until the
        /// first MoveNext, and PrimaryView is walked at that moment rather than when GetEnumerator
        /// was called. Changing the view while the loop runs is governed by PrimaryView's own
        /// enumerator.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<ConsignmentDetailItem> GetEnumerator()
        {
            // The typed loop variable makes foreach cast each element of PrimaryView to
            // ConsignmentDetailItem. An element of any other type throws InvalidCastException
            // partway through the loop, after earlier items have already been yielded.
            foreach (ConsignmentDetailItem item in PrimaryView)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Explicit interface member that delegates to the public GetEnumerator above. Enumerating
        /// through IEnumerable&lt;ConsignmentDetailItem&gt; therefore yields the same sequence as
        /// enumerating the class directly.
        /// </summary>
        System.Collections.Generic.IEnumerator<ConsignmentDetailItem> System.Collections.Generic.IEnumerable<ConsignmentDetailItem>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    public partial class ConsignmentDetailItem : EXDataItem
    {
        /// <summary>
        /// Wraps one row view. ConsignmentDetail.NewItem is where this code creates it, so the
        /// typed casts in that class depend on this constructor's signature.
        /// </summary>
        public ConsignmentDetailItem(object innerRowView)
            : base(innerRowView)
        {
        }

        /// <summary>
        /// autoid is ordinal 0 of the line table and id is ordinal 1. Both are int, and both are
        /// only stored here, with no generation or check of values in this class.
        /// </summary>
        public int autoid
        {
            get { return DataValue.ToInt(GetValue("autoid")); }
            set { SetValue("autoid", value); }
        }

        /// <summary>
        /// Uses the same key as ConsignmentHeader.id. Nothing here copies the header's id onto the
        /// lines, so a line's id is whatever was last set on it.
        /// </summary>
        public int id
        {
            get { return DataValue.ToInt(GetValue("id")); }
            set { SetValue("id", value); }
        }

        /// <summary>
        /// One of the two bool columns of the line table, read through ToBool. bspecialorder is the
        /// other.
        /// </summary>
        public bool bdrawbackflag
        {
            get { return DataValue.ToBool(GetValue("bdrawbackflag")); }
            set { SetValue("bdrawbackflag", value); }
        }

        public bool bspecialorder
        {
            get { return DataValue.ToBool(GetValue("bspecialorder")); }
            set { SetValue("bspecialorder", value); }
        }

        public string cbatch
        {
            get { return DataValue.ToString(GetValue("cbatch")); }
            set { SetValue("cbatch", value); }
        }

        public string cciqcode
        {
            get { return DataValue.ToString(GetValue("cciqcode")); }
            set { SetValue("cciqcode", value); }
        }

        /// <summary>
        /// ccomunitcode/ccomunitname and the csa, cv and cw comunit pairs below are four
        /// independent code-and-name string pairs. Nothing in this class chooses between them or
        /// fills one from another.
        /// </summary>
        public string ccomunitcode
        {
            get { return DataValue.ToString(GetValue("ccomunitcode")); }
            set { SetValue("ccomunitcode", value); }
        }

        public string ccomunitname
        {
            get { return DataValue.ToString(GetValue("ccomunitname")); }
            set { SetValue("ccomunitname", value); }
        }

        /// <summary>
        /// ccusinvcode and ccusinvname sit beside cinvcode and cinvname as separate string columns.
        /// No property here writes one pair when the other is set.
        /// </summary>
        public string ccusinvcode
        {
            get { return DataValue.ToString(GetValue("ccusinvcode")); }
            set { SetValue("ccusinvcode", value); }
        }

        public string ccusinvname
        {
            get { return DataValue.ToString(GetValue("ccusinvname")); }
            set { SetValue("ccusinvname", value); }
        }

        /// <summary>
        /// First of the sixteen line-level define properties, cdefine22 to cdefine37. Their keys
        /// never collide with the header's cdefine1 to cdefine16.
        /// </summary>
        public string cdefine22
        {
            get { return DataValue.ToString(GetValue("cdefine22")); }
            set { SetValue("cdefine22", value); }
        }

        public string cdefine23
        {
            get { return DataValue.ToString(GetValue("cdefine23")); }
            set { SetValue("cdefine23", value); }
        }

        public string cdefine24
        {
            get { return DataValue.ToString(GetValue("cdefine24")); }
            set { SetValue("cdefine24", value); }
        }

        public string cdefine25
        {
            get { return DataValue.ToString(GetValue("cdefine25")); }
            set { SetValue("cdefine25", value); }
        }

        public string cdefine26
        {
            get { return DataValue.ToString(GetValue("cdefine26")); }
            set { SetValue("cdefine26", value); }
        }

        public string cdefine27
        {
            get { return DataValue.ToString(GetValue("cdefine27")); }
            set { SetValue("cdefine27", value); }
        }

        public string cdefine28
        {
            get { return DataValue.ToString(GetValue("cdefine28")); }
            set { SetValue("cdefine28", value); }
        }

        public string cdefine29
        {
            get { return DataValue.ToString(GetValue("cdefine29")); }
            set { SetValue("cdefine29", value); }
        }

        public string cdefine30
        {
            get { return DataValue.ToString(GetValue("cdefine30")); }
            set { SetValue("cdefine30", value); }
        }

        public string cdefine31
        {
            get { return DataValue.ToString(GetValue("cdefine31")); }
            set { SetValue("cdefine31", value); }
        }

        public string cdefine32
        {
            get { return DataValue.ToString(GetValue("cdefine32")); }
            set { SetValue("cdefine32", value); }
        }

        public string cdefine33
        {
            get { return DataValue.ToString(GetValue("cdefine33")); }
            set { SetValue("cdefine33", value); }
        }

        public string cdefine34
        {
            get { return DataValue.ToString(GetValue("cdefine34")); }
            set { SetValue("cdefine34", value); }
        }

        public string cdefine35
        {
            get { return DataValue.ToString(GetValue("cdefine35")); }
            set { SetValue("cdefine35", value); }
        }

        public string cdefine36
        {
            get { return DataValue.ToString(GetValue("cdefine36")); }
            set { SetValue("cdefine36", value); }
        }

        public string cdefine37
        {
            get { return DataValue.ToString(GetValue("cdefine37")); }
            set { SetValue("cdefine37", value); }
        }

        public string cenglishname
        {
            get { return DataValue.ToString(GetValue("cenglishname")); }
            set { SetValue("cenglishname", value); }
        }

        /// <summary>
        /// cenplural and censingular are paired with csaenplural/csaensingular,
        /// cvenplural/cvensigular and cwenplural/cwensigular. Each key is used exactly as spelled
        /// in NewTable, including the two that end in sigular, so code that builds these keys from
        /// a pattern must follow each spelling.
        /// </summary>
        public string cenplural
        {
            get { return DataValue.ToString(GetValue("cenplural")); }
            set { SetValue("cenplural", value); }
        }

        public string censingular
        {
            get { return DataValue.ToString(GetValue("censingular")); }
            set { SetValue("censingular", value); }
        }

        /// <summary>
        /// The ten cfree properties map one to one to cfree1 to cfree10. Their order here follows
        /// the column order, with cfree10 right after cfree1.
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

        /// <summary>
        /// cincode is a string, and iinautoid is an int column further down. Both are stored as
        /// given, with no lookup between them.
        /// </summary>
        public string cincode
        {
            get { return DataValue.ToString(GetValue("cincode")); }
            set { SetValue("cincode", value); }
        }

        public string cinvaddcode
        {
            get { return DataValue.ToString(GetValue("cinvaddcode")); }
            set { SetValue("cinvaddcode", value); }
        }

        /// <summary>
        /// cinvcode and cinvaddcode are separate string columns, and cinvname and cinvstd are
        /// stored alongside them. None of them is looked up from another here.
        /// </summary>
        public string cinvcode
        {
            get { return DataValue.ToString(GetValue("cinvcode")); }
            set { SetValue("cinvcode", value); }
        }

        /// <summary>
        /// Sixteen cinvdefine properties form a key family separate from cdefine22 to cdefine37.
        /// Writing cinvdefine1 never affects any cdefine column.
        /// </summary>
        public string cinvdefine1
        {
            get { return DataValue.ToString(GetValue("cinvdefine1")); }
            set { SetValue("cinvdefine1", value); }
        }

        public string cinvdefine10
        {
            get { return DataValue.ToString(GetValue("cinvdefine10")); }
            set { SetValue("cinvdefine10", value); }
        }

        public string cinvdefine11
        {
            get { return DataValue.ToString(GetValue("cinvdefine11")); }
            set { SetValue("cinvdefine11", value); }
        }

        public string cinvdefine12
        {
            get { return DataValue.ToString(GetValue("cinvdefine12")); }
            set { SetValue("cinvdefine12", value); }
        }

        public string cinvdefine13
        {
            get { return DataValue.ToString(GetValue("cinvdefine13")); }
            set { SetValue("cinvdefine13", value); }
        }

        public string cinvdefine14
        {
            get { return DataValue.ToString(GetValue("cinvdefine14")); }
            set { SetValue("cinvdefine14", value); }
        }

        public string cinvdefine15
        {
            get { return DataValue.ToString(GetValue("cinvdefine15")); }
            set { SetValue("cinvdefine15", value); }
        }

        public string cinvdefine16
        {
            get { return DataValue.ToString(GetValue("cinvdefine16")); }
            set { SetValue("cinvdefine16", value); }
        }

        public string cinvdefine2
        {
            get { return DataValue.ToString(GetValue("cinvdefine2")); }
            set { SetValue("cinvdefine2", value); }
        }

        public string cinvdefine3
        {
            get { return DataValue.ToString(GetValue("cinvdefine3")); }
            set { SetValue("cinvdefine3", value); }
        }

        public string cinvdefine4
        {
            get { return DataValue.ToString(GetValue("cinvdefine4")); }
            set { SetValue("cinvdefine4", value); }
        }

        public string cinvdefine5
        {
            get { return DataValue.ToString(GetValue("cinvdefine5")); }
            set { SetValue("cinvdefine5", value); }
        }

        public string cinvdefine6
        {
            get { return DataValue.ToString(GetValue("cinvdefine6")); }
            set { SetValue("cinvdefine6", value); }
        }

        public string cinvdefine7
        {
            get { return DataValue.ToString(GetValue("cinvdefine7")); }
            set { SetValue("cinvdefine7", value); }
        }

        public string cinvdefine8
        {
            get { return DataValue.ToString(GetValue("cinvdefine8")); }
            set { SetValue("cinvdefine8", value); }
        }

        public string cinvdefine9
        {
            get { return DataValue.ToString(GetValue("cinvdefine9")); }
            set { SetValue("cinvdefine9", value); }
        }

        public string cinvname
        {
            get { return DataValue.ToString(GetValue("cinvname")); }
            set { SetValue("cinvname", value); }
        }

        public string cinvstd
        {
            get { return DataValue.ToString(GetValue("cinvstd")); }
            set { SetValue("cinvstd", value); }
        }

        /// <summary>
        /// citem_class and citem_cname keep the underscore in their keys, while citemcode and
        /// citemname do not. A key built without the underscore would miss these columns.
        /// </summary>
        public string citem_class
        {
            get { return DataValue.ToString(GetValue("citem_class")); }
            set { SetValue("citem_class", value); }
        }

        public string citem_cname
        {
            get { return DataValue.ToString(GetValue("citem_cname")); }
            set { SetValue("citem_cname", value); }
        }

        public string citemcode
        {
            get { return DataValue.ToString(GetValue("citemcode")); }
            set { SetValue("citemcode", value); }
        }

        public string citemname
        {
            get { return DataValue.ToString(GetValue("citemname")); }
            set { SetValue("citemname", value); }
        }

        /// <summary>
        /// Resembles the header's ccloser in name only; the two are separate columns in separate
        /// tables, and neither is copied to the other here.
        /// </summary>
        public string clinecloser
        {
            get { return DataValue.ToString(GetValue("clinecloser")); }
            set { SetValue("clinecloser", value); }
        }

        /// <summary>
        /// cmassunit is a string, while imassunitid and imassdate are ints. The three are separate
        /// columns, and no conversion runs between them here.
        /// </summary>
        public string cmassunit
        {
            get { return DataValue.ToString(GetValue("cmassunit")); }
            set { SetValue("cmassunit", value); }
        }

        public string cmaterialsize
        {
            get { return DataValue.ToString(GetValue("cmaterialsize")); }
            set { SetValue("cmaterialsize", value); }
        }

        public string cmemo
        {
            get { return DataValue.ToString(GetValue("cmemo")); }
            set { SetValue("cmemo", value); }
        }

        /// <summary>
        /// cordercode is text, and iorderautoid is an int column further down. This class stores
        /// both without checking that they agree.
        /// </summary>
        public string cordercode
        {
            get { return DataValue.ToString(GetValue("cordercode")); }
            set { SetValue("cordercode", value); }
        }

        /// <summary>
        /// coutwhcode and coutwhname are two independent string columns. Neither is filled from the
        /// other by this class.
        /// </summary>
        public string coutwhcode
        {
            get { return DataValue.ToString(GetValue("coutwhcode")); }
            set { SetValue("coutwhcode", value); }
        }

        public string coutwhname
        {
            get { return DataValue.ToString(GetValue("coutwhname")); }
            set { SetValue("coutwhname", value); }
        }

        /// <summary>
        /// cpackinfo and cpacksize are text, while the count fpackqty is a decimal column. No
        /// property here parses one into the other.
        /// </summary>
        public string cpackinfo
        {
            get { return DataValue.ToString(GetValue("cpackinfo")); }
            set { SetValue("cpackinfo", value); }
        }

        public string cpacksize
        {
            get { return DataValue.ToString(GetValue("cpacksize")); }
            set { SetValue("cpacksize", value); }
        }

        public string csacomunitcode
        {
            get { return DataValue.ToString(GetValue("csacomunitcode")); }
            set { SetValue("csacomunitcode", value); }
        }

        public string csacomunitname
        {
            get { return DataValue.ToString(GetValue("csacomunitname")); }
            set { SetValue("csacomunitname", value); }
        }

        public string csaenplural
        {
            get { return DataValue.ToString(GetValue("csaenplural")); }
            set { SetValue("csaenplural", value); }
        }

        public string csaensingular
        {
            get { return DataValue.ToString(GetValue("csaensingular")); }
            set { SetValue("csaensingular", value); }
        }

        public string csrpolicy
        {
            get { return DataValue.ToString(GetValue("csrpolicy")); }
            set { SetValue("csrpolicy", value); }
        }

        public string cvcomunitcode
        {
            get { return DataValue.ToString(GetValue("cvcomunitcode")); }
            set { SetValue("cvcomunitcode", value); }
        }

        public string cvcomunitname
        {
            get { return DataValue.ToString(GetValue("cvcomunitname")); }
            set { SetValue("cvcomunitname", value); }
        }

        public string cvenplural
        {
            get { return DataValue.ToString(GetValue("cvenplural")); }
            set { SetValue("cvenplural", value); }
        }

        public string cvensigular
        {
            get { return DataValue.ToString(GetValue("cvensigular")); }
            set { SetValue("cvensigular", value); }
        }

        /// <summary>
        /// cvolumes is a string column, separate from the decimal fvolume. Setting one leaves the
        /// other to whatever code sets it.
        /// </summary>
        public string cvolumes
        {
            get { return DataValue.ToString(GetValue("cvolumes")); }
            set { SetValue("cvolumes", value); }
        }

        public string cwcomunitcode
        {
            get { return DataValue.ToString(GetValue("cwcomunitcode")); }
            set { SetValue("cwcomunitcode", value); }
        }

        public string cwcomunitname
        {
            get { return DataValue.ToString(GetValue("cwcomunitname")); }
            set { SetValue("cwcomunitname", value); }
        }

        public string cwenplural
        {
            get { return DataValue.ToString(GetValue("cwenplural")); }
            set { SetValue("cwenplural", value); }
        }

        public string cwensigular
        {
            get { return DataValue.ToString(GetValue("cwensigular")); }
            set { SetValue("cwensigular", value); }
        }

        /// <summary>
        /// dprodate, dshippingdate and dvdate each return a non-nullable DateTime, like the
        /// header's dates. imassdate, though date-named, is an int column.
        /// </summary>
        public DateTime dprodate
        {
            get { return DataValue.ToDateTime(GetValue("dprodate")); }
            set { SetValue("dprodate", value); }
        }

        public DateTime dshippingdate
        {
            get { return DataValue.ToDateTime(GetValue("dshippingdate")); }
            set { SetValue("dshippingdate", value); }
        }

        public DateTime dvdate
        {
            get { return DataValue.ToDateTime(GetValue("dvdate")); }
            set { SetValue("dvdate", value); }
        }

        public decimal fchangrate
        {
            get { return DataValue.ToDecimal(GetValue("fchangrate")); }
            set { SetValue("fchangrate", value); }
        }

        /// <summary>
        /// fgweight and fgweights are separate decimals, as are fnweight and fnweights. Nothing in
        /// this class multiplies a weight by fquantity or fnum, so each holds only what was set on
        /// it.
        /// </summary>
        public decimal fgweight
        {
            get { return DataValue.ToDecimal(GetValue("fgweight")); }
            set { SetValue("fgweight", value); }
        }

        public decimal fgweights
        {
            get { return DataValue.ToDecimal(GetValue("fgweights")); }
            set { SetValue("fgweights", value); }
        }

        /// <summary>
        /// fheight, flength and fwidth are stored decimals, and fvolume is its own column. Nothing
        /// in this class multiplies the three, so fvolume holds only what was set on it.
        /// </summary>
        public decimal fheight
        {
            get { return DataValue.ToDecimal(GetValue("fheight")); }
            set { SetValue("fheight", value); }
        }

        public decimal flength
        {
            get { return DataValue.ToDecimal(GetValue("flength")); }
            set { SetValue("flength", value); }
        }

        public decimal fnum
        {
            get { return DataValue.ToDecimal(GetValue("fnum")); }
            set { SetValue("fnum", value); }
        }

        public decimal fnweight
        {
            get { return DataValue.ToDecimal(GetValue("fnweight")); }
            set { SetValue("fnweight", value); }
        }

        public decimal fnweights
        {
            get { return DataValue.ToDecimal(GetValue("fnweights")); }
            set { SetValue("fnweights", value); }
        }

        /// <summary>
        /// foutqty, funoutqty and fquantity are three independent decimals. For example, with
        /// fquantity 10 and foutqty 4, funoutqty keeps whatever it held until code sets it, since
        /// no property here computes 10 − 4.
        /// </summary>
        public decimal foutqty
        {
            get { return DataValue.ToDecimal(GetValue("foutqty")); }
            set { SetValue("foutqty", value); }
        }

        /// <summary>
        /// The line's own foverflowrange, stored apart from the header's fgeneraloverflowrange and
        /// never read from it here.
        /// </summary>
        public decimal foverflowrange
        {
            get { return DataValue.ToDecimal(GetValue("foverflowrange")); }
            set { SetValue("foverflowrange", value); }
        }

        public decimal fpackqty
        {
            get { return DataValue.ToDecimal(GetValue("fpackqty")); }
            set { SetValue("fpackqty", value); }
        }

        public decimal fquantity
        {
            get { return DataValue.ToDecimal(GetValue("fquantity")); }
            set { SetValue("fquantity", value); }
        }

        public decimal funoutqty
        {
            get { return DataValue.ToDecimal(GetValue("funoutqty")); }
            set { SetValue("funoutqty", value); }
        }

        /// <summary>
        /// funsaleqty is another independent decimal. It is not derived from fquantity or foutqty
        /// in this class.
        /// </summary>
        public decimal funsaleqty
        {
            get { return DataValue.ToDecimal(GetValue("funsaleqty")); }
            set { SetValue("funsaleqty", value); }
        }

        public decimal fvolume
        {
            get { return DataValue.ToDecimal(GetValue("fvolume")); }
            set { SetValue("fvolume", value); }
        }

        public decimal fwidth
        {
            get { return DataValue.ToDecimal(GetValue("fwidth")); }
            set { SetValue("fwidth", value); }
        }

        /// <summary>
        /// guid_source and objectid_source are both string columns, not Guid values. They are
        /// stored as given, with no parsing.
        /// </summary>
        public string guid_source
        {
            get { return DataValue.ToString(GetValue("guid_source")); }
            set { SetValue("guid_source", value); }
        }

        /// <summary>
        /// guids is the line table's own key, distinct from the header's guid. Reading a line with
        /// the header's key would not find this column.
        /// </summary>
        public string guids
        {
            get { return DataValue.ToString(GetValue("guids")); }
            set { SetValue("guids", value); }
        }

        /// <summary>
        /// iconsignmentrowno and irowno are separate int columns. ConsignmentDetail's own add and
        /// delete methods only pass through to the base and do not renumber either of them.
        /// </summary>
        public int iconsignmentrowno
        {
            get { return DataValue.ToInt(GetValue("iconsignmentrowno")); }
            set { SetValue("iconsignmentrowno", value); }
        }

        /// <summary>
        /// The line key is iexecutetime without the s that the header's iexecutetimes has. Each
        /// table answers only to its own spelling.
        /// </summary>
        public int iexecutetime
        {
            get { return DataValue.ToInt(GetValue("iexecutetime")); }
            set { SetValue("iexecutetime", value); }
        }

        public int igrouptype
        {
            get { return DataValue.ToInt(GetValue("igrouptype")); }
            set { SetValue("igrouptype", value); }
        }

        /// <summary>
        /// iid is an int column separate from both autoid and id. This class never assigns it.
        /// </summary>
        public int iid
        {
            get { return DataValue.ToInt(GetValue("iid")); }
            set { SetValue("iid", value); }
        }

        public int iinautoid
        {
            get { return DataValue.ToInt(GetValue("iinautoid")); }
            set { SetValue("iinautoid", value); }
        }

        public int imassdate
        {
            get { return DataValue.ToInt(GetValue("imassdate")); }
            set { SetValue("imassdate", value); }
        }

        public int imassunitid
        {
            get { return DataValue.ToInt(GetValue("imassunitid")); }
            set { SetValue("imassunitid", value); }
        }

        public int iorderautoid
        {
            get { return DataValue.ToInt(GetValue("iorderautoid")); }
            set { SetValue("iorderautoid", value); }
        }

        public int irowno
        {
            get { return DataValue.ToInt(GetValue("irowno")); }
            set { SetValue("irowno", value); }
        }

        /// <summary>
        /// iststatus is a plain int, stored and returned with no range or value check in this
        /// class.
        /// </summary>
        public int iststatus
        {
            get { return DataValue.ToInt(GetValue("iststatus")); }
            set { SetValue("iststatus", value); }
        }

        /// <summary>
        /// Last column of the line table, at ordinal 118. Like every property here, it reads
        /// through the converter for its NewTable type, which is string in this case.
        /// </summary>
        public string objectid_source
        {
            get { return DataValue.ToString(GetValue("objectid_source")); }
            set { SetValue("objectid_source", value); }
        }
    }
}
