/*
 * Defines a strongly typed ADO.NET table of credit header rows inside the Credit data set. Callers
 * read rows through a typed indexer or foreach, add rows either as ready-made row objects or by
 * passing one value per column, and subscribe to four row events whose add and remove accessors
 * lock on the table. InitVars binds the column fields that the internal accessors return by
 * looking up each column by name in the table's Columns collection. Clone reruns that binding on
 * the copy so the copy's fields point at its own columns. The long AddCreditHeaderRow overload
 * assigns values by ordinal, so its argument order must stay in step with the table's column
 * order.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class Credit : IMDataSet {
        
        public partial class CreditHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Returns the column object that InitVars bound for the dprepaydate column. It is null
            /// until InitVars has run, and also when the table has no column of that name, because
            /// the lookup in InitVars returns null instead of throwing. The accessor is internal,
            /// so it serves code in this assembly that needs the DataColumn itself rather than a
            /// row value.
            /// </summary>
            internal global::System.Data.DataColumn dprepaydateColumn {
                get {
                    return this.columndprepaydate;
                }
            }

            /// <summary>
            /// Hands back the cmodifier column field that InitVars set. It holds whatever that name
            /// lookup produced, so it can be null if the column is missing or InitVars has not run
            /// yet.
            /// </summary>
            internal global::System.Data.DataColumn cmodifierColumn {
                get {
                    return this.columncmodifier;
                }
            }

            /// <summary>
            /// Exposes the dverifysystime column bound in InitVars. Like the other column
            /// accessors, it does no lookup of its own, so it is only as current as the last
            /// InitVars call on this instance.
            /// </summary>
            internal global::System.Data.DataColumn dverifysystimeColumn {
                get {
                    return this.columndverifysystime;
                }
            }

            /// <summary>
            /// Exposes the dcreatesystime column field. A clone made through Clone gets its own
            /// value here because Clone calls InitVars on the copy. Without that call, the copy's
            /// field would not refer to a column the copy holds.
            /// </summary>
            internal global::System.Data.DataColumn dcreatesystimeColumn {
                get {
                    return this.columndcreatesystime;
                }
            }

            /// <summary>
            /// Exposes the dmodifysystime column field. It has the same null rules as the other
            /// column accessors: null before InitVars, and null when no column has this exact name.
            /// </summary>
            internal global::System.Data.DataColumn dmodifysystimeColumn {
                get {
                    return this.columndmodifysystime;
                }
            }

            /// <summary>
            /// Gives typed access by position. Rows[index] throws IndexOutOfRangeException for an
            /// index below zero or at or beyond Rows.Count. The cast succeeds only when the stored
            /// row is a CreditHeaderRow and throws InvalidCastException otherwise. For example,
            /// with three rows, indexes 0 to 2 are valid and 3 throws.
            /// </summary>
            public CreditHeaderRow this[int index] {
                get {
                    return ((CreditHeaderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Publishes the row-changed notification as a typed event. Subscribers receive the
            /// typed handler delegate, not the generic DataRowChangeEventHandler. Only adding and
            /// removing handlers happens here.
            /// </summary>
            public event CreditHeaderRowChangeEventHandler CreditHeaderRowChanged {
                // MethodImplOptions.Synchronized makes the accessor take a lock on this table
                // instance for its duration. Two threads subscribing at once therefore cannot both
                // read the old delegate and lose one handler in the combine. Any other code that
                // locks on the table instance competes for the same lock.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Combining delegates stores a new multicast delegate in the backing field.
                    // Adding the same handler twice registers it twice, and it is then invoked
                    // twice per notification.
                    this.creditHeaderRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    // Removing a handler that was never added leaves the field as it was. When a
                    // handler was added twice, one removal takes out only its last occurrence.
                    this.creditHeaderRowChanged -= value;
                }
            }
            
            /// <summary>
            /// Publishes the row-changing notification with the same locking accessors as
            /// CreditHeaderRowChanged. Subscription order does not matter for thread safety because
            /// every add and remove holds the instance lock.
            /// </summary>
            public event CreditHeaderRowChangeEventHandler CreditHeaderRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.creditHeaderRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.creditHeaderRowChanging -= value;
                }
            }
            
            /// <summary>
            /// Publishes the row-deleted notification. Its accessors lock on the same instance as
            /// the other three events, so subscriptions to different events also wait on each
            /// other.
            /// </summary>
            public event CreditHeaderRowChangeEventHandler CreditHeaderRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.creditHeaderRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.creditHeaderRowDeleted -= value;
                }
            }
            
            /// <summary>
            /// Publishes the row-deleting notification. It has the same add and remove rules as the
            /// other events: duplicates stack, and removal drops the last matching entry.
            /// </summary>
            public event CreditHeaderRowChangeEventHandler CreditHeaderRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.creditHeaderRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.creditHeaderRowDeleting -= value;
                }
            }
            
            /// <summary>
            /// Attaches an existing row. Rows.Add throws ArgumentNullException for null. It throws
            /// ArgumentException when the row already belongs to this table or was created by
            /// another table. Constraint checks such as a unique key apply when the row is
            /// attached.
            /// </summary>
            public void AddCreditHeaderRow(CreditHeaderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and attaches one row from one argument per column and returns that row. Many
            /// parameters are value types (DateTime, int, short, decimal, double, bool) and cannot
            /// be null. Through this overload those columns therefore always receive a concrete
            /// value, for example default(DateTime) if the caller passes it. A caller who needs an
            /// empty value there has to change the row after it is added.
            /// </summary>
            public CreditHeaderRow AddCreditHeaderRow(string guid, int id, string cgeneralordercode, string ccreditoutercode, string ccreditcode, System.DateTime dcreditdate, string ccreditbank, string ccreditbankaccount, string ccreditbankaddr, string ccreditbankenaddr1, string ccreditbankenaddr2, string ccreditbankenaddr3, string ccreditbankenaddr4, string ccreditbackensure, string ccreditman, string ccreditmanaddr, string ccreditmanebaddr1, string ccreditmanebaddr2, string ccreditmanebaddr3, string ccreditmanebaddr4, string cbeneficiary, string cbeneficiaryaddr, string cbeneficiaryenaddr1, string cbeneficiaryenaddr2, string cbeneficiaryenaddr3, string cbeneficiaryenaddr4, string cinformbank, string cbname, string cbcode, string cbaccount, string cpaybank, string cpaybankaccount, string cpayperson, System.DateTime dcreditvaliddate, string ccreditvaliddesc, string ccreditvalidsite, System.DateTime dsubmitdate, decimal fcreditmoney, string cenglishcreditmoney, short ipaystyle, short ipayday, short icancelid, short iconvertid, string csccode, string csportcode, string caportcode, string ctportcode, short ibatchshippingid, short itransportid, System.DateTime dlastedshippingdate, string cvouchitem, string cotheritem, string cincotermcode, string cvencode, string ctmcode, short iimbustype, string cptcode, string cexch_name, decimal fexchrate, decimal fensuremoney, string cdepcode, string cpersoncode, string csvencode, string cdefine1, string cdefine2, string cdefine3, System.DateTime cdefine4, int cdefine5, System.DateTime cdefine6, decimal cdefine7, string cdefine8, string cdefine9, string cdefine10, string cdefine11, string cdefine12, string cdefine13, string cdefine14, int cdefine15, double cdefine16, string cmemos, string cinvgeneraldesc, decimal fsummoney, string cchinesesummoney, string cenglishsummoney, decimal fnatsummoney, decimal fexsettleupmoney, System.DateTime dexsettleupdate, System.DateTime ddate, string cmaker, string ccloser, string cverifier, System.DateTime dverifierdate, int iverifystate, int iflowstate, int ireturncount, string calter, System.DateTime dalterdate, string ufts, int ivtid, string cvouchtype, int idec, bool bcal, bool iswfcontrolled, System.DateTime dclosedate, string cpaystyle, string cpayday, string ccancel, string cconvert, string cscname, string cSCEnName, int isportid, string csportname, string csportenglish, int iaportid, string caportname, string caportenglish, int itportid, string ctportname, string ctportenglish, string cbatchshipping, string ctransport, int iincotermid, string cVenName, string cVenAbbName, string cVenEnName, string cVenDefine1, string cVenDefine2, string cVenDefine3, string cVenDefine4, string cVenDefine5, string cVenDefine6, string cVenDefine7, string cVenDefine8, string cVenDefine9, string cVenDefine10, int cVenDefine11, int cVenDefine12, double cVenDefine13, double cVenDefine14, System.DateTime cVenDefine15, System.DateTime cVenDefine16, string ctmname, int itmid, string cimbustype, string cptname, string cexch_code, string cdepname, string cpersonname, string csvenname, string cverifystate, int bVerifOrNot, int bCloseOrNot, System.DateTime dmodifydate, System.DateTime dprepaydate, string cmodifier, System.DateTime dverifysystime, System.DateTime dcreatesystime, System.DateTime dmodifysystime) {
                // NewRow creates a detached row with this table's schema and column defaults. The
                // cast succeeds only if the table's row factory produces CreditHeaderRow
                // instances, and it throws InvalidCastException otherwise.
                CreditHeaderRow rowCreditHeaderRow = ((CreditHeaderRow)(this.NewRow()));
                // ItemArray assigns values by position: guid goes to column ordinal 0, id to
                // ordinal 1, and so on. Swapping two arguments of the same type, such as
                // ccreditbank and ccreditbankaccount, compiles and runs but stores each value in
                // the other's column. An array longer than Columns.Count throws. A value that
                // cannot be stored as its column's data type also raises an exception, and the row
                // is then never added.
                rowCreditHeaderRow.ItemArray = new object[] {
                        guid,
                        id,
                        cgeneralordercode,
                        ccreditoutercode,
                        ccreditcode,
                        dcreditdate,
                        ccreditbank,
                        ccreditbankaccount,
                        ccreditbankaddr,
                        ccreditbankenaddr1,
                        ccreditbankenaddr2,
                        ccreditbankenaddr3,
                        ccreditbankenaddr4,
                        ccreditbackensure,
                        ccreditman,
                        ccreditmanaddr,
                        ccreditmanebaddr1,
                        ccreditmanebaddr2,
                        ccreditmanebaddr3,
                        ccreditmanebaddr4,
                        cbeneficiary,
                        cbeneficiaryaddr,
                        cbeneficiaryenaddr1,
                        cbeneficiaryenaddr2,
                        cbeneficiaryenaddr3,
                        cbeneficiaryenaddr4,
                        cinformbank,
                        cbname,
                        cbcode,
                        cbaccount,
                        cpaybank,
                        cpaybankaccount,
                        cpayperson,
                        dcreditvaliddate,
                        ccreditvaliddesc,
                        ccreditvalidsite,
                        dsubmitdate,
                        fcreditmoney,
                        cenglishcreditmoney,
                        ipaystyle,
                        ipayday,
                        icancelid,
                        iconvertid,
                        csccode,
                        csportcode,
                        caportcode,
                        ctportcode,
                        ibatchshippingid,
                        itransportid,
                        dlastedshippingdate,
                        cvouchitem,
                        cotheritem,
                        cincotermcode,
                        cvencode,
                        ctmcode,
                        iimbustype,
                        cptcode,
                        cexch_name,
                        fexchrate,
                        fensuremoney,
                        cdepcode,
                        cpersoncode,
                        csvencode,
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
                        cmemos,
                        cinvgeneraldesc,
                        fsummoney,
                        cchinesesummoney,
                        cenglishsummoney,
                        fnatsummoney,
                        fexsettleupmoney,
                        dexsettleupdate,
                        ddate,
                        cmaker,
                        ccloser,
                        cverifier,
                        dverifierdate,
                        iverifystate,
                        iflowstate,
                        ireturncount,
                        calter,
                        dalterdate,
                        ufts,
                        ivtid,
                        cvouchtype,
                        idec,
                        bcal,
                        iswfcontrolled,
                        dclosedate,
                        cpaystyle,
                        cpayday,
                        ccancel,
                        cconvert,
                        cscname,
                        cSCEnName,
                        isportid,
                        csportname,
                        csportenglish,
                        iaportid,
                        caportname,
                        caportenglish,
                        itportid,
                        ctportname,
                        ctportenglish,
                        cbatchshipping,
                        ctransport,
                        iincotermid,
                        cVenName,
                        cVenAbbName,
                        cVenEnName,
                        cVenDefine1,
                        cVenDefine2,
                        cVenDefine3,
                        cVenDefine4,
                        cVenDefine5,
                        cVenDefine6,
                        cVenDefine7,
                        cVenDefine8,
                        cVenDefine9,
                        cVenDefine10,
                        cVenDefine11,
                        cVenDefine12,
                        cVenDefine13,
                        cVenDefine14,
                        cVenDefine15,
                        cVenDefine16,
                        ctmname,
                        itmid,
                        cimbustype,
                        cptname,
                        cexch_code,
                        cdepname,
                        cpersonname,
                        csvenname,
                        cverifystate,
                        bVerifOrNot,
                        bCloseOrNot,
                        dmodifydate,
                        dprepaydate,
                        cmodifier,
                        dverifysystime,
                        dcreatesystime,
                        dmodifysystime};
                // The row is attached only after every value is in place, so constraints are
                // checked against the finished values. A duplicate value in a unique or
                // primary-key column makes Add throw. In that case the row stays detached and the
                // method ends without returning it.
                this.Rows.Add(rowCreditHeaderRow);
                // Returns the same attached row instance so the caller can set further fields or
                // keep a reference without reading it back through the indexer.
                return rowCreditHeaderRow;
            }
            
            /// <summary>
            /// Enumerates through the Rows collection. A foreach over the table therefore yields
            /// the rows as object in index order, and each item needs a cast to CreditHeaderRow for
            /// typed use.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Produces a schema copy of this table as the derived type. Two steps make that
            /// possible: the CreateInstance override below lets the base cast succeed, and the
            /// InitVars call rebinds the copy's column fields.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                // The base Clone obtains its new instance through CreateInstance. Because that
                // override returns CreditHeaderDataTable, the runtime type matches and this cast
                // does not throw.
                CreditHeaderDataTable cln = ((CreditHeaderDataTable)(base.Clone()));
                // The copy's column fields must refer to the copy's own DataColumn objects.
                // Without this call, the typed accessors on the clone would not refer to columns
                // that the clone actually holds.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets framework code that creates instances, such as Clone, build this typed table
            /// instead of a plain DataTable. If it returned a plain DataTable, the cast in Clone
            /// would throw InvalidCastException.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new CreditHeaderDataTable();
            }
            
            /// <summary>
            /// Refreshes every typed column field from the Columns collection by name. It must run
            /// after the columns exist, and again on any instance whose columns were built by
            /// copying, as Clone does. It only reads and assigns fields, so calling it more than
            /// once just rebinds the same columns.
            /// </summary>
            internal void InitVars() {
                // The string indexer of DataColumnCollection returns null when no column has that
                // name. A misspelled or renamed column therefore leaves its field null without any
                // error here. The failure surfaces later, when code uses the accessor or the
                // column value.
                this.columnguid = base.Columns["guid"];
                this.columnid = base.Columns["id"];
                this.columncgeneralordercode = base.Columns["cgeneralordercode"];
                this.columnccreditoutercode = base.Columns["ccreditoutercode"];
                this.columnccreditcode = base.Columns["ccreditcode"];
                this.columndcreditdate = base.Columns["dcreditdate"];
                this.columnccreditbank = base.Columns["ccreditbank"];
                this.columnccreditbankaccount = base.Columns["ccreditbankaccount"];
                this.columnccreditbankaddr = base.Columns["ccreditbankaddr"];
                this.columnccreditbankenaddr1 = base.Columns["ccreditbankenaddr1"];
                this.columnccreditbankenaddr2 = base.Columns["ccreditbankenaddr2"];
                this.columnccreditbankenaddr3 = base.Columns["ccreditbankenaddr3"];
                this.columnccreditbankenaddr4 = base.Columns["ccreditbankenaddr4"];
                this.columnccreditbackensure = base.Columns["ccreditbackensure"];
                this.columnccreditman = base.Columns["ccreditman"];
                this.columnccreditmanaddr = base.Columns["ccreditmanaddr"];
                this.columnccreditmanebaddr1 = base.Columns["ccreditmanebaddr1"];
                this.columnccreditmanebaddr2 = base.Columns["ccreditmanebaddr2"];
                this.columnccreditmanebaddr3 = base.Columns["ccreditmanebaddr3"];
                this.columnccreditmanebaddr4 = base.Columns["ccreditmanebaddr4"];
                this.columncbeneficiary = base.Columns["cbeneficiary"];
                this.columncbeneficiaryaddr = base.Columns["cbeneficiaryaddr"];
                this.columncbeneficiaryenaddr1 = base.Columns["cbeneficiaryenaddr1"];
                this.columncbeneficiaryenaddr2 = base.Columns["cbeneficiaryenaddr2"];
                this.columncbeneficiaryenaddr3 = base.Columns["cbeneficiaryenaddr3"];
                this.columncbeneficiaryenaddr4 = base.Columns["cbeneficiaryenaddr4"];
                this.columncinformbank = base.Columns["cinformbank"];
                this.columncbname = base.Columns["cbname"];
                this.columncbcode = base.Columns["cbcode"];
                this.columncbaccount = base.Columns["cbaccount"];
                this.columncpaybank = base.Columns["cpaybank"];
                this.columncpaybankaccount = base.Columns["cpaybankaccount"];
                this.columncpayperson = base.Columns["cpayperson"];
                this.columndcreditvaliddate = base.Columns["dcreditvaliddate"];
                this.columnccreditvaliddesc = base.Columns["ccreditvaliddesc"];
                this.columnccreditvalidsite = base.Columns["ccreditvalidsite"];
                this.columndsubmitdate = base.Columns["dsubmitdate"];
                this.columnfcreditmoney = base.Columns["fcreditmoney"];
                this.columncenglishcreditmoney = base.Columns["cenglishcreditmoney"];
                this.columnipaystyle = base.Columns["ipaystyle"];
                this.columnipayday = base.Columns["ipayday"];
                this.columnicancelid = base.Columns["icancelid"];
                this.columniconvertid = base.Columns["iconvertid"];
                this.columncsccode = base.Columns["csccode"];
                this.columncsportcode = base.Columns["csportcode"];
                this.columncaportcode = base.Columns["caportcode"];
                this.columnctportcode = base.Columns["ctportcode"];
                this.columnibatchshippingid = base.Columns["ibatchshippingid"];
                this.columnitransportid = base.Columns["itransportid"];
                this.columndlastedshippingdate = base.Columns["dlastedshippingdate"];
                this.columncvouchitem = base.Columns["cvouchitem"];
                this.columncotheritem = base.Columns["cotheritem"];
                this.columncincotermcode = base.Columns["cincotermcode"];
                this.columncvencode = base.Columns["cvencode"];
                this.columnctmcode = base.Columns["ctmcode"];
                this.columniimbustype = base.Columns["iimbustype"];
                this.columncptcode = base.Columns["cptcode"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columnfexchrate = base.Columns["fexchrate"];
                this.columnfensuremoney = base.Columns["fensuremoney"];
                this.columncdepcode = base.Columns["cdepcode"];
                this.columncpersoncode = base.Columns["cpersoncode"];
                this.columncsvencode = base.Columns["csvencode"];
                // The cdefine1 to cdefine16 bindings follow the same name-lookup rule. Each field
                // is tied to the column name given in the string, so renaming a column means
                // changing its string here as well.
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
                this.columncmemos = base.Columns["cmemos"];
                this.columncinvgeneraldesc = base.Columns["cinvgeneraldesc"];
                this.columnfsummoney = base.Columns["fsummoney"];
                this.columncchinesesummoney = base.Columns["cchinesesummoney"];
                this.columncenglishsummoney = base.Columns["cenglishsummoney"];
                this.columnfnatsummoney = base.Columns["fnatsummoney"];
                this.columnfexsettleupmoney = base.Columns["fexsettleupmoney"];
                this.columndexsettleupdate = base.Columns["dexsettleupdate"];
                this.columnddate = base.Columns["ddate"];
                this.columncmaker = base.Columns["cmaker"];
                this.columnccloser = base.Columns["ccloser"];
                this.columncverifier = base.Columns["cverifier"];
                this.columndverifierdate = base.Columns["dverifierdate"];
                this.columniverifystate = base.Columns["iverifystate"];
                this.columniflowstate = base.Columns["iflowstate"];
                this.columnireturncount = base.Columns["ireturncount"];
                this.columncalter = base.Columns["calter"];
                this.columndalterdate = base.Columns["dalterdate"];
                this.columnufts = base.Columns["ufts"];
                this.columnivtid = base.Columns["ivtid"];
                this.columncvouchtype = base.Columns["cvouchtype"];
                this.columnidec = base.Columns["idec"];
                this.columnbcal = base.Columns["bcal"];
                this.columniswfcontrolled = base.Columns["iswfcontrolled"];
                this.columndclosedate = base.Columns["dclosedate"];
                this.columncpaystyle = base.Columns["cpaystyle"];
                this.columncpayday = base.Columns["cpayday"];
                this.columnccancel = base.Columns["ccancel"];
                this.columncconvert = base.Columns["cconvert"];
                this.columncscname = base.Columns["cscname"];
                this.columncSCEnName = base.Columns["cSCEnName"];
                this.columnisportid = base.Columns["isportid"];
                this.columncsportname = base.Columns["csportname"];
                this.columncsportenglish = base.Columns["csportenglish"];
                this.columniaportid = base.Columns["iaportid"];
                this.columncaportname = base.Columns["caportname"];
                this.columncaportenglish = base.Columns["caportenglish"];
                this.columnitportid = base.Columns["itportid"];
                this.columnctportname = base.Columns["ctportname"];
                this.columnctportenglish = base.Columns["ctportenglish"];
                this.columncbatchshipping = base.Columns["cbatchshipping"];
                this.columnctransport = base.Columns["ctransport"];
                this.columniincotermid = base.Columns["iincotermid"];
                this.columncVenName = base.Columns["cVenName"];
                this.columncVenAbbName = base.Columns["cVenAbbName"];
                this.columncVenEnName = base.Columns["cVenEnName"];
                // The cVenDefine1 to cVenDefine16 fields are bound the same way. A column name
                // that exists only in a different letter case should be checked against the
                // schema, so that the field refers to the intended column.
                this.columncVenDefine1 = base.Columns["cVenDefine1"];
                this.columncVenDefine2 = base.Columns["cVenDefine2"];
                this.columncVenDefine3 = base.Columns["cVenDefine3"];
                this.columncVenDefine4 = base.Columns["cVenDefine4"];
                this.columncVenDefine5 = base.Columns["cVenDefine5"];
                this.columncVenDefine6 = base.Columns["cVenDefine6"];
                this.columncVenDefine7 = base.Columns["cVenDefine7"];
                this.columncVenDefine8 = base.Columns["cVenDefine8"];
                this.columncVenDefine9 = base.Columns["cVenDefine9"];
                this.columncVenDefine10 = base.Columns["cVenDefine10"];
                this.columncVenDefine11 = base.Columns["cVenDefine11"];
                this.columncVenDefine12 = base.Columns["cVenDefine12"];
                this.columncVenDefine13 = base.Columns["cVenDefine13"];
                this.columncVenDefine14 = base.Columns["cVenDefine14"];
                this.columncVenDefine15 = base.Columns["cVenDefine15"];
                this.columncVenDefine16 = base.Columns["cVenDefine16"];
                this.columnctmname = base.Columns["ctmname"];
                this.columnitmid = base.Columns["itmid"];
                this.columncimbustype = base.Columns["cimbustype"];
                this.columncptname = base.Columns["cptname"];
                this.columncexch_code = base.Columns["cexch_code"];
                this.columncdepname = base.Columns["cdepname"];
                this.columncpersonname = base.Columns["cpersonname"];
                this.columncsvenname = base.Columns["csvenname"];
                this.columncverifystate = base.Columns["cverifystate"];
                this.columnbVerifOrNot = base.Columns["bVerifOrNot"];
                this.columnbCloseOrNot = base.Columns["bCloseOrNot"];
                this.columndmodifydate = base.Columns["dmodifydate"];
                // The last five bindings back the internal accessors dprepaydateColumn through
                // dmodifysystimeColumn. Those accessors return whatever these lines assign,
                // including null when a name is absent.
                this.columndprepaydate = base.Columns["dprepaydate"];
                this.columncmodifier = base.Columns["cmodifier"];
                this.columndverifysystime = base.Columns["dverifysystime"];
                this.columndcreatesystime = base.Columns["dcreatesystime"];
                // This is the final lookup. Once InitVars returns, every column field reflects the
                // table's current Columns collection, and later schema changes are not picked up
                // until InitVars runs again.
                this.columndmodifysystime = base.Columns["dmodifysystime"];
            }
        }
    }
}
