/*
 * Works out, for one row of a document's detail table, which cells are read-only, required or
 * editable. The rules come from the inventory archive record for the row's inventory code, and the
 * code also clears values that no longer apply. Each public entry point first stores the row index
 * in _row, and every row property reads and writes through that index. Archive records come from
 * the ICommonArchiveBF service and are kept in a static cache shared by all instances; the one
 * looked up last is held in inventoryrow, and every archive flag property reads from it.
 * InvCodeChanged and SetStates(int) rebuild states and clear values, the two GetCellEditState
 * methods only rebuild states before reading one cell back, and CalculateMassDate derives one
 * shelf-life date from the other.
 */
using System;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Framework.DataModel;
using System.Data;
using SelsaRo.U8.EX.Common;



namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// Both interfaces rest on the same archive lookup: the ICellEditState members drive the state
    /// rules, and IConfigFreeItem answers per free-item number from the archive's bConfigFree
    /// columns. The state methods themselves call IsConfigFreeItem, through _getFreeEditState.
    /// </summary>
    public class Inventory : ICellEditState, IConfigFreeItem
    {
        #region cname
        /// <summary>
        /// Column names used on the detail row. The header row is read through literal names
        /// further down (cvouchtype, iversion, ibustypeid), and so are a few detail columns
        /// (guid_source, fpuqty, fpackqty, fstnum).
        /// </summary>
        private const string _cinvcode = "cinvcode";
        private const string _csacomunitcode = "csacomunitcode";
        private const string _csacomunitname = "csacomunitname";
        private const string _fchangrate = "fchangrate";
        private const string _fquantity = "fquantity";
        private const string _fnum = "fnum";
        private const string _fquotedprice = "fquotedprice";
        private const string _fnatprice = "fquotedprice";
        private const string _fnattaxprice = "fnattaxprice";
        private const string _fprice = "fprice";
        private const string _ftaxprice = "ftaxprice";

        private const string _fgeneraloverflowrange = "fgeneraloverflowrange";
        /// <summary>
        /// foverflowrange is one of the columns SetDiscountInvEditState either nulls and locks or
        /// opens for editing.
        /// </summary>
        private const string _foverflowrange = "foverflowrange";


        /// <summary>
        /// igrouptype is read from the detail row and picks which unit columns are editable. The
        /// b-prefixed names that follow are read from the inventory archive row, not from the
        /// detail row.
        /// </summary>
        private const string _igrouptype = "igrouptype";
        private const string _binvquality = "bInvQuality";
        private const string _binvbatch = "binvbatch";
        private const string _binvtrack = "bTrack";
        private const string _binvtype = "bInvType";
        private const string _bservice = "bService";
        /// <summary>
        /// cbatch and cincode are detail values. Each is locked or required according to its own
        /// archive flag and the header's business type.
        /// </summary>
        private const string _cbatch = "cbatch";
        private const string _cincode = "cincode";

        /// <summary>
        /// Shelf-life columns on the detail row: two dates, a length and a unit. setDVDate and
        /// setDPDate read the unit as 1 for years, 2 for months and 3 for days.
        /// </summary>
        private const string _dprodate = "dprodate";
        private const string _dvdate = "dvdate";
        private const string _imassdate = "imassdate";
        private const string _imassunitid = "imassunitid";


        /// <summary>
        /// batomodel is read from the archive. iconfigstatusid, icusbomid and catoconfig_state_ are
        /// written on the detail row by SetAtoModel.
        /// </summary>
        private const string _batomodel = "batomodel";
        private const string _cconfigstatus = "cconfigstatus";
        private const string _iconfigstatusid = "iconfigstatusid";
        private const string _icusbomid = "icusbomid";
        private const string _catoconfig_state_ = "catoconfig_state_";

        /// <summary>
        /// Archive flags for free items 1 to 10. A flag that reads as UFNull.BoolValue locks the
        /// matching cfreeN cell and, when clearing is requested, empties it.
        /// </summary>
        private const string _bfree1 = "bfree1";
        private const string _bfree2 = "bfree2";
        private const string _bfree3 = "bfree3";
        private const string _bfree4 = "bfree4";
        private const string _bfree5 = "bfree5";
        private const string _bfree6 = "bfree6";
        private const string _bfree7 = "bfree7";
        private const string _bfree8 = "bfree8";
        private const string _bfree9 = "bfree9";
        private const string _bfree10 = "bfree10";

        /// <summary>
        /// Archive flags for configuration free items. SetConfigFreeState reads them through the
        /// bcongigfreeN properties, and IsConfigFreeItem builds the same column names itself as
        /// "bConfigFree" + N.
        /// </summary>
        private const string _bconfigfree1 = "bconfigfree1";
        private const string _bconfigfree2 = "bconfigfree2";
        private const string _bconfigfree3 = "bconfigfree3";
        private const string _bconfigfree4 = "bconfigfree4";
        private const string _bconfigfree5 = "bconfigfree5";
        private const string _bconfigfree6 = "bconfigfree6";
        private const string _bconfigfree7 = "bconfigfree7";
        private const string _bconfigfree8 = "bconfigfree8";
        private const string _bconfigfree9 = "bconfigfree9";
        private const string _bconfigfree10 = "bconfigfree10";

        /// <summary>
        /// Free-item value columns on the detail row, written only through the cfreeN setters.
        /// </summary>
        private const string _cfree1 = "cfree1";
        private const string _cfree2 = "cfree2";
        private const string _cfree3 = "cfree3";
        private const string _cfree4 = "cfree4";
        private const string _cfree5 = "cfree5";
        private const string _cfree6 = "cfree6";
        private const string _cfree7 = "cfree7";
        private const string _cfree8 = "cfree8";
        private const string _cfree9 = "cfree9";
        private const string _cfree10 = "cfree10";

        /// <summary>
        /// Public copy of the fnum column name, for use outside the class.
        /// </summary>
        public const string _FNUM = "fnum";

        #endregion

        private CalledContext _calledcontext = null;
        /// <summary>
        /// The first row of _header supplies document-level values such as cvouchtype, iversion and
        /// ibustypeid. _detail holds the lines whose cells are evaluated and edited.
        /// </summary>
        private UFDataTable _header;
        private UFDataTable _detail;
        /// <summary>
        /// Index into _detail.PrimaryView for the current line. Every public method sets it before
        /// using detailrow, and it keeps its value between calls.
        /// </summary>
        private int _row;
        /// <summary>
        /// Archive service. GetInventory calls it only when the static cache has no row for an
        /// inventory code.
        /// </summary>
        private ICommonArchiveBF _ibf = null;

        /// <summary>
        /// Leaves the tables and the service unset, so the row-based members work only on an
        /// instance built with the four-argument constructor.
        /// </summary>
        public Inventory()
        {
        }

        /// <summary>
        /// Keeps references to the caller's tables rather than copies, so every state and value set
        /// later lands on those same tables.
        /// </summary>
        public Inventory(UFDataTable header, UFDataTable detail, CalledContext calledcontext, ICommonArchiveBF ibf)
        {
            this._header = header;
            this._detail = detail;
            this._calledcontext = calledcontext;
            _ibf = ibf;
        }

        private UFDataRowView headerrow
        {
            get
            {
                // Index 0 assumes the header view holds at least one row.
                return this._header.PrimaryView[0];
            }
        }

        /// <summary>
        /// Resolved from _row on every access, so all detail properties follow whatever row the
        /// last public call selected.
        /// </summary>
        private UFDataRowView detailrow
        {
            get
            {
                return this._detail.PrimaryView[this._row];
            }
        }

        #region BOM fields
        /// <summary>
        /// The string getters return "" for DBNull, because DBNull.ToString() gives an empty
        /// string. The setters write only when the cell is DBNull or its text differs from the new
        /// value, so an unchanged value is not rewritten.
        /// </summary>
        private string cconfigstatus
        {
            get
            {
                return this.detailrow[_cconfigstatus].ToString();
            }
            set
            {
                if (this.detailrow[_cconfigstatus] is DBNull || this.detailrow[_cconfigstatus].ToString() != value)
                {
                    this.detailrow[_cconfigstatus] = value;
                }
            }
        }

        /// <summary>
        /// Numeric getters map DBNull to UFNull.IntValue and otherwise parse the cell's text. In
        /// the setter, UFNull.IntValue becomes DBNull, and the write is skipped entirely if the
        /// column is absent from the row's table.
        /// </summary>
        private int icusbomid
        {
            get
            {
                if (this.detailrow[_icusbomid] == DBNull.Value)
                    return UFNull.IntValue;
                return int.Parse(this.detailrow[_icusbomid].ToString());
            }
            set
            {
                // Checks the column through the table behind the underlying DataView. These config
                // setters return quietly on tables without the column, whereas the fchangrate and
                // fnum setters make no such check.
                if (!(this.detailrow.InnerDataRowView as DataRowView).DataView.Table.Columns.Contains(_icusbomid))
                    return;
                if (value == UFNull.IntValue)
                {
                    if (this.detailrow[_icusbomid] != DBNull.Value)
                    {
                        this.detailrow[_icusbomid] = DBNull.Value;
                    }
                    return;
                }

                // The comparison parses the stored text, so storing 5 over an existing 5 skips the
                // write.
                if (this.detailrow[_icusbomid] is DBNull || int.Parse(this.detailrow[_icusbomid].ToString()) != value)
                {
                    this.detailrow[_icusbomid] = value;
                }
            }
        }

        /// <summary>
        /// Same column-guarded pattern, for a text column. SetAtoModel passes either string.Empty
        /// or UFNull.StringEmptyValue here.
        /// </summary>
        private string catoconfig_state_
        {
            get
            {
                return this.detailrow[_catoconfig_state_].ToString();
            }
            set
            {
                if (!(this.detailrow.InnerDataRowView as DataRowView).DataView.Table.Columns.Contains(_catoconfig_state_))
                    return;
                if (this.detailrow[_catoconfig_state_] is DBNull || this.detailrow[_catoconfig_state_].ToString() != value)
                {
                    this.detailrow[_catoconfig_state_] = value;
                }
            }
        }

        /// <summary>
        /// Mirrors icusbomid: if the column is absent nothing is written, and UFNull.IntValue
        /// becomes DBNull.
        /// </summary>
        private int iconfigstatusid
        {
            get
            {
                if (this.detailrow[_iconfigstatusid] == DBNull.Value)
                    return UFNull.IntValue;
                return int.Parse(this.detailrow[_iconfigstatusid].ToString());
            }
            set
            {
                if (!(this.detailrow.InnerDataRowView as DataRowView).DataView.Table.Columns.Contains(_iconfigstatusid))
                    return;
                if (value == UFNull.IntValue)
                {
                    if (this.detailrow[_iconfigstatusid] != DBNull.Value)
                    {
                        this.detailrow[_iconfigstatusid] = DBNull.Value;
                    }
                    return;
                }
                if (this.detailrow[_iconfigstatusid] is DBNull || int.Parse(this.detailrow[_iconfigstatusid].ToString()) != value)
                {
                    this.detailrow[_iconfigstatusid] = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Key for the archive lookup. It is empty when the cell is DBNull, and GetCellEditState
        /// treats that as a row with nothing to evaluate.
        /// </summary>
        private string cinvcode
        {
            get
            {
                return this.detailrow[_cinvcode].ToString();
            }
        }

        /// <summary>
        /// Read-only. DBNull becomes UFNull.IntValue, which both state methods handle in the same
        /// branch as 0.
        /// </summary>
        private int igrouptype
        {
            get
            {
                if (this.detailrow[_igrouptype] == DBNull.Value)
                    return UFNull.IntValue;
                return int.Parse(this.detailrow[_igrouptype].ToString());
            }
        }

        /// <summary>
        /// csacomunitcode and csacomunitname are set to "" together with fchangrate and fnum when
        /// igrouptype is unset or 0 and clearing is requested.
        /// </summary>
        private string csacomunitcode
        {
            get
            {
                return this.detailrow[_csacomunitcode].ToString();
            }
            set
            {
                if (this.detailrow[_csacomunitcode] is DBNull || this.detailrow[_csacomunitcode].ToString() != value)
                {
                    this.detailrow[_csacomunitcode] = value;
                }
            }
        }

        private string csacomunitname
        {
            get
            {
                return this.detailrow[_csacomunitname].ToString();
            }
            set
            {
                if (this.detailrow[_csacomunitname] is DBNull || this.detailrow[_csacomunitname].ToString() != value)
                {
                    this.detailrow[_csacomunitname] = value;
                }
            }
        }

        /// <summary>
        /// Decimal form of the null mapping: UFNull.DecimalValue represents an empty cell in both
        /// directions.
        /// </summary>
        private decimal fchangrate
        {
            get
            {
                if (this.detailrow[_fchangrate] == DBNull.Value)
                    return UFNull.DecimalValue;
                return decimal.Parse(this.detailrow[_fchangrate].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (this.detailrow[_fchangrate] != DBNull.Value)
                    {
                        this.detailrow[_fchangrate] = DBNull.Value;
                    }
                    return;
                }
                // Compared numerically, so a stored 1.50 and a new 1.5 count as equal and the
                // write is skipped.
                if (this.detailrow[_fchangrate] is DBNull || decimal.Parse(this.detailrow[_fchangrate].ToString()) != value)
                {
                    this.detailrow[_fchangrate] = value;
                }
            }
        }

        /// <summary>
        /// fnum is cleared along with fchangrate when igrouptype is unset or 0. It is required for
        /// igrouptype 1 and for any other non-zero type.
        /// </summary>
        private decimal fnum
        {
            get
            {
                if (this.detailrow[_fnum] == DBNull.Value)
                    return UFNull.DecimalValue;
                return decimal.Parse(this.detailrow[_fnum].ToString());
            }
            set
            {
                if (value == UFNull.DecimalValue)
                {
                    if (this.detailrow[_fnum] != DBNull.Value)
                    {
                        this.detailrow[_fnum] = DBNull.Value;
                    }
                    return;
                }
                if (this.detailrow[_fnum] is DBNull || decimal.Parse(this.detailrow[_fnum].ToString()) != value)
                {
                    this.detailrow[_fnum] = value;
                }
            }
        }

        /// <summary>
        /// Emptied when binvbatch reads as UFNull.BoolValue and clearing is requested.
        /// </summary>
        private string cbatch
        {
            get
            {
                return this.detailrow[_cbatch].ToString();
            }
            set
            {
                if (this.detailrow[_cbatch] is DBNull || this.detailrow[_cbatch].ToString() != value)
                {
                    this.detailrow[_cbatch] = value;
                }
            }
        }

        /// <summary>
        /// Besides its own rule in both state methods, a non-empty cincode also locks cbatch in
        /// SetStatesSimple.
        /// </summary>
        private string cincode
        {
            get
            {
                return this.detailrow[_cincode].ToString();
            }
            set
            {
                if (this.detailrow[_cincode] is DBNull || this.detailrow[_cincode].ToString() != value)
                {
                    this.detailrow[_cincode] = value;
                }
            }
        }

        /// <summary>
        /// Date getters parse the cell's text with DateTime.Parse. Setters compare parsed values,
        /// and UFNull.DateValue maps to DBNull.
        /// </summary>
        private DateTime dprodate
        {
            get
            {
                if (this.detailrow[_dprodate] == DBNull.Value)
                    return UFNull.DateValue;
                return DateTime.Parse(this.detailrow[_dprodate].ToString());
            }
            set
            {
                if (value == UFNull.DateValue)
                {
                    if (this.detailrow[_dprodate] != DBNull.Value)
                    {
                        this.detailrow[_dprodate] = DBNull.Value;
                    }
                    return;
                }
                if (this.detailrow[_dprodate] is DBNull || DateTime.Parse(this.detailrow[_dprodate].ToString()) != value)
                {
                    this.detailrow[_dprodate] = value;
                }
            }
        }

        /// <summary>
        /// setDVDate writes this value starting from dprodate; setDPDate reads it as the starting
        /// point going the other way.
        /// </summary>
        private DateTime dvdate
        {
            get
            {
                if (this.detailrow[_dvdate] == DBNull.Value)
                    return UFNull.DateValue;
                return DateTime.Parse(this.detailrow[_dvdate].ToString());
            }
            set
            {
                if (value == UFNull.DateValue)
                {
                    if (this.detailrow[_dvdate] != DBNull.Value)
                    {
                        this.detailrow[_dvdate] = DBNull.Value;
                    }
                    return;
                }
                if (this.detailrow[_dvdate] is DBNull || DateTime.Parse(this.detailrow[_dvdate].ToString()) != value)
                {
                    this.detailrow[_dvdate] = value;
                }
            }
        }

        /// <summary>
        /// Shelf-life length, in the unit held by imassunitid. CalculateMassDate does nothing while
        /// it reads as UFNull.IntValue.
        /// </summary>
        private int imassdate
        {
            get
            {
                if (this.detailrow[_imassdate] == DBNull.Value)
                    return UFNull.IntValue;
                return int.Parse(this.detailrow[_imassdate].ToString());
            }
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (this.detailrow[_imassdate] != DBNull.Value)
                    {
                        this.detailrow[_imassdate] = DBNull.Value;
                    }
                    return;
                }
                if (this.detailrow[_imassdate] is DBNull || int.Parse(this.detailrow[_imassdate].ToString()) != value)
                {
                    this.detailrow[_imassdate] = value;
                }
            }
        }

        /// <summary>
        /// Unit selector for setDVDate and setDPDate. The values 1, 2 and 3 pick years, months and
        /// days; any other value, including UFNull.IntValue, leaves the target date as it was.
        /// </summary>
        private int imassunitid
        {
            get
            {
                if (this.detailrow[_imassunitid] == DBNull.Value)
                    return UFNull.IntValue;
                return int.Parse(this.detailrow[_imassunitid].ToString());
            }
            set
            {
                if (value == UFNull.IntValue)
                {
                    if (this.detailrow[_imassunitid] != DBNull.Value)
                    {
                        this.detailrow[_imassunitid] = DBNull.Value;
                    }
                    return;
                }
                if (this.detailrow[_imassunitid] is DBNull || int.Parse(this.detailrow[_imassunitid].ToString()) != value)
                {
                    this.detailrow[_imassunitid] = value;
                }
            }
        }

        /// <summary>
        /// The free-item properties have setters only. Each writes its detail cell only when the
        /// cell is DBNull or holds different text.
        /// </summary>
        private string cfree1
        {
            set
            {
                if (this.detailrow[_cfree1] is DBNull || this.detailrow[_cfree1].ToString() != value)
                {
                    this.detailrow[_cfree1] = value;
                }
            }
        }

        private string cfree2
        {
            set
            {
                if (this.detailrow[_cfree2] is DBNull || this.detailrow[_cfree2].ToString() != value)
                {
                    this.detailrow[_cfree2] = value;
                }
            }
        }

        private string cfree3
        {
            set
            {
                if (this.detailrow[_cfree3] is DBNull || this.detailrow[_cfree3].ToString() != value)
                {
                    this.detailrow[_cfree3] = value;
                }
            }
        }

        private string cfree4
        {
            set
            {
                if (this.detailrow[_cfree4] is DBNull || this.detailrow[_cfree4].ToString() != value)
                {
                    this.detailrow[_cfree4] = value;
                }
            }
        }

        private string cfree5
        {
            set
            {
                if (this.detailrow[_cfree5] is DBNull || this.detailrow[_cfree5].ToString() != value)
                {
                    this.detailrow[_cfree5] = value;
                }
            }
        }

        private string cfree6
        {
            set
            {
                if (this.detailrow[_cfree6] is DBNull || this.detailrow[_cfree6].ToString() != value)
                {
                    this.detailrow[_cfree6] = value;
                }
            }
        }

        private string cfree7
        {
            set
            {
                if (this.detailrow[_cfree7] is DBNull || this.detailrow[_cfree7].ToString() != value)
                {
                    this.detailrow[_cfree7] = value;
                }
            }
        }

        private string cfree8
        {
            set
            {
                if (this.detailrow[_cfree8] is DBNull || this.detailrow[_cfree8].ToString() != value)
                {
                    this.detailrow[_cfree8] = value;
                }
            }
        }

        private string cfree9
        {
            set
            {
                if (this.detailrow[_cfree9] is DBNull || this.detailrow[_cfree9].ToString() != value)
                {
                    this.detailrow[_cfree9] = value;
                }
            }
        }

        private string cfree10
        {
            set
            {
                if (this.detailrow[_cfree10] is DBNull || this.detailrow[_cfree10].ToString() != value)
                {
                    this.detailrow[_cfree10] = value;
                }
            }
        }

        #region Inventory archive fields



        //bool
        private bool batomodel
        {
            // Archive flags are read from inventoryrow, so GetInventory must already have loaded
            // the record for this row's code. A missing archive row or a DBNull cell gives
            // UFNull.BoolValue; otherwise the cell's text goes through bool.Parse.
            get
            {

                // The null test comes first, so an inventory code with no archive record yields
                // UFNull.BoolValue instead of throwing.
                if (inventoryrow == null || inventoryrow[_batomodel] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_batomodel].ToString());
            }
        }

        private bool binvquality
        {
            // Decides whether dprodate and dvdate are required or locked.
            get
            {

                if (inventoryrow == null || inventoryrow[_binvquality] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_binvquality].ToString());
            }
        }

        private bool binvbatch
        {
            // Decides whether cbatch may be entered.
            get
            {

                if (inventoryrow == null || inventoryrow[_binvbatch] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_binvbatch].ToString());
            }
        }

        private bool binvtrack
        {
            // Decides whether cincode may be entered.
            get
            {

                if (inventoryrow == null || inventoryrow[_binvtrack] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_binvtrack].ToString());
            }
        }


        private bool binvtype
        {
            // When true, SetDiscountInvEditState nulls and locks the quantity and price columns of
            // the row.
            get
            {

                if (inventoryrow == null || inventoryrow[_binvtype] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_binvtype].ToString());
            }
        }

        private bool bservice
        {
            get
            {

                if (inventoryrow == null || inventoryrow[_bservice] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bservice].ToString());
            }
        }

        private bool bfree1
        {
            // bfree1 to bfree10 each decide whether the matching cfreeN column is locked, in both
            // state methods.
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree1] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree1].ToString());
            }
        }

        private bool bfree2
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree2] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree2].ToString());
            }
        }

        private bool bfree3
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree3] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree3].ToString());
            }
        }

        private bool bfree4
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree4] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree4].ToString());
            }
        }

        private bool bfree5
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree5] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree5].ToString());
            }
        }

        private bool bfree6
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree6] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree6].ToString());
            }
        }

        private bool bfree7
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree7] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree7].ToString());
            }
        }

        private bool bfree8
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree8] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree8].ToString());
            }
        }

        private bool bfree9
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree9] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree9].ToString());
            }
        }

        private bool bfree10
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bfree10] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bfree10].ToString());
            }
        }

        private bool bcongigfree1
        {
            // bcongigfree1 to bcongigfree10 read the bconfigfreeN archive columns.
            // SetConfigFreeState tests them directly as booleans rather than comparing them with
            // UFNull.BoolValue.
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree1] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree1].ToString());
            }
        }

        private bool bcongigfree2
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree2] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree2].ToString());
            }
        }

        private bool bcongigfree3
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree3] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree3].ToString());
            }
        }

        private bool bcongigfree4
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree4] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree4].ToString());
            }
        }

        private bool bcongigfree5
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree5] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree5].ToString());
            }
        }

        private bool bcongigfree6
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree6] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree6].ToString());
            }
        }

        private bool bcongigfree7
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree7] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree7].ToString());
            }
        }

        private bool bcongigfree8
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree8] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree8].ToString());
            }
        }

        private bool bcongigfree9
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree9] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree9].ToString());
            }
        }

        private bool bcongigfree10
        {
            get
            {
                if (inventoryrow == null || inventoryrow[_bconfigfree10] == DBNull.Value)
                    return UFNull.BoolValue;
                return bool.Parse(inventoryrow[_bconfigfree10].ToString());
            }
        }

        #endregion

        #region ICellEditState Members

        /// <summary>
        /// Handles a change of the inbound tracking code.
        /// </summary>
        /// <param name="row"></param>
        public void InCodeChanged(int row)
        {
        }

        /// <summary>
        /// Refreshes the row after the inventory code has changed.
        /// </summary>
        /// <param name="row"></param>
        public void InvCodeChanged(int row)
        {
            // _row must be set before SetAtoModel, because it and SetStates both resolve cinvcode
            // and the cells through _row.
            this._row = row;
            // SetAtoModel loads the archive record for the new code, so SetStates sees the new
            // flags. SetStates(true) then also clears values the new inventory doesn't support.
            SetAtoModel();
            SetStates(true);
        }
        /// <summary>
        /// Calculates the expiry or production date from the shelf life.
        /// </summary>
        /// <param name="columnname"></param>
        /// <param name="row"></param>
        public void CalculateMassDate(string columnname, int row)
        {
            // Only an edit of dprodate or dvdate does anything; any other column name falls
            // through the switch.
            this._row = row;
            switch (columnname)
            {
                case _dprodate:
                    // Both the edited date and imassdate must be set. An unset imassunitid still
                    // leaves the other date unchanged, inside setDVDate.
                    if (dprodate != UFNull.DateValue && imassdate != UFNull.IntValue)
                    {
                        // Forward calculation: expiry date = production date + shelf life.
                        setDVDate();
                    }
                    break;
                case _dvdate:
                    if (dvdate != UFNull.DateValue && imassdate != UFNull.IntValue)
                    {
                        // Backward calculation: production date = expiry date − shelf life.
                        setDPDate();
                    }
                    break;
            }
        }

        /// <summary>
        /// Example: with imassunitid 2 and imassdate 6, dvdate becomes six months after dprodate.
        /// AddMonths clamps to the end of the month, so the 31st plus one month lands on the last
        /// day of a 30-day month.
        /// </summary>
        private void setDVDate()
        {
            switch (imassunitid)
            {
                case 1:
                    dvdate = dprodate.AddYears(imassdate);
                    break;
                case 2:
                    dvdate = dprodate.AddMonths(imassdate);
                    break;
                case 3:
                    dvdate = dprodate.AddDays(imassdate);
                    break;
            }
        }

        /// <summary>
        /// Negates imassdate before adding, so with unit 3 and imassdate 10, dprodate becomes
        /// dvdate minus ten days. Because of month-end clamping, going forward and then back by
        /// months does not always return the starting date.
        /// </summary>
        private void setDPDate()
        {
            switch (imassunitid)
            {
                case 1:
                    dprodate = dvdate.AddYears(-1 * imassdate);
                    break;
                case 2:
                    dprodate = dvdate.AddMonths(-1 * imassdate);
                    break;
                case 3:
                    dprodate = dvdate.AddDays(-1 * imassdate);
                    break;
            }
        }


        /// <summary>
        /// Resets the configuration fields of the current row from the archive's batomodel flag.
        /// When it is true they become 0, 0 and an empty string; otherwise they get UFNull values,
        /// which the int setters store as DBNull.
        /// </summary>
        private void SetAtoModel()
        {
            // Loads inventoryrow for this row's code, which batomodel reads from.
            GetInventory(cinvcode);
            if (batomodel)
            {
                iconfigstatusid = 0;
                icusbomid = 0;
                catoconfig_state_ = string.Empty;
            }
            else
            {
                iconfigstatusid = UFNull.IntValue;
                icusbomid = UFNull.IntValue;
                catoconfig_state_ = UFNull.StringEmptyValue;
            }
        }

        /// <summary>
        /// Looks in the static cache first and falls back to the archive service, caching the first
        /// row of the first returned table. inventoryrow is overwritten on every call, so it
        /// becomes null when neither source has a record, and every flag property then reads as
        /// UFNull.BoolValue.
        /// </summary>
        private void GetInventory(string ccode)
        {
            // The null test below treats a null from the cache as a miss.
            inventoryrow = _inventory[ccode];
            if (inventoryrow == null)
            {
                UFDataSet ds = _ibf.GetArchive(ccode);
                // A null or empty result leaves inventoryrow null and caches nothing, so the
                // service is asked again the next time that code is looked up.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    inventoryrow = ds.Tables[0].Rows[0];
                    // Added under the inventory code. The cache is static, so every Inventory
                    // instance in the process sees this entry.
                    _inventory.Add(ccode, inventoryrow);
                }

            }
        }


        /// <summary>
        /// Gets the edit state of a cell.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnname"></param>
        /// <param name="state"></param>
        public void GetCellEditState(int row, string columnname, ref CellEditState state)
        {
            // Set first, because both cinvcode and detailrow depend on it.
            this._row = row;
            // A row without an inventory code returns at once, and the state passed in by the
            // caller comes back unchanged.
            if (this.cinvcode.Length == 0)
            {
                return;
            }
            // Rebuilds the states without clearing any values (false), then reads back the state
            // of the requested column from the row.
            SetStates(false);
            state = this.detailrow.GetCellEditState(columnname);
        }

        /// <summary>
        /// Gets the edit state of a cell using the simplified rules.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="columnname"></param>
        /// <param name="state"></param>
        public void GetCellEditStateSimple(int row, string columnname, ref CellEditState state)
        {
            // There is no empty-code check here, so SetStatesSimple runs even when cinvcode is
            // empty, and GetInventory is called with an empty key.
            this._row = row;
            SetStatesSimple(false);
            state = this.detailrow.GetCellEditState(columnname);
        }

        
        /// <summary>
        /// Variant of SetStates that checks each column exists before setting its state. It adds
        /// rules tied to the voucher: the UnconsignmentDetail date rule, the EX24/EX25 isConfigFree
        /// test for cincode and cbatch, and a locked cbatch when cincode holds a value. It does not
        /// call SetConfigFreeState, and the caller shown passes false, so its clearing branches do
        /// not run from there.
        /// </summary>
        private void SetStatesSimple(bool bmodify)
        {
            GetInventory(cinvcode);

            // The same row detailrow would give, looked up once for the whole method.
            UFDataRowView currentDetailRow = this._detail.PrimaryView[this._row];
            if (this._detail.InnerTable.Columns.Contains(_igrouptype))
            {
                // igrouptype unset or 0: fchangrate, the two csacomunit columns and fnum are all
                // locked, and cleared when bmodify is true.
                if (igrouptype == UFNull.IntValue || igrouptype == 0)
                {
                    if (this._detail.InnerTable.Columns.Contains(_fchangrate))
                    {
                        currentDetailRow.SetCellEditState(_fchangrate, CellEditState.Readonly);
                    }
                    if (this._detail.InnerTable.Columns.Contains(_csacomunitcode))
                    {
                        currentDetailRow.SetCellEditState(_csacomunitcode, CellEditState.Readonly);
                    }
                    if (this._detail.InnerTable.Columns.Contains(_csacomunitname))
                    {
                        currentDetailRow.SetCellEditState(_csacomunitname, CellEditState.Readonly);
                    }
                    if (this._detail.InnerTable.Columns.Contains(_fnum))
                    {
                        currentDetailRow.SetCellEditState(_fnum, CellEditState.Readonly);
                    }
                    if (bmodify)
                    {
                        this.csacomunitcode = "";
                        this.csacomunitname = "";
                        this.fchangrate = UFNull.DecimalValue;
                        this.fnum = UFNull.DecimalValue;
                    }
                }
                else if (igrouptype == 1)
                {
                    // igrouptype 1: fchangrate locked; csacomunitname and fnum required.
                    if (this._detail.InnerTable.Columns.Contains(_fchangrate))
                    {
                        currentDetailRow.SetCellEditState(_fchangrate, CellEditState.Readonly);
                    }
                    if (this._detail.InnerTable.Columns.Contains(_csacomunitname))
                    {
                        currentDetailRow.SetCellEditState(_csacomunitname, CellEditState.Required);
                    }
                    if (this._detail.InnerTable.Columns.Contains(_fnum))
                    {
                        currentDetailRow.SetCellEditState(_fnum, CellEditState.Required);
                    }
                }
                else
                {
                    // Any other igrouptype: fchangrate required, csacomunitname locked, fnum
                    // required.
                    if (this._detail.InnerTable.Columns.Contains(_fchangrate))
                    {
                        currentDetailRow.SetCellEditState(_fchangrate, CellEditState.Required);
                    }
                    if (this._detail.InnerTable.Columns.Contains(_csacomunitname))
                    {
                        currentDetailRow.SetCellEditState(_csacomunitname, CellEditState.Readonly);
                    }
                    if (this._detail.InnerTable.Columns.Contains(_fnum))
                    {
                        currentDetailRow.SetCellEditState(_fnum, CellEditState.Required);
                    }
                }
            }

            // Runs on every call regardless of bmodify. So for a row whose binvtype flag is true,
            // the price and quantity cells are nulled even when the caller only reads a state.
            SetDiscountInvEditState(currentDetailRow);

            if (this._detail.InnerTable.Columns.Contains(_dprodate))
            {
                // Both dates are locked when the archive flag reads as UFNull.BoolValue.
                if (binvquality == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.dprodate = UFNull.DateValue;
                        this.dvdate = UFNull.DateValue;
                        this.imassdate = 0;
                        this.imassunitid = UFNull.IntValue;
                    }
                    currentDetailRow.SetCellEditState(_dprodate, CellEditState.Readonly);
                    currentDetailRow.SetCellEditState(_dvdate, CellEditState.Readonly);
                }
                else if (this._detail.TableName == "UnconsignmentDetail")
                {
                    // In UnconsignmentDetail, a row with a guid_source whose dprodate is already
                    // locked keeps its date states as they are. Every other row gets both dates
                    // required.
                    if ((currentDetailRow["guid_source"] == DBNull.Value) || (currentDetailRow.GetCellEditState(_dprodate) != CellEditState.Readonly))
                    {
                        currentDetailRow.SetCellEditState(_dprodate, CellEditState.Required);
                        currentDetailRow.SetCellEditState(_dvdate, CellEditState.Required);
                    }
                }
                else
                {
                    // In all other detail tables, both dates become required once binvquality is
                    // set.
                    currentDetailRow.SetCellEditState(_dprodate, CellEditState.Required);
                    currentDetailRow.SetCellEditState(_dvdate, CellEditState.Required);
                }
            }

            // isConfigFree controls whether cincode and cbatch get a new state when their archive
            // flags allow them. When it is false, those two states are left as they were.
            bool isConfigFree = true;
            string cvouchtype = string.Empty;
            // Upper-cased, so a stored "ex24" matches the tests below.
            cvouchtype = this._header.PrimaryView[0]["cvouchtype"].ToString().ToUpper();
            // An EX24 header whose iversion text is anything other than "1".
            if (cvouchtype == "EX24" && this._header.PrimaryView[0]["iversion"].ToString() != "1")
            {
                isConfigFree = false;
            }
            // An EX25 row that carries a non-empty guid_source.
            if (cvouchtype == "EX25" && this._detail.PrimaryView[this._row]["guid_source"].ToString() != string.Empty)
            {
                isConfigFree = false;
            }
            if (this._detail.InnerTable.Columns.Contains(_cincode))
            {
                if (binvtrack == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        // Clearing here runs before the cbatch test below, so that test sees the
                        // emptied cincode.
                        this.cincode = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cincode, CellEditState.Readonly);
                }
                else if (isConfigFree)
                {
                    // ibustypeid 5 locks cincode. A DBNull ibustypeid counts as not 5 and is never
                    // parsed.
                    if (this._header.PrimaryView[0]["ibustypeid"] != DBNull.Value && int.Parse(this._header.PrimaryView[0]["ibustypeid"].ToString()) == 5)
                    {
                        currentDetailRow.SetCellEditState(_cincode, CellEditState.Readonly);
                    }
                    else
                    {
                        currentDetailRow.SetCellEditState(_cincode, CellEditState.Required);
                    }

                }
            }
            if (this._detail.InnerTable.Columns.Contains(_cbatch))
            {
                // cbatch is locked when binvbatch reads as UFNull.BoolValue or the row already has
                // a cincode, which the block above has just settled.
                if (binvbatch == UFNull.BoolValue || this.cincode != string.Empty)
                {
                    if (bmodify)
                    {
                        this.cbatch = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cbatch, CellEditState.Readonly);
                }
                else if (isConfigFree)
                {
                    // Same ibustypeid 5 test as for cincode.
                    if(this._header.PrimaryView[0]["ibustypeid"] != DBNull.Value && int.Parse(this._header.PrimaryView[0]["ibustypeid"].ToString()) == 5)
                    {
                        currentDetailRow.SetCellEditState(_cbatch, CellEditState.Readonly);
                    }
                    else
                    {
                        currentDetailRow.SetCellEditState(_cbatch, CellEditState.Required);
                    }
                }
            }


            // The whole free-item block depends on the cfree1 column existing; cfree2 to cfree10
            // are then used without their own checks.
            if (this._detail.InnerTable.Columns.Contains(_cfree1))
            {

                // The same pattern repeats for items 1 to 10: lock the cell, and empty it when
                // bmodify is true, if the flag is unset; otherwise ask _getFreeEditState.
                if (bfree1 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree1 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree1, CellEditState.Readonly);
                }
                else
                {
                    // _getFreeEditState can turn Required into Readonly for a row that has a
                    // source and whose free item is a configuration item.
                    currentDetailRow.SetCellEditState(_cfree1, _getFreeEditState(CellEditState.Required, 1));
                }
                if (bfree2 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree2 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree2, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree2, _getFreeEditState(CellEditState.Required, 2));
                }
                if (bfree3 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree3 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree3, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree3, _getFreeEditState(CellEditState.Required, 3));
                }
                if (bfree4 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree4 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree4, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree4, _getFreeEditState(CellEditState.Required, 4));
                }
                if (bfree5 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree5 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree5, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree5, _getFreeEditState(CellEditState.Required, 5));
                }
                if (bfree6 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree6 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree6, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree6, _getFreeEditState(CellEditState.Required, 6));
                }
                if (bfree7 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree7 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree7, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree7, _getFreeEditState(CellEditState.Required, 7));
                }
                if (bfree8 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree8 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree8, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree8, _getFreeEditState(CellEditState.Required, 8));
                }
                if (bfree9 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree9 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree9, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree9, _getFreeEditState(CellEditState.Required, 9));
                }
                if (bfree10 == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cfree10 = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cfree10, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cfree10, _getFreeEditState(CellEditState.Required, 10));
                }
            }

        }

        /// <summary>
        /// When the archive flags binvtype, nulls and locks every listed column that exists in the
        /// table, with the detail table's events unbound during the writes. Otherwise it makes
        /// fquantity required and opens foverflowrange, fpackqty and the price columns for editing.
        /// fchangrate and fnum are not reopened here; the igrouptype rules set those.
        /// </summary>
        private void SetDiscountInvEditState(UFDataRowView thisRow)
        {
            // Includes fpackqty as a literal name alongside the constants.
            string[] columns = new string[] { _fquantity, _fchangrate, _fnum, _fquotedprice, _fquotedprice ,_fnattaxprice, _fprice, _ftaxprice, _foverflowrange ,"fpackqty"};
            int i;
            if (this.binvtype)
            {
                // Events are unbound while DBNull is written, so the nulling does not go through
                // the table's bound handlers. BindEvents restores them after the loop.
                this._detail.UnBindEvents();
                for (i = 0; i < columns.Length; i++)
                {
                    if (this._detail.InnerTable.Columns.Contains(columns[i]))
                    {
                        thisRow[columns[i]] = DBNull.Value;
                        thisRow.SetCellEditState(columns[i], CellEditState.Readonly);
                    }
                }
                this._detail.BindEvents();
            }
            else
            {
                // Here the columns are opened one by one, each with its own existence check,
                // rather than by looping over the array.
                if (this._detail.InnerTable.Columns.Contains(_fquantity))
                {
                    thisRow.SetCellEditState(_fquantity, CellEditState.Required);
                }
                if (this._detail.InnerTable.Columns.Contains(_foverflowrange))
                {
                    thisRow.SetCellEditState(_foverflowrange, CellEditState.CanModify);
                }
                if (this._detail.InnerTable.Columns.Contains("fpackqty"))
                {
                    thisRow.SetCellEditState("fpackqty", CellEditState.CanModify);
                }


                if (this._detail.InnerTable.Columns.Contains(_fquotedprice))
                {
                    thisRow.SetCellEditState(_fquotedprice, CellEditState.CanModify);

                }
                if (this._detail.InnerTable.Columns.Contains(_fquotedprice))
                {
                    thisRow.SetCellEditState(_fquotedprice, CellEditState.CanModify);
                }
                if (this._detail.InnerTable.Columns.Contains(_fnattaxprice))
                {
                    thisRow.SetCellEditState(_fnattaxprice, CellEditState.CanModify);

                }
                if (this._detail.InnerTable.Columns.Contains(_fquotedprice))
                {
                    thisRow.SetCellEditState(_fquotedprice, CellEditState.CanModify);
                }
                if (this._detail.InnerTable.Columns.Contains(_fprice))
                {
                    thisRow.SetCellEditState(_fprice, CellEditState.CanModify);

                }
                if (this._detail.InnerTable.Columns.Contains(_ftaxprice))
                {
                    thisRow.SetCellEditState(_ftaxprice, CellEditState.CanModify);

                }
            }
        }

        /// <summary>
        /// Public entry that sets the row and rebuilds the states with clearing enabled. It is the
        /// path InvCodeChanged takes, minus SetAtoModel.
        /// </summary>
        public void SetStates(int row)
        {
            this._row = row;
            SetStates(true);
        }

        #region
        /// <summary>
        /// Sets the edit states of the row's cells.
        /// </summary>
        /// <param name="bmodify">Whether dependent values are cleared as well</param>
        private void SetStates(bool bmodify)
        {

            // Rebuilds every cell state of the current row from the archive flags and, when
            // bmodify is true, clears values the flags rule out. Unlike SetStatesSimple, most
            // columns are set without checking that they exist, StockupDetail uses fstnum in place
            // of fnum, and SetConfigFreeState runs last.
            GetInventory(cinvcode);
            UFDataRowView currentDetailRow = this._detail.PrimaryView[this._row];
            // The log lines bracket each section with timestamps; they do not affect any state.
            LogInfo.Log("计量单位Begin" + DateTime.Now);
            if (this._detail.InnerTable.Columns.Contains(_igrouptype))
            {
                // Same igrouptype split as in SetStatesSimple. The state goes on fstnum in
                // StockupDetail, but clearing still writes fnum.
                if (igrouptype == UFNull.IntValue || igrouptype == 0)
                {
                    currentDetailRow.SetCellEditState(_fchangrate, CellEditState.Readonly);
                    currentDetailRow.SetCellEditState(_csacomunitcode, CellEditState.Readonly);
                    currentDetailRow.SetCellEditState(_csacomunitname, CellEditState.Readonly);
                    if (this._detail.TableName != "StockupDetail")
                    {
                        currentDetailRow.SetCellEditState(_fnum, CellEditState.Readonly);
                    }
                    else
                    { 
                        currentDetailRow.SetCellEditState("fstnum", CellEditState.Readonly);
                    }
                    if (bmodify)
                    {
                        this.csacomunitcode = "";
                        this.csacomunitname = "";
                        this.fchangrate = UFNull.DecimalValue;
                        this.fnum = UFNull.DecimalValue;
                    }
                }
                else if (igrouptype == 1)
                {
                    currentDetailRow.SetCellEditState(_fchangrate, CellEditState.Readonly);
                    currentDetailRow.SetCellEditState(_csacomunitname, CellEditState.Required);
                    if (this._detail.TableName != "StockupDetail")
                    {
                        currentDetailRow.SetCellEditState(_fnum, CellEditState.Required);
                    }
                    else
                    {
                        currentDetailRow.SetCellEditState("fstnum", CellEditState.Required);
                    }
                }
                else
                {
                    currentDetailRow.SetCellEditState(_fchangrate, CellEditState.Required);
                    currentDetailRow.SetCellEditState(_csacomunitname, CellEditState.Readonly);
                    if (this._detail.TableName != "StockupDetail")
                    {
                        currentDetailRow.SetCellEditState(_fnum, CellEditState.Required);
                    }
                    else
                    {
                        currentDetailRow.SetCellEditState("fstnum", CellEditState.Required);
                    }
                }
            }
            LogInfo.Log("计量单位End" + DateTime.Now);

            LogInfo.Log("有效期Begin" + DateTime.Now);

            SetDiscountInvEditState(currentDetailRow);

            // Only this block checks for its column before setting dates; the unit columns above
            // are set without a check.
            if (this._detail.InnerTable.Columns.Contains(_dprodate))
            {
                if (binvquality == UFNull.BoolValue)
                {
                    // Clearing resets both dates and the shelf-life length and unit to their
                    // UFNull values, which the setters store as DBNull.
                    if (bmodify)
                    {
                        this.dprodate = UFNull.DateValue;
                        this.dvdate = UFNull.DateValue;
                        this.imassdate = UFNull.IntValue;
                        this.imassunitid = UFNull.IntValue;
                    }
                    currentDetailRow.SetCellEditState(_dprodate, CellEditState.Readonly);
                    currentDetailRow.SetCellEditState(_dvdate, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_dprodate, CellEditState.Required);
                    currentDetailRow.SetCellEditState(_dvdate, CellEditState.Required);
                }
            }
            LogInfo.Log("有效期End" + DateTime.Now);
            LogInfo.Log("批次Begin" + DateTime.Now);
            if (this._detail.InnerTable.Columns.Contains(_cbatch))
            {
                // Batch entry is locked when the archive doesn't flag batches, and the value is
                // emptied when clearing.
                if (binvbatch == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cbatch = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cbatch, CellEditState.Readonly);
                }
                else if ((this._header.PrimaryView[0]["ibustypeid"] != DBNull.Value && int.Parse(this._header.PrimaryView[0]["ibustypeid"].ToString()) == 5)
                    || this._header.TableName == "UnInvoiceHeader"
                    || this._header.TableName == "InvoiceHeader")
                {
                    // An ibustypeid of 5, or a header table named UnInvoiceHeader or
                    // InvoiceHeader, locks cbatch even when the archive allows batches.
                    currentDetailRow.SetCellEditState(_cbatch, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cbatch, CellEditState.Required);
                }
            }
            LogInfo.Log("批次End" + DateTime.Now);
            LogInfo.Log("出库跟踪入库Begin" + DateTime.Now);

            if (this._detail.InnerTable.Columns.Contains(_cincode))
            {
                // The cincode rules mirror the cbatch rules: the archive flag first, then the
                // header test.
                if (binvtrack == UFNull.BoolValue)
                {
                    if (bmodify)
                    {
                        this.cincode = string.Empty;
                    }
                    currentDetailRow.SetCellEditState(_cincode, CellEditState.Readonly);
                }
                else if ((this._header.PrimaryView[0]["ibustypeid"] != DBNull.Value && int.Parse(this._header.PrimaryView[0]["ibustypeid"].ToString()) == 5)
                    || this._header.TableName == "UnInvoiceHeader"
                    || this._header.TableName == "InvoiceHeader")
                {
                    // Same header test as for cbatch.
                    currentDetailRow.SetCellEditState(_cincode, CellEditState.Readonly);
                }
                else
                {
                    currentDetailRow.SetCellEditState(_cincode, CellEditState.Required);
                }
            }

            LogInfo.Log("出库跟踪入库end" + DateTime.Now);
            LogInfo.Log("自由项begin" + DateTime.Now);

            // Free-item flags are applied here without checking that the cfreeN columns exist.
            if (bfree1 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree1 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree1, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree1, _getFreeEditState(CellEditState.Required, 1));
            }
            if (bfree2 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree2 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree2, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree2, _getFreeEditState(CellEditState.Required, 2));
            }
            if (bfree3 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree3 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree3, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree3, _getFreeEditState(CellEditState.Required, 3));
            }
            if (bfree4 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree4 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree4, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree4, _getFreeEditState(CellEditState.Required, 4));
            }
            if (bfree5 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree5 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree5, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree5, _getFreeEditState(CellEditState.Required, 5));
            }
            if (bfree6 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree6 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree6, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree6, _getFreeEditState(CellEditState.Required, 6));
            }
            if (bfree7 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree7 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree7, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree7, _getFreeEditState(CellEditState.Required, 7));
            }
            if (bfree8 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree8 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree8, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree8, _getFreeEditState(CellEditState.Required, 8));
            }
            if (bfree9 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree9 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree9, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree9, _getFreeEditState(CellEditState.Required, 9));
            }
            if (bfree10 == UFNull.BoolValue)
            {
                if (bmodify)
                {
                    this.cfree10 = string.Empty;
                }
                currentDetailRow.SetCellEditState(_cfree10, CellEditState.Readonly);
            }
            else
            {
                currentDetailRow.SetCellEditState(_cfree10, _getFreeEditState(CellEditState.Required, 10));
            }

            // Must stay after the free-item rules. It only ever sets Readonly, overriding the
            // states set above.
            SetConfigFreeState(currentDetailRow);

            LogInfo.Log("自由项end" + DateTime.Now);
        }

        /// <summary>
        /// For EX23 documents, locks each cfreeN whose archive configuration flag is true, once the
        /// row's fpuqty is set and non-zero. Other voucher types, a header with no rows, or a
        /// header without cvouchtype return with nothing changed.
        /// </summary>
        private void SetConfigFreeState(UFDataRowView thisRow)
        {
            string cvouchtype = string.Empty;
            if (this._header.PrimaryView.Count < 1)
            {
                return;
            }
            if (!this._header.InnerTable.Columns.Contains("cvouchtype"))
            {
                return;
            }
            cvouchtype = this._header.PrimaryView[0]["cvouchtype"].ToString().ToUpper();
            // Example: "ex23" upper-cases to EX23. An fpuqty of 0 or DBNull skips the locking, so
            // the free-item states set earlier stand.
            if (cvouchtype == "EX23" && thisRow["fpuqty"] != DBNull.Value && Convert.ToDecimal(thisRow["fpuqty"]) != 0)
            {
                if (bcongigfree1)
                {
                    thisRow.SetCellEditState(_cfree1, CellEditState.Readonly);
                }
                if (bcongigfree2)
                {
                    thisRow.SetCellEditState(_cfree2, CellEditState.Readonly);
                }
                if (bcongigfree3)
                {
                    thisRow.SetCellEditState(_cfree3, CellEditState.Readonly);
                }
                if (bcongigfree4)
                {
                    thisRow.SetCellEditState(_cfree4, CellEditState.Readonly);
                }
                if (bcongigfree5)
                {
                    thisRow.SetCellEditState(_cfree5, CellEditState.Readonly);
                }
                if (bcongigfree6)
                {
                    thisRow.SetCellEditState(_cfree6, CellEditState.Readonly);
                }
                if (bcongigfree7)
                {
                    thisRow.SetCellEditState(_cfree7, CellEditState.Readonly);
                }
                if (bcongigfree8)
                {
                    thisRow.SetCellEditState(_cfree8, CellEditState.Readonly);
                }
                if (bcongigfree9)
                {
                    thisRow.SetCellEditState(_cfree9, CellEditState.Readonly);
                }
                if (bcongigfree10)
                {
                    thisRow.SetCellEditState(_cfree10, CellEditState.Readonly);
                }
            }
        }
        /// <summary>
        /// Returns Readonly instead of the given state when all of these hold: the detail table has
        /// guid_source, the voucher isn't EX23, the row's guid_source is non-empty, and
        /// IsConfigFreeItem reports the item number as a configuration item. EX23 rows are handled
        /// by SetConfigFreeState instead.
        /// </summary>
        private CellEditState _getFreeEditState(CellEditState state, int number)
        {
            if (_detail.InnerTable.Columns.Contains("guid_source")
                    && _header.PrimaryView[0]["cvouchtype"].ToString().ToUpper() != "EX23")
            {
                string guid = _detail.PrimaryView[_row]["guid_source"].ToString();
                // An empty guid_source short-circuits before the archive lookup.
                if (guid != string.Empty && IsConfigFreeItem(this.cinvcode, number))
                {
                    state = CellEditState.Readonly;
                }
            }
            return state;
        }
      
        /// <summary>
        /// Static, so cached archive rows last across instances and documents. It is built with
        /// 10000 as its constructor argument.
        /// </summary>
        private static Cache<string, UFDataRow> _inventory = new Cache<string, UFDataRow>(10000);
        /// <summary>
        /// Archive row for the code of the last GetInventory call; every flag property reads from
        /// it.
        /// </summary>
        private UFDataRow inventoryrow;

        #region IConfigFreeItem Members
        /// <summary>
        /// Checks whether the given free item of the inventory is a configuration free item.
        /// </summary>
        /// <param name="invCode">Inventory code</param>
        /// <param name="number"></param>
        /// <returns></returns>
        public bool IsConfigFreeItem(string invCode, int number)
        {
            // Builds the column name from number (3 gives bConfigFree3), loads the archive row for
            // invCode, and passes the cell to CommonFunction.getBoolValue.
            try
            {
                string strFree = "bConfigFree" + number.ToString();
                // Reassigns inventoryrow, so a call for a different code changes what the flag
                // properties read afterwards.
                this.GetInventory(invCode);
                if (CommonFunction.getBoolValue(inventoryrow[strFree]))
                {
                    return true;
                }
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                // An ArgumentOutOfRangeException during the lookup is reported as "not a
                // configuration item".
                return false;
            }
        }
        #endregion

        #endregion

        #endregion

    }
}
