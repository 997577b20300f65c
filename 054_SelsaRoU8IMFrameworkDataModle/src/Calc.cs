// The calculation sheet (IM29) of an import settlement: one header row (psvid, settle type) and the
// settled lines (receipt line irdsid, invoice line ibsid, quantities, prices and costs). Other parts
// name it and 054 does not ship it; written in the plain form of the generated code from the
// columns the settlement and calculation objects read and write.
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Calc : IMDataSet {
        
        public partial class CalcHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds the header table's schema by creating fourteen columns and adding each to
            /// Columns in this order, so psvid gets ordinal 0 and itaxrate gets ordinal 13. Code
            /// that reads by index depends on this order. Each column is also kept in its field, so
            /// later code can reach it without a name lookup. Running this a second time on the
            /// same table makes Columns.Add throw a DuplicateNameException, because every name is
            /// already present.
            /// </summary>
            private void InitClass() {
                // Every column passes a null expression, so none is computed, and
                // MappingType.Element, so DataSet XML writes each value as a child element rather
                // than an attribute. Each column keeps the DataColumn defaults, so it accepts
                // DBNull and has no length limit or default value.
                this.columnpsvid = new global::System.Data.DataColumn("psvid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpsvid);
                this.columnguid = new global::System.Data.DataColumn("guid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid);
                // cSettleType and settletype are two separate string columns. A value written to
                // one is not seen when the other is read.
                this.columncSettleType = new global::System.Data.DataColumn("cSettleType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncSettleType);
                this.columnsettletype = new global::System.Data.DataColumn("settletype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsettletype);
                // Because this column is typed DateTime, an assigned value is converted to
                // DateTime, and a value that cannot be converted is rejected with an
                // ArgumentException. Its DateTimeMode stays at the default, UnspecifiedLocal.
                this.columndsvdate = new global::System.Data.DataColumn("dsvdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndsvdate);
                this.columncmaker = new global::System.Data.DataColumn("cmaker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaker);
                this.columncvencode = new global::System.Data.DataColumn("cvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvencode);
                this.columncvenname = new global::System.Data.DataColumn("cvenname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenname);
                this.columncbustype = new global::System.Data.DataColumn("cbustype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbustype);
                this.columncdepcode = new global::System.Data.DataColumn("cdepcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepcode);
                this.columncpersoncode = new global::System.Data.DataColumn("cpersoncode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersoncode);
                this.columncptcode = new global::System.Data.DataColumn("cptcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncptcode);
                this.columncsvmemo = new global::System.Data.DataColumn("csvmemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsvmemo);
                // The tax rate is a double while several detail amounts are decimal, so C#
                // arithmetic that mixes them needs an explicit cast. For a rate of 13 and a price
                // of 100m, (decimal)rate * 100m gives 1300m, and without the cast the expression
                // does not compile.
                this.columnitaxrate = new global::System.Data.DataColumn("itaxrate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitaxrate);
            }
        }
        
        public partial class CalcHeaderRow : IMDataRow {
        }
        
        public partial class CalcDetailsDataTable : IMDataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds the details table's schema the same way: forty-two columns added in order, so
            /// psvid is ordinal 0, ibsid is 4, cfree1 is 22 and mnlosttax is 41. The two schemas
            /// are built independently, so adding a column to one does not change the other.
            /// </summary>
            private void InitClass() {
                // This psvid column only shares a name and a type with the header's. Declaring it
                // adds no relation, key or uniqueness constraint, so matching detail rows to a
                // header row depends entirely on comparing the values.
                this.columnpsvid = new global::System.Data.DataColumn("psvid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpsvid);
                // irdsid, id and ibsid are int columns that accept DBNull. A line without one of
                // these ids holds DBNull rather than zero, and casting that raw value to int
                // throws an InvalidCastException.
                this.columnirdsid = new global::System.Data.DataColumn("irdsid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnirdsid);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnguids = new global::System.Data.DataColumn("guids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguids);
                this.columnibsid = new global::System.Data.DataColumn("ibsid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnibsid);
                // rd_ufts and invoice_ufts are stored as strings, so sorting or comparing them
                // through this table follows string rules rather than numeric ones.
                this.columnrd_ufts = new global::System.Data.DataColumn("rd_ufts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrd_ufts);
                this.columninvoice_ufts = new global::System.Data.DataColumn("invoice_ufts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninvoice_ufts);
                this.columncbillcode = new global::System.Data.DataColumn("cbillcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbillcode);
                this.columncpivcode = new global::System.Data.DataColumn("cpivcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpivcode);
                this.columncUpSoType = new global::System.Data.DataColumn("cUpSoType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncUpSoType);
                this.columncbvcvencode = new global::System.Data.DataColumn("cbvcvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbvcvencode);
                this.columncrdcvencode = new global::System.Data.DataColumn("crdcvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncrdcvencode);
                this.columncrdcvenname = new global::System.Data.DataColumn("crdcvenname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncrdcvenname);
                this.columncwhcode = new global::System.Data.DataColumn("cwhcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncwhcode);
                this.columncinvcode = new global::System.Data.DataColumn("cinvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvcode);
                this.columncinvname = new global::System.Data.DataColumn("cinvname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvname);
                this.columncitem_class = new global::System.Data.DataColumn("citem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_class);
                this.columncitemcode = new global::System.Data.DataColumn("citemcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemcode);
                this.columncitemname = new global::System.Data.DataColumn("citemname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemname);
                this.columncordercode = new global::System.Data.DataColumn("cordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncordercode);
                // iorderrowno is an int while cordercode just before it is a string. An order code
                // written as 0012 keeps its leading zeros, but a row number written as 0012 is
                // read back as 12.
                this.columniorderrowno = new global::System.Data.DataColumn("iorderrowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderrowno);
                this.columncnlostcode = new global::System.Data.DataColumn("cnlostcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncnlostcode);
                // The ten cfree columns are added in sequence as ordinals 22 to 31. All of them
                // are strings with no length limit.
                this.columncfree1 = new global::System.Data.DataColumn("cfree1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree1);
                this.columncfree2 = new global::System.Data.DataColumn("cfree2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree2);
                this.columncfree3 = new global::System.Data.DataColumn("cfree3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree3);
                this.columncfree4 = new global::System.Data.DataColumn("cfree4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree4);
                this.columncfree5 = new global::System.Data.DataColumn("cfree5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree5);
                this.columncfree6 = new global::System.Data.DataColumn("cfree6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree6);
                this.columncfree7 = new global::System.Data.DataColumn("cfree7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree7);
                this.columncfree8 = new global::System.Data.DataColumn("cfree8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree8);
                this.columncfree9 = new global::System.Data.DataColumn("cfree9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree9);
                this.columncfree10 = new global::System.Data.DataColumn("cfree10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree10);
                // This block mixes types: isvquantity, isvcost, isvacost and isvexpense are
                // double, while isvprice, isvaprice and the lost quantity and money columns are
                // decimal. Multiplying a price by a quantity therefore needs a cast; for example,
                // (decimal)2.5 * 40.00m gives 100.000m. A double written into a decimal column is
                // converted by the column, and a value it cannot convert, such as NaN, makes the
                // assignment throw.
                this.columnisvquantity = new global::System.Data.DataColumn("isvquantity", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisvquantity);
                this.columnisvprice = new global::System.Data.DataColumn("isvprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisvprice);
                // isvcost is a double, so a cost computed exactly in decimal loses that exactness
                // when stored. For example, 0.1m stored here reads back as the double 0.1, which
                // is not exactly one tenth.
                this.columnisvcost = new global::System.Data.DataColumn("isvcost", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisvcost);
                this.columnisvaprice = new global::System.Data.DataColumn("isvaprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisvaprice);
                this.columnisvacost = new global::System.Data.DataColumn("isvacost", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisvacost);
                this.columnisvexpense = new global::System.Data.DataColumn("isvexpense", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisvexpense);
                // ilostquan and inlostquan are decimal while isvquantity is double, so adding or
                // comparing a settled quantity and a lost quantity needs a cast on one side.
                this.columnilostquan = new global::System.Data.DataColumn("ilostquan", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnilostquan);
                this.columninlostquan = new global::System.Data.DataColumn("inlostquan", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninlostquan);
                // inlostMoney and mnlosttax end the list as ordinals 40 and 41. A new Add placed
                // after them keeps every earlier ordinal, while one placed earlier in this method
                // shifts all the columns that follow it.
                this.columninlostMoney = new global::System.Data.DataColumn("inlostMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninlostMoney);
                this.columnmnlosttax = new global::System.Data.DataColumn("mnlosttax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmnlosttax);
            }
        }
        
        public partial class CalcDetailsRow : IMDataRow {
        }
        
    }
}
