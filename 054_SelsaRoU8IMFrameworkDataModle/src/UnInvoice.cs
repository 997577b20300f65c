/*
 * Defines the header table of the UnInvoice typed DataSet as a DataTable with 114 typed columns,
 * each also kept in its own column field for direct access. InitClass creates the columns in a
 * fixed order. AddUnInvoiceHeaderRow depends on that order, because it fills a new row by position
 * through ItemArray. InitVars fills the same fields again by looking up column names, and Clone
 * calls it after the base DataTable has copied the schema into the instance that CreateInstance
 * returns. Column names and order in InitClass, InitVars and the AddUnInvoiceHeaderRow parameter
 * list must change together, or values land in the wrong columns.
 */
using System;
using System.Data;

namespace SelsaRo.U8.IM.Framework.DataModle
{
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class UnInvoice : IMDataSet
	{
		#region Nested type: UnInvoiceHeaderDataTable
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class UnInvoiceHeaderDataTable : IMDataTable, System.Collections.IEnumerable
		{
            #region Public Method

            /// <summary>
            /// Lets the table be used directly in a foreach. Items come back typed as object, so
            /// callers cast each one to UnInvoiceHeaderRow or DataRow. The enumeration covers
            /// whatever the Rows collection holds, including rows marked Deleted that have not been
            /// removed by AcceptChanges yet. Reading a field of such a row throws
            /// DeletedRowInaccessibleException, so loops that read values should check RowState
            /// first.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
			{
			    // Passes enumeration straight to the DataRowCollection, so no copy or snapshot of
			    // the rows is taken and any filtering has to happen in the caller.
			    return this.Rows.GetEnumerator();
			}
			
			/// <summary>
			/// Builds one header row from 114 arguments, attaches it to this table and returns it.
			/// Each argument matches, by position, the column that InitClass creates at the same
			/// index. For example, id goes to ordinal 0, cexch_code to 43, fexchrate to 45 and
			/// dmodifysystime to 113. The DateTime, int, decimal, bool, byte, float and double
			/// parameters are value types, so this method cannot leave those columns empty. Callers
			/// must supply a real value such as DateTime.MinValue, or set the column to DBNull
			/// through the row afterwards.
			/// </summary>
			public UnInvoiceHeaderRow AddUnInvoiceHeaderRow(
			            int id, string guid, string ccode, System.DateTime ddate, string coriinvno, string cgeneralordercode, System.DateTime dcreatedate, string cvencode, 
                        string cvenname, string cvenabbname, string cVenEnName, string cinsteadcode, string cinsteadname, string cdepcode, 
                        string cdepname, string cpersoncode, string cpersonname, int iimbustype, string cimbustype, string cptcode, 
                        string cptname, string cinvoicetypecode, string cinvoicetypename, int itmid, string ctmcode, string ctmname, 
                        string ctransordercode, int iincotermid, string cincotermcode, string ccreditcode, System.DateTime dcreditdate, string ccreditbank, 
                        string ccreditbankaccount, string cpaycode, string cpayname, decimal fgeneraloverflowrange, string cgatheringplan, int icreditdays, System.DateTime dcreditstart, 
                        System.DateTime dgatheringdate, System.DateTime dportdate, string csvencode, string csvenname, string cexch_code, string cexch_name, 
                        decimal fexchrate, int idec, bool bcal, string caportcode, string caportname, int iaportid, string caportenglish, 
                        string csportcode, string csportname, int isportid, string csportenglish, string carrivalplace, string cmemo, System.DateTime dpayment, 
                        System.DateTime dcalc, string coperatorcode, string cmaker, string cverifier, System.DateTime dverifierdate, int iverifystate, int ivtid, 
                        string ufts, string cvouchtype, byte iCalcMark, bool biminit, bool bapinit, int iorderid, int ipayment, 
                        string cpayment, string csccode, string cscname, string cscenname, string ccancelno, string cdefine1, string cdefine2, 
                        string cdefine3, System.DateTime cdefine4, int cdefine5, System.DateTime cdefine6, decimal cdefine7, string cdefine8, string cdefine9, 
                        string cdefine10, string cdefine11, string cdefine12, string cdefine13, string cdefine14, int cdefine15, float cdefine16, 
                        string cvendefine1, string cvendefine2, string cvendefine3, string cvendefine4, string cvendefine5, string cvendefine6, string cvendefine7, 
                        string cvendefine8, string cvendefine9, string cvendefine10, int cvendefine11, int cvendefine12, double cvendefine13, double cvendefine14, 
                        System.DateTime cvendefine15, System.DateTime cvendefine16, System.DateTime dmodifydate, string cmodifier, System.DateTime dcreatesystime, System.DateTime dmodifysystime)
			{
			    // NewRow returns a detached row that already has this table's columns and their
			    // default values. The cast requires the table's row factory to produce
			    // UnInvoiceHeaderRow objects. If it produced some other DataRow type, an
			    // InvalidCastException would be thrown here, before the table is touched.
			    UnInvoiceHeaderRow rowUnInvoiceHeaderRow = ((UnInvoiceHeaderRow)(this.NewRow()));
			    // Assigning ItemArray writes element i into the column at ordinal i, so this list
			    // must stay in exactly the order of InitClass. Swapping two same-typed entries,
			    // for example cvencode and cvenname, compiles and runs but stores each value in
			    // the other column. An element that cannot be converted to its column's type
			    // raises an ArgumentException. More elements than columns also raise an
			    // ArgumentException. In both cases the row is still detached, so the table is
			    // unchanged.
			    rowUnInvoiceHeaderRow.ItemArray = new object[] {
			                id,
			                guid,
			                ccode,
			                ddate,
			                coriinvno,
			                cgeneralordercode,
			                dcreatedate,
			                cvencode,
			                cvenname,
			                cvenabbname,
			                cVenEnName,
			                cinsteadcode,
			                cinsteadname,
			                cdepcode,
			                cdepname,
			                cpersoncode,
			                cpersonname,
			                iimbustype,
			                cimbustype,
			                cptcode,
			                cptname,
			                cinvoicetypecode,
			                cinvoicetypename,
			                itmid,
			                ctmcode,
			                ctmname,
			                ctransordercode,
			                iincotermid,
			                cincotermcode,
			                ccreditcode,
			                dcreditdate,
			                ccreditbank,
			                ccreditbankaccount,
			                cpaycode,
			                cpayname,
			                fgeneraloverflowrange,
			                cgatheringplan,
			                icreditdays,
			                dcreditstart,
			                dgatheringdate,
			                dportdate,
			                csvencode,
			                csvenname,
			                cexch_code,
			                cexch_name,
			                fexchrate,
			                idec,
			                bcal,
			                caportcode,
			                caportname,
			                iaportid,
			                caportenglish,
			                csportcode,
			                csportname,
			                isportid,
			                csportenglish,
			                carrivalplace,
			                cmemo,
			                dpayment,
			                dcalc,
			                coperatorcode,
			                cmaker,
			                cverifier,
			                dverifierdate,
			                iverifystate,
			                ivtid,
			                ufts,
			                cvouchtype,
			                iCalcMark,
			                biminit,
			                bapinit,
			                iorderid,
			                ipayment,
			                cpayment,
			                csccode,
			                cscname,
			                cscenname,
			                ccancelno,
			                cdefine1,
			                cdefine2,
			                cdefine3,
			                cdefine4,
			                cdefine5,
			                cdefine6,
			                cdefine7,
			                cdefine8,
			                cdefine9,
			                cdefine10,
			                cdefine11,
			                cdefine12,
			                cdefine13,
			                cdefine14,
			                cdefine15,
			                cdefine16,
			                cvendefine1,
			                cvendefine2,
			                cvendefine3,
			                cvendefine4,
			                cvendefine5,
			                cvendefine6,
			        cvendefine7,
			        cvendefine8,
			        cvendefine9,
			        cvendefine10,
			        cvendefine11,
			        cvendefine12,
			        cvendefine13,
			        cvendefine14,
			        cvendefine15,
			        cvendefine16,
			        dmodifydate,
			        cmodifier,
			        dcreatesystime,
			        dmodifysystime};
			    // Adding the row attaches it to the table with RowState Added, raises the table's
			    // row-changing events and checks any constraints on the table. InitClass itself
			    // sets no unique key or AllowDBNull rule, so this schema alone accepts a repeated
			    // id or guid. If Rows.Add throws, the row stays detached and the caller gets the
			    // exception instead of a row.
			    this.Rows.Add(rowUnInvoiceHeaderRow);
                // The returned object is the same instance that now sits in Rows. Editing its
                // fields changes the table's data and the row's change tracking directly.
                return rowUnInvoiceHeaderRow;
			}

    	    #endregion

            #region Protected Method

            /// <summary>
            ///Creates a new DataTable clone with the same schema as the current DataTable and copies the constraints.
            ///</summary>
            public override DataTable Clone()
            {
                //不复制数据，调用IMDataTable结构复制
                UnInvoiceHeaderDataTable cln = ((UnInvoiceHeaderDataTable)(base.Clone()));
                // base.Clone builds the new table through CreateInstance and then copies the
                // schema into it. InitVars then looks up every column field by name again, so the
                // clone's typed fields point at columns in the clone's own Columns collection.
                // Without this step, typed access on the clone could not be relied on to read the
                // clone's columns. The returned table has the full column set but starts with no
                // rows.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable.Clone and DataTable.Copy create their new table through this override.
            /// Because it returns an UnInvoiceHeaderDataTable, the cast in Clone succeeds.
            /// Returning a plain DataTable here would make Clone throw InvalidCastException.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                // Only the parameterless constructor is used, so the clone gets its columns from
                // the base schema copy rather than from any constructor arguments.
                return new UnInvoiceHeaderDataTable();
            }
            #endregion

            #region IDataTable成员

            /// <summary>
            /// Fills every column field by looking up the column name in the current Columns
            /// collection. This makes the fields consistent with whatever columns the table really
            /// holds, for example after Clone has copied a schema in. Names are looked up one by
            /// one, and a name that is not present gives null, so the matching field becomes null.
            /// Typed accessors that use that field then fail at use rather than here.
            /// </summary>
            internal void InitVars()
            {
                // The DataColumnCollection string indexer matches the exact name first and falls
                // back to a case-insensitive match. So id resolves here as long as the schema has
                // a column called id in any casing, and the lookup returns null only when no such
                // column exists.
                this.columnid = base.Columns["id"];
                this.columnguid = base.Columns["guid"];
                this.columnccode = base.Columns["ccode"];
                this.columnddate = base.Columns["ddate"];
                this.columncoriinvno = base.Columns["coriinvno"];
                this.columncgeneralordercode = base.Columns["cgeneralordercode"];
                this.columndcreatedate = base.Columns["dcreatedate"];
                this.columncvencode = base.Columns["cvencode"];
                this.columncvenname = base.Columns["cvenname"];
                this.columncvenabbname = base.Columns["cvenabbname"];
                // The lookup key uses the same mixed casing as the column created in InitClass.
                // Keeping the two spellings identical avoids relying on the case-insensitive
                // fallback.
                this.columncVenEnName = base.Columns["cVenEnName"];
                this.columncinsteadcode = base.Columns["cinsteadcode"];
                this.columncinsteadname = base.Columns["cinsteadname"];
                this.columncdepcode = base.Columns["cdepcode"];
                this.columncdepname = base.Columns["cdepname"];
                this.columncpersoncode = base.Columns["cpersoncode"];
                this.columncpersonname = base.Columns["cpersonname"];
                this.columniimbustype = base.Columns["iimbustype"];
                this.columncimbustype = base.Columns["cimbustype"];
                this.columncptcode = base.Columns["cptcode"];
                this.columncptname = base.Columns["cptname"];
                this.columncinvoicetypecode = base.Columns["cinvoicetypecode"];
                this.columncinvoicetypename = base.Columns["cinvoicetypename"];
                this.columnitmid = base.Columns["itmid"];
                this.columnctmcode = base.Columns["ctmcode"];
                this.columnctmname = base.Columns["ctmname"];
                this.columnctransordercode = base.Columns["ctransordercode"];
                this.columniincotermid = base.Columns["iincotermid"];
                this.columncincotermcode = base.Columns["cincotermcode"];
                this.columnccreditcode = base.Columns["ccreditcode"];
                this.columndcreditdate = base.Columns["dcreditdate"];
                this.columnccreditbank = base.Columns["ccreditbank"];
                this.columnccreditbankaccount = base.Columns["ccreditbankaccount"];
                this.columncpaycode = base.Columns["cpaycode"];
                this.columncpayname = base.Columns["cpayname"];
                this.columnfgeneraloverflowrange = base.Columns["fgeneraloverflowrange"];
                this.columncgatheringplan = base.Columns["cgatheringplan"];
                this.columnicreditdays = base.Columns["icreditdays"];
                this.columndcreditstart = base.Columns["dcreditstart"];
                this.columndgatheringdate = base.Columns["dgatheringdate"];
                this.columndportdate = base.Columns["dportdate"];
                this.columncsvencode = base.Columns["csvencode"];
                this.columncsvenname = base.Columns["csvenname"];
                // The underscore is part of the column name and must match the name given in
                // InitClass exactly. Otherwise this field comes back null even though the column
                // exists under another spelling.
                this.columncexch_code = base.Columns["cexch_code"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columnfexchrate = base.Columns["fexchrate"];
                this.columnidec = base.Columns["idec"];
                this.columnbcal = base.Columns["bcal"];
                this.columncaportcode = base.Columns["caportcode"];
                this.columncaportname = base.Columns["caportname"];
                this.columniaportid = base.Columns["iaportid"];
                this.columncaportenglish = base.Columns["caportenglish"];
                this.columncsportcode = base.Columns["csportcode"];
                this.columncsportname = base.Columns["csportname"];
                this.columnisportid = base.Columns["isportid"];
                this.columncsportenglish = base.Columns["csportenglish"];
                this.columncarrivalplace = base.Columns["carrivalplace"];
                this.columncmemo = base.Columns["cmemo"];
                this.columndpayment = base.Columns["dpayment"];
                this.columndcalc = base.Columns["dcalc"];
                this.columncoperatorcode = base.Columns["coperatorcode"];
                this.columncmaker = base.Columns["cmaker"];
                this.columncverifier = base.Columns["cverifier"];
                this.columndverifierdate = base.Columns["dverifierdate"];
                this.columniverifystate = base.Columns["iverifystate"];
                this.columnivtid = base.Columns["ivtid"];
                this.columnufts = base.Columns["ufts"];
                this.columncvouchtype = base.Columns["cvouchtype"];
                // The mixed casing in iCalcMark matches the name used in InitClass, so the
                // exact-match path is taken.
                this.columniCalcMark = base.Columns["iCalcMark"];
                this.columnbiminit = base.Columns["biminit"];
                this.columnbapinit = base.Columns["bapinit"];
                this.columniorderid = base.Columns["iorderid"];
                this.columnipayment = base.Columns["ipayment"];
                this.columncpayment = base.Columns["cpayment"];
                this.columncsccode = base.Columns["csccode"];
                this.columncscname = base.Columns["cscname"];
                this.columncscenname = base.Columns["cscenname"];
                this.columnccancelno = base.Columns["ccancelno"];
                // The cdefine1 to cdefine16 fields are re-read in the same sequence InitClass
                // creates them. Their column types differ, but the lookup here is by name only, so
                // type changes in InitClass need no change here.
                this.columncdefine1 = base.Columns["cdefine1"];
                this.columncdefine2 = base.Columns["cdefine2"];
                this.columncdefine3 = base.Columns["cdefine3"];
                this.columncdefine4 = base.Columns["cdefine4"];
                this.columncdefine5 = base.Columns["cdefine5"];
                this.columncdefine6 = base.Columns["cdefine6"];
                this.columncdefine7 = base.Columns["cdefine7"];
                this.columncdefine8 = base.Columns["cdefine8"];
                this.columncdefine9 = base.Columns["cdefine9"];
                this.columncdefine10 = base.Columns["cdefine10"];
                this.columncdefine11 = base.Columns["cdefine11"];
                this.columncdefine12 = base.Columns["cdefine12"];
                this.columncdefine13 = base.Columns["cdefine13"];
                this.columncdefine14 = base.Columns["cdefine14"];
                this.columncdefine15 = base.Columns["cdefine15"];
                this.columncdefine16 = base.Columns["cdefine16"];
                // The cvendefine1 to cvendefine16 fields follow the cdefine block, matching how
                // InitClass orders them. A column added to InitClass also needs a line here, or
                // its field stays unset after Clone.
                this.columncvendefine1 = base.Columns["cvendefine1"];
                this.columncvendefine2 = base.Columns["cvendefine2"];
                this.columncvendefine3 = base.Columns["cvendefine3"];
                this.columncvendefine4 = base.Columns["cvendefine4"];
                this.columncvendefine5 = base.Columns["cvendefine5"];
                this.columncvendefine6 = base.Columns["cvendefine6"];
                this.columncvendefine7 = base.Columns["cvendefine7"];
                this.columncvendefine8 = base.Columns["cvendefine8"];
                this.columncvendefine9 = base.Columns["cvendefine9"];
                this.columncvendefine10 = base.Columns["cvendefine10"];
                this.columncvendefine11 = base.Columns["cvendefine11"];
                this.columncvendefine12 = base.Columns["cvendefine12"];
                this.columncvendefine13 = base.Columns["cvendefine13"];
                this.columncvendefine14 = base.Columns["cvendefine14"];
                this.columncvendefine15 = base.Columns["cvendefine15"];
                this.columncvendefine16 = base.Columns["cvendefine16"];
                this.columndmodifydate = base.Columns["dmodifydate"];
                this.columncmodifier = base.Columns["cmodifier"];
                this.columndcreatesystime = base.Columns["dcreatesystime"];
                // This is the last field, matching the last column created in InitClass at ordinal
                // 113.
                this.columndmodifysystime = base.Columns["dmodifysystime"];
            }

			/// <summary>
			/// Builds the table schema from scratch. It creates each DataColumn, stores it in its
			/// field and appends it to Columns. Every column is built with a null expression, so
			/// none is computed and all values are stored. Every column uses MappingType.Element,
			/// so each one is written as a child XML element when the table is serialized. The
			/// position in which each column is added becomes its ordinal, and that ordinal is the
			/// index AddUnInvoiceHeaderRow uses in ItemArray.
			/// </summary>
			private void InitClass()
			{
            #region HeaderTable
			// id is created first, so it gets ordinal 0 and takes the first element of ItemArray.
			// It is an int column with no auto-increment, key or null rule set here, so every
			// value comes from the caller.
			this.columnid = new System.Data.DataColumn("id", typeof(int), null, System.Data.MappingType.Element);
            // Adding the column fixes its ordinal. Moving this pair of lines elsewhere in the
            // method would shift the ordinals of every column after it out of step with
            // AddUnInvoiceHeaderRow.
            base.Columns.Add(this.columnid);
            this.columnguid = new System.Data.DataColumn("guid", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnguid);
            this.columnccode = new System.Data.DataColumn("ccode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnccode);
            // DateTime columns such as ddate take values converted by ADO.NET. Through
            // AddUnInvoiceHeaderRow they always receive a real DateTime, never DBNull.
            this.columnddate = new System.Data.DataColumn("ddate", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnddate);
            this.columncoriinvno = new System.Data.DataColumn("coriinvno", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncoriinvno);
            this.columncgeneralordercode = new System.Data.DataColumn("cgeneralordercode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncgeneralordercode);
            this.columndcreatedate = new System.Data.DataColumn("dcreatedate", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndcreatedate);
            this.columncvencode = new System.Data.DataColumn("cvencode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvencode);
            this.columncvenname = new System.Data.DataColumn("cvenname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvenname);
            this.columncvenabbname = new System.Data.DataColumn("cvenabbname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvenabbname);
            this.columncVenEnName = new System.Data.DataColumn("cVenEnName", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncVenEnName);
            this.columncinsteadcode = new System.Data.DataColumn("cinsteadcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncinsteadcode);
            this.columncinsteadname = new System.Data.DataColumn("cinsteadname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncinsteadname);
            this.columncdepcode = new System.Data.DataColumn("cdepcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdepcode);
            this.columncdepname = new System.Data.DataColumn("cdepname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdepname);
            this.columncpersoncode = new System.Data.DataColumn("cpersoncode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncpersoncode);
            this.columncpersonname = new System.Data.DataColumn("cpersonname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncpersonname);
            // iimbustype is an int column that pairs with the string column cimbustype next to it.
            // The two are separate columns, and nothing in this schema keeps their values
            // consistent with each other.
            this.columniimbustype = new System.Data.DataColumn("iimbustype", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columniimbustype);
            this.columncimbustype = new System.Data.DataColumn("cimbustype", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncimbustype);
            this.columncptcode = new System.Data.DataColumn("cptcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncptcode);
            this.columncptname = new System.Data.DataColumn("cptname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncptname);
            this.columncinvoicetypecode = new System.Data.DataColumn("cinvoicetypecode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncinvoicetypecode);
            this.columncinvoicetypename = new System.Data.DataColumn("cinvoicetypename", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncinvoicetypename);
            this.columnitmid = new System.Data.DataColumn("itmid", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnitmid);
            this.columnctmcode = new System.Data.DataColumn("ctmcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnctmcode);
            this.columnctmname = new System.Data.DataColumn("ctmname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnctmname);
            this.columnctransordercode = new System.Data.DataColumn("ctransordercode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnctransordercode);
            this.columniincotermid = new System.Data.DataColumn("iincotermid", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columniincotermid);
            this.columncincotermcode = new System.Data.DataColumn("cincotermcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncincotermcode);
            this.columnccreditcode = new System.Data.DataColumn("ccreditcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnccreditcode);
            this.columndcreditdate = new System.Data.DataColumn("dcreditdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndcreditdate);
            this.columnccreditbank = new System.Data.DataColumn("ccreditbank", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnccreditbank);
            this.columnccreditbankaccount = new System.Data.DataColumn("ccreditbankaccount", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnccreditbankaccount);
            this.columncpaycode = new System.Data.DataColumn("cpaycode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncpaycode);
            this.columncpayname = new System.Data.DataColumn("cpayname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncpayname);
            // fgeneraloverflowrange is stored as decimal, so values keep decimal precision instead
            // of binary floating-point rounding. Writes from float or double sources are converted
            // when they are assigned.
            this.columnfgeneraloverflowrange = new System.Data.DataColumn("fgeneraloverflowrange", typeof(decimal), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnfgeneraloverflowrange);
            this.columncgatheringplan = new System.Data.DataColumn("cgatheringplan", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncgatheringplan);
            this.columnicreditdays = new System.Data.DataColumn("icreditdays", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnicreditdays);
            this.columndcreditstart = new System.Data.DataColumn("dcreditstart", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndcreditstart);
            this.columndgatheringdate = new System.Data.DataColumn("dgatheringdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndgatheringdate);
            this.columndportdate = new System.Data.DataColumn("dportdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndportdate);
            this.columncsvencode = new System.Data.DataColumn("csvencode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncsvencode);
            this.columncsvenname = new System.Data.DataColumn("csvenname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncsvenname);
            // cexch_code is added at ordinal 43. Counting from id at 0, each earlier column adds
            // one, so the 44th argument of AddUnInvoiceHeaderRow lands here.
            this.columncexch_code = new System.Data.DataColumn("cexch_code", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncexch_code);
            this.columncexch_name = new System.Data.DataColumn("cexch_name", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncexch_name);
            // fexchrate is created two columns after cexch_code, at ordinal 45, and is typed
            // decimal. An exchange rate of 6.8123 therefore stays exactly 6.8123 in the table.
            this.columnfexchrate = new System.Data.DataColumn("fexchrate", typeof(decimal), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnfexchrate);
            this.columnidec = new System.Data.DataColumn("idec", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnidec);
            // bcal is a bool column. AddUnInvoiceHeaderRow always stores true or false, so it
            // never holds DBNull when a row comes from that method.
            this.columnbcal = new System.Data.DataColumn("bcal", typeof(bool), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnbcal);
            this.columncaportcode = new System.Data.DataColumn("caportcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncaportcode);
            this.columncaportname = new System.Data.DataColumn("caportname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncaportname);
            this.columniaportid = new System.Data.DataColumn("iaportid", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columniaportid);
            this.columncaportenglish = new System.Data.DataColumn("caportenglish", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncaportenglish);
            this.columncsportcode = new System.Data.DataColumn("csportcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncsportcode);
            this.columncsportname = new System.Data.DataColumn("csportname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncsportname);
            this.columnisportid = new System.Data.DataColumn("isportid", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnisportid);
            this.columncsportenglish = new System.Data.DataColumn("csportenglish", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncsportenglish);
            this.columncarrivalplace = new System.Data.DataColumn("carrivalplace", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncarrivalplace);
            this.columncmemo = new System.Data.DataColumn("cmemo", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncmemo);
            this.columndpayment = new System.Data.DataColumn("dpayment", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndpayment);
            this.columndcalc = new System.Data.DataColumn("dcalc", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndcalc);
            this.columncoperatorcode = new System.Data.DataColumn("coperatorcode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncoperatorcode);
            this.columncmaker = new System.Data.DataColumn("cmaker", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncmaker);
            this.columncverifier = new System.Data.DataColumn("cverifier", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncverifier);
            this.columndverifierdate = new System.Data.DataColumn("dverifierdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndverifierdate);
            this.columniverifystate = new System.Data.DataColumn("iverifystate", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columniverifystate);
            this.columnivtid = new System.Data.DataColumn("ivtid", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnivtid);
            // ufts is a plain string column. Whatever text the caller passes is stored unchanged,
            // with no parsing or conversion here.
            this.columnufts = new System.Data.DataColumn("ufts", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnufts);
            this.columncvouchtype = new System.Data.DataColumn("cvouchtype", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvouchtype);
            // iCalcMark uses byte, so it only holds values from 0 to 255. AddUnInvoiceHeaderRow
            // takes a byte, which keeps it in range. A write through the row indexer with a larger
            // int, for example 300, fails the conversion and throws instead of wrapping.
            this.columniCalcMark = new System.Data.DataColumn("iCalcMark", typeof(byte), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columniCalcMark);
            this.columnbiminit = new System.Data.DataColumn("biminit", typeof(bool), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnbiminit);
            this.columnbapinit = new System.Data.DataColumn("bapinit", typeof(bool), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnbapinit);
            this.columniorderid = new System.Data.DataColumn("iorderid", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columniorderid);
            this.columnipayment = new System.Data.DataColumn("ipayment", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnipayment);
            this.columncpayment = new System.Data.DataColumn("cpayment", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncpayment);
            this.columncsccode = new System.Data.DataColumn("csccode", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncsccode);
            this.columncscname = new System.Data.DataColumn("cscname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncscname);
            this.columncscenname = new System.Data.DataColumn("cscenname", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncscenname);
            this.columnccancelno = new System.Data.DataColumn("ccancelno", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnccancelno);
            // cdefine1 starts the sixteen cdefine columns at ordinal 78. Despite the shared
            // prefix, their types differ: cdefine4 and cdefine6 are DateTime, cdefine5 and
            // cdefine15 are int, cdefine7 is decimal, cdefine16 is float, and the rest are string.
            // A caller filling these must use each column's own type.
            this.columncdefine1 = new System.Data.DataColumn("cdefine1", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine1);
            this.columncdefine2 = new System.Data.DataColumn("cdefine2", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine2);
            this.columncdefine3 = new System.Data.DataColumn("cdefine3", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine3);
            this.columncdefine4 = new System.Data.DataColumn("cdefine4", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine4);
            this.columncdefine5 = new System.Data.DataColumn("cdefine5", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine5);
            this.columncdefine6 = new System.Data.DataColumn("cdefine6", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine6);
            this.columncdefine7 = new System.Data.DataColumn("cdefine7", typeof(decimal), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine7);
            this.columncdefine8 = new System.Data.DataColumn("cdefine8", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine8);
            this.columncdefine9 = new System.Data.DataColumn("cdefine9", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine9);
            this.columncdefine10 = new System.Data.DataColumn("cdefine10", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine10);
            this.columncdefine11 = new System.Data.DataColumn("cdefine11", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine11);
            this.columncdefine12 = new System.Data.DataColumn("cdefine12", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine12);
            this.columncdefine13 = new System.Data.DataColumn("cdefine13", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine13);
            this.columncdefine14 = new System.Data.DataColumn("cdefine14", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine14);
            this.columncdefine15 = new System.Data.DataColumn("cdefine15", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine15);
            // cdefine16 is float, which holds about seven significant digits. A value such as
            // 1234567.89 is stored as roughly 1234568, with a small rounding error.
            this.columncdefine16 = new System.Data.DataColumn("cdefine16", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncdefine16);
            // cvendefine1 starts the sixteen cvendefine columns at ordinal 94. Most are strings.
            // cvendefine11 and cvendefine12 are int, cvendefine13 and cvendefine14 are double, and
            // cvendefine15 and cvendefine16 are DateTime.
            this.columncvendefine1 = new System.Data.DataColumn("cvendefine1", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine1);
            this.columncvendefine2 = new System.Data.DataColumn("cvendefine2", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine2);
            this.columncvendefine3 = new System.Data.DataColumn("cvendefine3", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine3);
            this.columncvendefine4 = new System.Data.DataColumn("cvendefine4", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine4);
            this.columncvendefine5 = new System.Data.DataColumn("cvendefine5", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine5);
            this.columncvendefine6 = new System.Data.DataColumn("cvendefine6", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine6);
            this.columncvendefine7 = new System.Data.DataColumn("cvendefine7", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine7);
            this.columncvendefine8 = new System.Data.DataColumn("cvendefine8", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine8);
            this.columncvendefine9 = new System.Data.DataColumn("cvendefine9", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine9);
            this.columncvendefine10 = new System.Data.DataColumn("cvendefine10", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine10);
            this.columncvendefine11 = new System.Data.DataColumn("cvendefine11", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine11);
            this.columncvendefine12 = new System.Data.DataColumn("cvendefine12", typeof(int), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine12);
            // cvendefine13 is double, not decimal. Unlike fexchrate, amounts stored here are
            // binary floating-point and may show rounding, such as 0.1 + 0.2 not equalling 0.3
            // exactly.
            this.columncvendefine13 = new System.Data.DataColumn("cvendefine13", typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine13);
            this.columncvendefine14 = new System.Data.DataColumn("cvendefine14", typeof(double), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine14);
            this.columncvendefine15 = new System.Data.DataColumn("cvendefine15", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine15);
            this.columncvendefine16 = new System.Data.DataColumn("cvendefine16", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncvendefine16);
            // The four audit-style columns at the end (dmodifydate, cmodifier, dcreatesystime,
            // dmodifysystime) are ordinary stored columns. Nothing in this schema fills them
            // automatically, so their values come only from callers.
            this.columndmodifydate = new System.Data.DataColumn("dmodifydate", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndmodifydate);
            this.columncmodifier = new System.Data.DataColumn("cmodifier", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columncmodifier);
            this.columndcreatesystime = new System.Data.DataColumn("dcreatesystime", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndcreatesystime);
            // dmodifysystime is added last, at ordinal 113, which brings the table to 114 columns.
            // A new column appended after it would get ordinal 114. It would also need a field
            // assignment in InitVars and an extra parameter and ItemArray entry at the end of
            // AddUnInvoiceHeaderRow to stay in step.
            this.columndmodifysystime = new System.Data.DataColumn("dmodifysystime", typeof(System.DateTime), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columndmodifysystime);
            #endregion
			}
            #endregion
		}
		#endregion
	}
}
