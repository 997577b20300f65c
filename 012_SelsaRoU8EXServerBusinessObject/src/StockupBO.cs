/*
 * Builds, checks, saves and deletes one stockup voucher, a header plus detail rows, mostly derived
 * from a consignment voucher. The consignment constructor loads a dataset from the persist layer
 * with inner events unbound, copies the consignment header field by field, and then pulls detail
 * rows from a temporary table, keeping only rows that belong to that consignment. The Save
 * overloads run the same chain: archive checks (CheckFree), the required-field check (SaveCheck),
 * the timestamp lock check (CheckUfts), and then InnerSave, which writes the voucher and reloads
 * it. Finish and SaveAsDraft use a shorter chain. The persist and service helpers are created on
 * first use and shared by every method, and _stockup is the single in-memory voucher that they all
 * read and replace.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.Auth;
using System.Collections;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;
using DataModel = SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
	/// <summary>
	/// Most members read _stockup without testing it for null, so a voucher must first be supplied
	/// by a constructor, the ID setter or the data setter.
	/// </summary>
	public class StockupBO : VoucherBOBase ,IVoucherBO, IDraftableBO, IBO
	{
		/// <summary>
		/// Leaves _stockup null; the caller must set ID or data before calling any method that
		/// touches the voucher.
		/// </summary>
		public StockupBO(SelsaRo.U8.EX.Common.LoginService login)
			: base(login)
		{
			
		}

        /// <summary>
        /// The voucher being worked on; InnerSave and SaveAsDraft replace it with a fresh load from
        /// the database after writing.
        /// </summary>
        private SelsaRo.U8.EX.Framework.DataModel.Stockup _stockup;
        /// <summary>
        /// Backing field for the persist property; it stays null until the first database call.
        /// </summary>
        private StockupPersist _persist;
        /// <summary>
        /// Required detail column names, filled once by detailNotNullFields and then reused by
        /// every NullCheck.
        /// </summary>
        private System.Collections.ArrayList _detailNotNullFields;
        /// <summary>
        /// Source consignment; when it is still null at delete time, DeleteCheck loads it through
        /// the header's consignmentid.
        /// </summary>
        private SelsaRo.U8.EX.Framework.DataModel.Consignment _consignment;
        /// <summary>
        /// Backing field for the service property, which is used only by the ufts lock and query
        /// calls.
        /// </summary>
        private SelsaRo.U8.EX.Server.Persist.VoucherPersistService _service;

        /*显示直接修改类型的单据时使用*/
        public StockupBO(SelsaRo.U8.EX.Common.LoginService login, SelsaRo.U8.EX.Framework.DataModel.Stockup stockup)
            : base(login)
        {
            // No consignment is attached here, so a later DeleteCheck loads it from the database.
            _stockup = stockup;
        }

        public override string GetObjectID()
        {
            // The same literal is written into cvouchtype of new headers and is passed as the
            // object id to the data-auth, lock, ufts query and attribute checks.
            return "EX30";
        }

        protected System.Collections.ArrayList DetailNotNullFields
        {
            get
            {
                // Building the list first guarantees it exists on the first read; later reads
                // return the same list instance.
                detailNotNullFields();
                return _detailNotNullFields;
            }
        }

        /*根据预计订舱单初始化拼箱单*/
        public SelsaRo.U8.EX.Framework.DataModel.Consignment Consignment
        {
            get { return _consignment; }
            set { _consignment = value; }
        }

        protected override string HeaderTableName
        {
            get { return "StockupHeader"; }
        }

        /// <summary>
        /// DetailTableName also tags the per-row inventory errors, so that they point at this
        /// detail table.
        /// </summary>
        protected override string DetailTableName
        {
            get { return "StockupDetail"; }
        }

        /// <summary>
        /// Creates a new, unsaved voucher from a consignment whose header and detail are read
        /// directly, so both must be loaded before this call.
        /// </summary>
        public StockupBO(SelsaRo.U8.EX.Common.LoginService login, SelsaRo.U8.EX.Framework.DataModel.Consignment consignment)
            : base(login)
        {
            LogInfo.Log("effective test StockupBO Initialize Begin");
            // The record is fetched with id -1, and its header row is then overwritten field by
            // field below.
            _stockup = persist.GetData(-1) as SelsaRo.U8.EX.Framework.DataModel.Stockup;
            _consignment = consignment;

            DataModel.StockupHeader stockupheader = this._stockup.stockupHeader;
            DataModel.ConsignmentHeader consignmentHeader = consignment.consignmentHeader;
            // The copy below runs with the dataset's inner events detached; BindInnerEvents at the
            // end restores them, so an exception in between leaves them detached.
            _stockup.UnBindInnerEvents();

            // A fresh guid, id 0 and version 1 give the header a new identity; the same id 0 is
            // later stamped into every copied detail row.
            stockupheader.guid = System.Guid.NewGuid().ToString();
            stockupheader.id = 0;
            stockupheader.iversion = 1;
            stockupheader.cvouchtype = "EX30";
            stockupheader.cmaker = this.UserName;
            // Date and year both come from the consignment date, so a consignment dated in year N
            // yields iyear N.
            stockupheader.ddate = consignmentHeader.ddate;
            stockupheader.iyear = consignmentHeader.ddate.Year;
            // consignmentid is the link that DeleteCheck later uses to reload the consignment and
            // test its lines.
            stockupheader.consignmentid = consignmentHeader.id;
            stockupheader.bcal = consignmentHeader.bcal;
            stockupheader.bcanchangeprice = consignmentHeader.bcanchangeprice;
            // The draft flag is copied here, but InnerSave sets bdraft to false on every real
            // save.
            stockupheader.bdraft = consignmentHeader.bdraft;
            stockupheader.caportcode = consignmentHeader.caportcode;
            stockupheader.caportenglish = consignmentHeader.caportenglish;
            stockupheader.caportname = consignmentHeader.caportname;
            stockupheader.capprovalno = consignmentHeader.capprovalno;
            stockupheader.cbatchshipping = consignmentHeader.cbatchshipping;
            stockupheader.cblno = consignmentHeader.cblno;
            stockupheader.cboxdesc = consignmentHeader.cboxdesc;
            stockupheader.cbustype = consignmentHeader.cbustype;
            stockupheader.ccancelno = consignmentHeader.ccancelno;
            stockupheader.ccbvencode = consignmentHeader.ccbvencode;
            stockupheader.ccbvenname = consignmentHeader.ccbvenname;
            stockupheader.cchinesesummoney = consignmentHeader.cchinesesummoney;
            stockupheader.ccode = consignmentHeader.ccode;
            stockupheader.ccontainer = consignmentHeader.ccontainer;
            stockupheader.ccontainersize = consignmentHeader.ccontainersize;
            stockupheader.ccusabbname = consignmentHeader.ccusabbname;
            stockupheader.ccusaddress = consignmentHeader.ccusaddress;
            stockupheader.ccuscode = consignmentHeader.ccuscode;
            stockupheader.ccusdefine1 = consignmentHeader.ccusdefine1;
            stockupheader.ccusdefine2 = consignmentHeader.ccusdefine2;
            stockupheader.ccusdefine3 = consignmentHeader.ccusdefine3;
            stockupheader.ccusdefine4 = consignmentHeader.ccusdefine4;
            stockupheader.ccusdefine5 = consignmentHeader.ccusdefine5;
            stockupheader.ccusdefine6 = consignmentHeader.ccusdefine6;
            stockupheader.ccusdefine7 = consignmentHeader.ccusdefine7;
            stockupheader.ccusdefine8 = consignmentHeader.ccusdefine8;
            stockupheader.ccusdefine9 = consignmentHeader.ccusdefine9;
            stockupheader.ccusdefine10= consignmentHeader.ccusdefine10;
            stockupheader.ccusdefine11 = consignmentHeader.ccusdefine11;
            stockupheader.ccusdefine12 = consignmentHeader.ccusdefine12;
            stockupheader.ccusdefine13 = consignmentHeader.ccusdefine13;
            stockupheader.ccusdefine14 = consignmentHeader.ccusdefine14;
            stockupheader.ccusdefine15 = consignmentHeader.ccusdefine15;
            stockupheader.ccusdefine16 = consignmentHeader.ccusdefine16;
            stockupheader.ccusenaddr1 = consignmentHeader.ccusenaddr1;
            stockupheader.ccusenaddr2 = consignmentHeader.ccusenaddr2;
            stockupheader.ccusenaddr3 = consignmentHeader.ccusenaddr3;
            stockupheader.ccusenaddr4 = consignmentHeader.ccusenaddr4;
            stockupheader.ccusenname = consignmentHeader.ccusenname;
            stockupheader.ccusname = consignmentHeader.ccusname;
            stockupheader.ccusoaddress = consignmentHeader.ccusoaddress;
            stockupheader.ccusordercode = consignmentHeader.ccusordercode;
            stockupheader.ccusperson = consignmentHeader.ccusperson;
            stockupheader.cdefine1 = consignmentHeader.cdefine1;
            stockupheader.cdefine2 = consignmentHeader.cdefine2;
            stockupheader.cdefine3 = consignmentHeader.cdefine3;
            stockupheader.cdefine4 = consignmentHeader.cdefine4;
            stockupheader.cdefine5 = consignmentHeader.cdefine5;
            stockupheader.cdefine6 = consignmentHeader.cdefine6;
            stockupheader.cdefine7 = consignmentHeader.cdefine7;
            stockupheader.cdefine8 = consignmentHeader.cdefine8;
            stockupheader.cdefine9 = consignmentHeader.cdefine9;
            stockupheader.cdefine10 = consignmentHeader.cdefine10;
            stockupheader.cdefine11 = consignmentHeader.cdefine11;
            stockupheader.cdefine12 = consignmentHeader.cdefine12;
            stockupheader.cdefine13 = consignmentHeader.cdefine13;
            stockupheader.cdefine14 = consignmentHeader.cdefine14;
            stockupheader.cdefine15 = consignmentHeader.cdefine15;
            stockupheader.cdefine16 = consignmentHeader.cdefine16;
            stockupheader.cdepcode = consignmentHeader.cdepcode;
            stockupheader.cdepname = consignmentHeader.cdepname;
            stockupheader.cengaddress1 = consignmentHeader.cengaddress1;
            stockupheader.cengaddress2 = consignmentHeader.cengaddress2;
            stockupheader.cengaddress3 = consignmentHeader.cengaddress3;
            stockupheader.cengaddress4 = consignmentHeader.cengaddress4;
            stockupheader.cenglishsummoney = consignmentHeader.cenglishsummoney;
            stockupheader.cexch_code = consignmentHeader.cexch_code;
            stockupheader.cexch_name = consignmentHeader.cexch_name;
            stockupheader.cfreightvencode = consignmentHeader.cfreightvencode;
            stockupheader.cfreightvenname = consignmentHeader.cfreightvenname;
            stockupheader.cgeneralordercode = consignmentHeader.cgeneralordercode;
            stockupheader.cincotermcode = consignmentHeader.cincotermcode;
            stockupheader.cincotermremark = consignmentHeader.cincotermremark;
            stockupheader.cinvgeneraldesc = consignmentHeader.cinvgeneraldesc;
            stockupheader.cinvoicecode = consignmentHeader.cinvoicecode;
            stockupheader.cmemos = consignmentHeader.cmemos;
            stockupheader.cordercusabbname = consignmentHeader.cordercusabbname;
            stockupheader.cordercuscode = consignmentHeader.cordercuscode;
            stockupheader.cordercusenname = consignmentHeader.cordercusenname;
            stockupheader.cordercusname = consignmentHeader.cordercusname;
            stockupheader.cpaycode = consignmentHeader.cpaycode;
            stockupheader.cpayname = consignmentHeader.cpayname;
            stockupheader.cpersoncode = consignmentHeader.cpersoncode;
            stockupheader.cpersonname = consignmentHeader.cpersonname;
            stockupheader.cprocesscode = consignmentHeader.cprocesscode;
            stockupheader.cprocessname = consignmentHeader.cprocessname;
            stockupheader.processguid = consignmentHeader.processguid;
            stockupheader.cprocessordercode = consignmentHeader.cprocessordercode;
            stockupheader.iexecutetimes = consignmentHeader.iexecutetimes;
            stockupheader.csccode = consignmentHeader.csccode;
            stockupheader.cscenname = consignmentHeader.cscenname;
            stockupheader.cscname = consignmentHeader.cscname;
            stockupheader.cshipno = consignmentHeader.cshipno;
            stockupheader.cshippersoncode = consignmentHeader.cshippersoncode;
            stockupheader.cshippersonname = consignmentHeader.cshippersonname;
            stockupheader.cshipvencode = consignmentHeader.cshipvencode;
            stockupheader.cshipvenname = consignmentHeader.cshipvenname;
            stockupheader.csono = consignmentHeader.csono;
            stockupheader.csportcode = consignmentHeader.csportcode;
            stockupheader.csportenglish = consignmentHeader.csportenglish;
            stockupheader.csportname = consignmentHeader.csportname;
            stockupheader.csscode = consignmentHeader.csscode;
            stockupheader.cssname = consignmentHeader.cssname;
            stockupheader.cstatexch_code = consignmentHeader.cstatexch_code;
            stockupheader.cstatexch_name = consignmentHeader.cstatexch_name;
            stockupheader.cstcode = consignmentHeader.cstcode;
            stockupheader.cstname = consignmentHeader.cstname;
            stockupheader.csvencode = consignmentHeader.csvencode;
            stockupheader.csvenname = consignmentHeader.csvenname;
            stockupheader.ctmcode = consignmentHeader.ctmcode;
            stockupheader.ctmname = consignmentHeader.ctmname;
            stockupheader.ctportcode = consignmentHeader.ctportcode;
            stockupheader.ctportenglish = consignmentHeader.ctportenglish;
            stockupheader.ctportname = consignmentHeader.ctportname;
            stockupheader.ctransport = consignmentHeader.ctransport;
            stockupheader.cunitenglish = consignmentHeader.cunitenglish;
            stockupheader.cunitname = consignmentHeader.cunitname;
            stockupheader.cunittel = consignmentHeader.cunittel;
            // The verifier and the verify state are carried over unchanged from the consignment
            // header.
            stockupheader.cverifier = consignmentHeader.cverifier;
            stockupheader.cverifystate = consignmentHeader.cverifystate;
            stockupheader.darrivedate = consignmentHeader.darrivedate;
            stockupheader.dconsignmentdate = consignmentHeader.dconsignmentdate;
            stockupheader.dendbrokerdate = consignmentHeader.dendbrokerdate;
            stockupheader.dlastedshippingdate = consignmentHeader.dlastedshippingdate;
            stockupheader.dtime = consignmentHeader.dtime;
            stockupheader.dverifierdate = consignmentHeader.dverifierdate;
            stockupheader.fcontainerqty = consignmentHeader.fcontainerqty;
            stockupheader.fexchrate = consignmentHeader.fexchrate;
            stockupheader.ffobsummoney = consignmentHeader.ffobsummoney;
            stockupheader.fgeneralcommoney = consignmentHeader.fgeneralcommoney;
            stockupheader.fgeneralcomrate = consignmentHeader.fgeneralcomrate;
            stockupheader.fgeneralcomremark = consignmentHeader.fgeneralcomremark;
            stockupheader.fgeneraloverflowitem = consignmentHeader.fgeneraloverflowitem;
            stockupheader.fgeneraloverflowrange = consignmentHeader.fgeneraloverflowrange;
            stockupheader.fgeneraltaxrate = consignmentHeader.fgeneraltaxrate;
            stockupheader.fnatfobsummoney = consignmentHeader.fnatfobsummoney;
            stockupheader.fnatgeneralcommoney = consignmentHeader.fnatgeneralcommoney;
            stockupheader.fnatsummoney = consignmentHeader.fnatsummoney;
            stockupheader.fstatsummoney = consignmentHeader.fstatsummoney;
            stockupheader.fsummoney = consignmentHeader.fsummoney;
            stockupheader.iaportid = consignmentHeader.iaportid;
            stockupheader.ibatchshippingid = consignmentHeader.ibatchshippingid;
            stockupheader.ibustypeid = consignmentHeader.ibustypeid;
            stockupheader.icanchangepriceid = consignmentHeader.icanchangepriceid;
            stockupheader.idec = consignmentHeader.idec;
            stockupheader.iincotermid = consignmentHeader.iincotermid;
            stockupheader.iprearriveday = consignmentHeader.iprearriveday;
            stockupheader.isportid = consignmentHeader.isportid;
            stockupheader.itmid = consignmentHeader.itmid;
            stockupheader.itportid = consignmentHeader.itportid;
            stockupheader.itransportid = consignmentHeader.itransportid;
            stockupheader.iverifystate = consignmentHeader.iverifystate;
            stockupheader.creceiveaddress = consignmentHeader.creceiveaddress;
            stockupheader.creceivecompany = consignmentHeader.creceivecompany;
            stockupheader.creceiveperson = consignmentHeader.creceiveperson;

            SelsaRo.U8.EX.Framework.DataModel.ConsignmentDetail cd = consignment.consignmentDetail;

            DataModel.StockupDetail stockupdetail = this._stockup.stockupDetail;

            LogInfo.Log("effective test loop Stockupdetail begin");

            // The header id is still 0 here, so every detail row built from the temporary table
            // gets id 0.
            this.BuildStockupDetail(stockupdetail, consignment, this._stockup.stockupHeader.id);

            LogInfo.Log("effective test loop Stockupdetail end");
            // Runs after the detail rows exist and before events are bound again.
            SetProcessInfo();
            _stockup.BindInnerEvents();

            LogInfo.Log("effective test StockupBO Initialize end");

        }

        /// <summary>
        /// Fetches candidate rows for the consignment as a DataTable and keeps only those whose
        /// guid_source matches the guids of some consignment detail row. It appends copies of those
        /// rows to the stockup detail's inner table. For example, if four temp rows come back and
        /// only three of their guid_source values occur in the consignment, three rows are added.
        /// </summary>
        private void BuildStockupDetail(DataModel.StockupDetail sd, DataModel.Consignment consignment, int stockupId)
        {
            LogInfo.Log("effective test BuildStockupDetail Begin");
            int id = consignment.consignmentHeader.id;

            DataTable tempdetail = persist.GetTempStockupFromConsignment(id, stockupId);

            DataTable stockupdetail = sd.InnerTable;

            for (int i = 0; i < tempdetail.Rows.Count; i++)
            {
                if (IsContainConsignRow(tempdetail.Rows[i]["guid_source"].ToString(), consignment))
                {
                    DataRow newRow = stockupdetail.NewRow();
                    // ItemArray copies values by column position, so the temporary table must have
                    // the same columns, in the same order, as the stockup detail table. Id, stock
                    // date and stock person are then overwritten.
                    newRow.ItemArray = tempdetail.Rows[i].ItemArray;
                    newRow["id"] = stockupId;
                    // operDate is a string parsed with DateTime.Parse, which throws
                    // FormatException when the text is not a recognizable date.
                    newRow["dstdate"] = DateTime.Parse(this.login.UserInfo.operDate);
                    newRow["cstpersoncode"] = this.UserName;
                    stockupdetail.Rows.Add(newRow);
                }
            }

            sd = new SelsaRo.U8.EX.Framework.DataModel.StockupDetail(stockupdetail);
            // SetProcessInfo is applied to every row index in the inner table, including any rows
            // that were there before this method ran.
            for (int i = 0; i < stockupdetail.Rows.Count; i++)
            {
                this.SetProcessInfo(i);
            }
            LogInfo.Log("effective test BuildStockupDetail end");
        }

        /// <summary>
        /// A linear scan over the consignment detail, so filtering costs temp rows times
        /// consignment rows comparisons; it returns false for an empty consignment detail.
        /// </summary>
        private bool IsContainConsignRow(string guid, DataModel.Consignment consignment)
        {
            foreach (DataModel.ConsignmentDetailItem cdi in consignment.consignmentDetail)
            {
                // Both sides are upper-cased, so GUID text that differs only in letter case still
                // counts as a match.
                if (guid.ToUpper() == cdi.guids.ToUpper())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Builds one stockup detail item from a consignment row but does not add it; AppendNewRow
        /// does that. A new guid, autoid 0 and version 1 mark it as a new row, and guid_source
        /// keeps the consignment row's guids so the origin can be traced.
        /// </summary>
        private DataModel.StockupDetailItem AddNewRowFromConsignment(DataModel.ConsignmentDetailItem cdi)
        {
            
            DataModel.StockupDetailItem sdi = _stockup.stockupDetail.NewStockupDetailItem();
            sdi.guids = System.Guid.NewGuid().ToString();
            sdi.autoid = 0;
            sdi.iversion = 1;
            sdi.id = this._stockup.stockupHeader.id;
            sdi.iconsignmentrowno = cdi.iconsignmentrowno;
            sdi.irowno = cdi.irowno;
            sdi.iorderautoid = cdi.iorderautoid;
            sdi.bdrawbackflag = cdi.bdrawbackflag;
            sdi.cbatch = cdi.cbatch;
            sdi.ccomunitcode = cdi.ccomunitcode;
            sdi.ccomunitname = cdi.ccomunitname;
            sdi.ccusinvcode = cdi.ccusinvcode;
            sdi.ccusinvname = cdi.ccusinvname;
            sdi.cdefine22 = cdi.cdefine22;
            sdi.cdefine23 = cdi.cdefine23;
            sdi.cdefine24 = cdi.cdefine24;
            sdi.cdefine25 = cdi.cdefine25;
            sdi.cdefine26 = cdi.cdefine26;
            sdi.cdefine27 = cdi.cdefine27;
            sdi.cdefine28 = cdi.cdefine28;
            sdi.cdefine29 = cdi.cdefine29;
            sdi.cdefine30 = cdi.cdefine30;
            sdi.cdefine31 = cdi.cdefine31;
            sdi.cdefine32 = cdi.cdefine32;
            sdi.cdefine33 = cdi.cdefine33;
            sdi.cdefine34 = cdi.cdefine34;
            sdi.cdefine35 = cdi.cdefine35;
            sdi.cdefine36 = cdi.cdefine36;
            sdi.cdefine37 = cdi.cdefine37;
            sdi.cenglishname = cdi.cenglishname;
            sdi.cenplural = cdi.cenplural;
            sdi.censingular = cdi.censingular;
            sdi.cfree1 = cdi.cfree1;
            sdi.cfree2 = cdi.cfree2;
            sdi.cfree3 = cdi.cfree3;
            sdi.cfree4 = cdi.cfree4;
            sdi.cfree5 = cdi.cfree5;
            sdi.cfree6 = cdi.cfree6;
            sdi.cfree7 = cdi.cfree7;
            sdi.cfree8 = cdi.cfree8;
            sdi.cfree9 = cdi.cfree9;
            sdi.cfree10 = cdi.cfree10;
            sdi.cinvdefine1 = cdi.cinvdefine1;
            sdi.cinvdefine2 = cdi.cinvdefine2;
            sdi.cinvdefine3 = cdi.cinvdefine3;
            sdi.cinvdefine4 = cdi.cinvdefine4;
            sdi.cinvdefine5 = cdi.cinvdefine5;
            sdi.cinvdefine6 = cdi.cinvdefine6;
            sdi.cinvdefine7 = cdi.cinvdefine7;
            sdi.cinvdefine8 = cdi.cinvdefine8;
            sdi.cinvdefine9 = cdi.cinvdefine9;
            sdi.cinvdefine10 = cdi.cinvdefine10;
            sdi.cinvdefine11 = cdi.cinvdefine11;
            sdi.cinvdefine12 = cdi.cinvdefine12;
            sdi.cinvdefine13 = cdi.cinvdefine13;
            sdi.cinvdefine14 = cdi.cinvdefine14;
            sdi.cinvdefine15 = cdi.cinvdefine15;
            sdi.cinvdefine16 = cdi.cinvdefine16;
            sdi.cincode = cdi.cincode;
            sdi.iinautoid = cdi.iinautoid;
            sdi.cinvaddcode = cdi.cinvaddcode;
            sdi.cinvcode = cdi.cinvcode;
            sdi.csrpolicy = cdi.csrpolicy;
            sdi.bspecialorder = cdi.bspecialorder;
            sdi.cinvname = cdi.cinvname;
            sdi.cinvstd = cdi.cinvstd;
            sdi.citem_class = cdi.citem_class;
            sdi.citem_cname = cdi.citem_cname;
            sdi.citemcode = cdi.citemcode;
            sdi.citemname = cdi.citemname;
            // The stock person is the current user rather than a value from the consignment row.
            sdi.cstpersoncode = UserName;
            sdi.cmassunit = cdi.cmassunit;
            sdi.cmemo = cdi.cmemo;
            sdi.cordercode = cdi.cordercode;
            sdi.csacomunitcode = cdi.csacomunitcode;
            sdi.csacomunitname = cdi.csacomunitname;
            sdi.csaenplural = cdi.csaenplural;
            sdi.csaensingular = cdi.csaensingular;
            sdi.dprodate = cdi.dprodate;
            sdi.dshippingdate = cdi.dshippingdate;
            sdi.dvdate = cdi.dvdate;
            // The stock date comes from the login's operation date string, parsed as in
            // BuildStockupDetail.
            sdi.dstdate = DateTime.Parse(this.login.UserInfo.operDate);

            sdi.fchangrate = cdi.fchangrate;
            sdi.fnum = cdi.fnum;
            sdi.foutqty = cdi.foutqty;
            sdi.foverflowrange = cdi.foverflowrange;
            sdi.fquantity = cdi.fquantity;
            // The stocked quantity and number start equal to the planned fquantity and fnum, so a
            // line of 40 units starts with fstquantity 40.
            sdi.fstquantity = cdi.fquantity;
            sdi.fstnum = cdi.fnum;
            sdi.funoutqty = cdi.funoutqty;
            sdi.funsaleqty = cdi.funsaleqty;
            sdi.igrouptype = cdi.igrouptype;
            sdi.iid = cdi.iid;
            sdi.imassdate = cdi.imassdate;
            sdi.imassunitid = cdi.imassunitid;
            sdi.guid_source = cdi.guids;
            // The source object code is a fixed literal written on every row built here.
            sdi.objectid_source = "EX24";

            sdi.iexecutetime = cdi.iexecutetime;
            sdi.coutwhcode = cdi.coutwhcode;
            sdi.coutwhname = cdi.coutwhname;
            sdi.iexecutetime = cdi.iexecutetime;
            sdi.csrpolicy = cdi.csrpolicy;
            sdi.bspecialorder = cdi.bspecialorder;

            return sdi;
        }

        /// <summary>
        /// Adds a stockup row for each consignment line that has no stockup row with the same
        /// iconsignmentrowno, has an empty clinecloser and iststatus 1, and whose inventory the
        /// persist layer accepts. Lines already represented are skipped, so a second call with the
        /// same consignment adds nothing for them.
        /// </summary>
        public void AppendNewRow(SelsaRo.U8.EX.Framework.DataModel.Consignment consignment)
        {
            // The header version is reset to 1 each time rows are appended.
            _stockup.stockupHeader.iversion = 1;

            DataModel.ConsignmentDetail cd = consignment.consignmentDetail;

            for (int i = 0; i < cd.Count; i++)
            {
                // Because && short-circuits, the database call InventoryCanStockUp runs only for
                // lines that pass the in-memory tests.
                if (TheRowCount(cd[i].iconsignmentrowno) == 0 &&
                    cd[i].clinecloser == "" && cd[i].iststatus == 1 &&
                    persist.InventoryCanStockUp(cd[i].cinvcode))
                {
                    DataModel.StockupDetailItem sdi = AddNewRowFromConsignment(cd[i]);
                    this._stockup.stockupDetail.AddStockupDetailItem(sdi);
                }

            }
            // SetProcessInfo runs over every detail row, old and new, after the appends.
            for (int i = 0; i < _stockup.stockupDetail.Count; i++)
            {
                this.SetProcessInfo(i);
            }
        }

        /// <summary>
        /// Counts the detail rows whose iconsignmentrowno equals rowno. AppendNewRow treats 0 as
        /// "not yet present", and RemoveDetail treats 1 as "last row for that consignment line".
        /// </summary>
        private int TheRowCount(int rowno)
        {
            int count = 0;

            DataModel.StockupDetail sditem = this._stockup.stockupDetail;

            for (int i = 0; i < sditem.Count; i++)
            {
                if (sditem[i].iconsignmentrowno == rowno)
                {
                    count++;
                }
                
            }

            return count;
        }

        /// <summary>
        /// Write-only: setting it loads the voucher with that id and replaces _stockup, dropping
        /// any unsaved in-memory changes. A dataset that is not a Stockup leaves _stockup null.
        /// </summary>
        public int ID
        {
            set
            {
                _stockup = persist.GetData(value) as SelsaRo.U8.EX.Framework.DataModel.Stockup;
            }
        }

        /// <summary>
        /// Created with the current login on first use and reused for every later persist call on
        /// this object.
        /// </summary>
        private StockupPersist persist
        {
            get
            {
                if (_persist == null)
                {
                    _persist = new StockupPersist(login);
                }

                return _persist;
            }
        }

        /// <summary>
        /// Fills the list only when it is still null, so repeated calls keep the same eight column
        /// names that NullCheck validates on each detail row.
        /// </summary>
        private void detailNotNullFields()
        {
            if (null == _detailNotNullFields)
            {
                _detailNotNullFields = new System.Collections.ArrayList();
                _detailNotNullFields.Add("cinvcode");
                _detailNotNullFields.Add("coutwhcode");
                _detailNotNullFields.Add("coutwhname");
                _detailNotNullFields.Add("cordercode");
                _detailNotNullFields.Add("dshippingdate");
                _detailNotNullFields.Add("fquantity");
                _detailNotNullFields.Add("irowno");
                _detailNotNullFields.Add("fstquantity");
            }
        }

        protected override UFDataSet BeforeCopyVoucher()
        {
            return null;
        }


        #region IVoucherBO Members

        /// <summary>
        /// The setter uses an as-cast, so assigning a dataset of another type sets _stockup to
        /// null.
        /// </summary>
        public override SelsaRo.U8.Framework.DataModel.UFDataSet data
        {
            get
            {
                return _stockup;
            }
            set
            {
                _stockup = value as SelsaRo.U8.EX.Framework.DataModel.Stockup;
            }
        }



        public SelsaRo.U8.Framework.DataModel.UFDataSet Create()
        {
            return null;
        }

        /// <summary>
        /// Data authority for Modify is applied first; if it throws, the modifier and modify date
        /// stay unchanged. This method only stamps the header and does not save.
        /// </summary>
        public void Modify()
        {
            DataAuthManager.ApplyDataAuth(login, data, this.GetObjectID(), UFBizOperationTypeEnum.Modify);
            _stockup.stockupHeader.dmodifydate = DateTime.Parse(this.login.UserInfo.operDate);
            _stockup.stockupHeader.cmodifier = this.UserName;
        }

        /// <summary>
        /// Check order is archive validity, then required fields, then the concurrency check, then
        /// save. Customer and inventory validity are checked as in Save().
        /// </summary>
        public override void Save(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException errState)
        {
            // The order matters: archive checks run before the required-field check, and the row
            // locks in CheckUfts are taken only after both pass.
            CheckFree();
            SaveCheck(errState, false);
            CheckUfts();
            SaveMe(Operation.StockupSave);
        }

        public override void Save(string accessory)
        {
            CheckFree();
            SaveCheck(null, false);
            CheckUfts();
            SaveMe(Operation.StockupSave);
        }

        /// <summary>
        /// All three Save overloads run the same four steps with the same save operation.
        /// </summary>
        public override void Save()
        {
            CheckFree();
            SaveCheck(null, false);
            CheckUfts();
            SaveMe(Operation.StockupSave);
        }
        #endregion

        #region Ufts check

        /// <summary>
        /// Created on first use with the current login and shared by the header and detail ufts
        /// checks.
        /// </summary>
        private VoucherPersistService service
        {
            get
            {
                if (null == _service)
                {
                    _service = new VoucherPersistService(login);
                }

                return _service;
            }
        }

        /// <summary>
        /// The header is checked before the detail rows, so a stale header stops the save before
        /// any detail row is locked.
        /// </summary>
        public void CheckUfts()
        {
            CheckHeaderUfts();
            CheckDetailUfts();
        }


        /// <summary>
        /// Runs only when the header has a non-empty ufts and its row state is Modified, so new and
        /// unchanged headers skip it. A lock call that affects 0 rows throws, and so does a re-read
        /// ufts that differs from the one held in memory.
        /// </summary>
        public void CheckHeaderUfts()
        {
            LogInfo.Log("stockup_StockupBo_CheckHeaderUfts_begin");
            string ufts = _stockup.stockupHeader.ufts;
            if (ufts != "" && _stockup.stockupHeader.Rows[0].RowState == UFDataRowState.Modified)
            {
                // The header call passes 0 as its last argument, where the detail call passes 1.
                int rows = service.DBLockByUfts(this._stockup.stockupHeader.id, ufts, this.GetObjectID(), 0);
                if (rows == 0)
                {
                    throw new UFBizException("", "", "SELSARO.U8.EX.STOCKUP.CANNOTLOCKREFRESHTRYAGAIN");
                }
                string newufts = service.QueryUfts(this._stockup.stockupHeader.id, this.GetObjectID());
                if (ufts != newufts)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Quotation.InterCurrentFail");
                }
            }
            LogInfo.Log("stockup_StockupBo_CheckHeaderUfts_end");
        }

        /// <summary>
        /// Checks each Modified detail row that has a non-empty lineufts. The lock and re-read
        /// follow the same pattern as the header check, and i is the zero-based position reported
        /// in the lock error.
        /// </summary>
        public void CheckDetailUfts()
        {
            LogInfo.Log("stockup_StockupBo_CheckDetailUfts_begin");

            int i = 0;
            foreach (DataModel.StockupDetailItem item in _stockup.stockupDetail)
            {

                UFDataRowState rowState = item.Row.RowState;

                // In effect only Modified rows pass this test; added, unchanged and deleted rows
                // are skipped.
                if (rowState != UFDataRowState.Added && rowState == UFDataRowState.Modified)
                {
                    string detailufts = item.lineufts;
                    if (detailufts != "")
                    {
                        int rows = service.DBLockByUfts(item.autoid, detailufts, this.GetObjectID(), 1);
                        if (rows == 0)
                        {
                            // The error names the detail table, the irowno column and the
                            // zero-based index i, so the caller can point at the failing row.
                            throw new UFBizException("", "", "SELSARO.U8.EX.STOCKUP.CANNOTLOCKROWREFRESHTRYAGAIN", "StockupDetail", "irowno", i);
                        }

                        string newufts = service.QueryDetailUfts(this.GetObjectID(), item.autoid);
                        if (detailufts != newufts)
                        {
                            throw new UFBizException("", "", "SelsaRo.U8.EX.Quotation.InterCurrentFail");
                        }
                    }
                }

                i++;
            }

            LogInfo.Log("stockup_StockupBo_CheckDetailUfts_end");
        }

        #endregion

        #region 推式修改

        /// <summary>
        /// Loads the stockup stored for the consignment and returns true if any detail row's
        /// iconsignmentrowno equals the second argument. It returns false when nothing is loaded or
        /// no row matches.
        /// </summary>
        public bool CheckStockupIsExsit(int consignmentid, int guids)
        {
            UFDataSet stockuped = persist.GetDataFromConsignmentID(consignmentid, "");
            if (stockuped != null)
            {
                DataModel.StockupDetail detail = stockuped.Tables["StockupDetail"] as DataModel.StockupDetail;
                foreach (DataModel.StockupDetailItem item in detail)
                {
                    if (item.iconsignmentrowno == guids)
                        return true;
                }
            }

            return false;
        }

        #endregion

        #region 服务器内部使用

        /// <summary>
        /// 服务器内部模块调用拼箱单保存
        /// </summary>
        public void InnerSave(Operation operation)
        {
            // Every save through this path clears the draft flag and stamps dtime with the
            // server's current time.
            _stockup.stockupHeader.bdraft = false;
            _stockup.stockupHeader.dtime = DateTime.Now;
            try
            {
                // An empty original view means the header row has no stored original, so it is
                // treated as new; otherwise it is treated as an edit of a saved voucher.
                UFDataView headerOrignalView = this._stockup.Tables["StockupHeader"].OriginalView;
                if (headerOrignalView.Count == 0)//新建
                {
                    // Both branches keep this order: inner data processing, base save, persist
                    // save, phase execution, and finally saving the inner data.
                    innerbo.procedureInnerData("EX30", operation, this._stockup.stockupHeader, this._stockup.stockupDetail);

                    base.Save();
                    persist.Save(this._stockup);
                    base.SetPhaseExecution();

                    // The new-voucher branch passes the detail's primary view table, while the
                    // edit branch passes the detail object itself.
                    innerbo.SaveInnerData(
                        this._stockup.stockupHeader,
                        this._stockup.stockupDetail.PrimaryView.DataTable);
                }
                else //修改
                {
                    // When the stored version was a draft, its draft error records are deleted
                    // before the save; the DBNull test keeps bool.Parse away from null values.
                    if (headerOrignalView[0]["bdraft"] != DBNull.Value
                        && bool.Parse(headerOrignalView[0]["bdraft"].ToString()) == true)
                    {
                        persist.DeleteDraftErr(this._stockup.stockupHeader.id);
                    }

                    innerbo.procedureInnerData("EX30", operation, this._stockup.stockupHeader, this._stockup.stockupDetail);

                    base.Save();
                    persist.Save(this._stockup);
                    base.SetPhaseExecution();

                    innerbo.SaveInnerData(
                        this._stockup.stockupHeader,
                        this._stockup.stockupDetail);
                }

                // Reloads the voucher by header id, so later calls work on the stored rows rather
                // than on the pre-save copy.
                _stockup = persist.GetData(_stockup.stockupHeader.id) as SelsaRo.U8.EX.Framework.DataModel.Stockup;
            }
            catch (Exception e)
            {
                throw e;
            }
        }        

        #endregion

        #region //////SAVE

        /// <summary>
        /// A thin wrapper, so every save path funnels through InnerSave.
        /// </summary>
        private void SaveMe(Operation operation)
        {
            InnerSave(operation);
        }

        /// <summary>
        /// dtime is stamped before any test, so it changes even when the check fails. An empty
        /// detail throws at once; otherwise NullCheck failures are wrapped as inner exceptions of a
        /// new exception, which is thrown only if something was collected.
        /// </summary>
        private void SaveCheck(UFBizException errState, bool bCheckStock)
        {
            LogInfo.Log("stockup_StockupBo_saveCheck_begin");
            _stockup.stockupHeader.dtime = DateTime.Now;
            if (_stockup.stockupDetail.Count == 0)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Fare.DetailRowsIsZero");
            }

            UFBizException uex = new UFBizException();

            try
            {
                LogInfo.Log("stockup_StockupBo_NullCheck_begin");
                NullCheck();
                LogInfo.Log("stockup_StockupBo_NullCheck_End");
            }
            catch (UFBizException e)
            {
                uex.AddInnerUFBizException(e);
            }

            if (uex.Errors.Count > 0 || uex.InnerUFBizExceptions.Count > 0)
            {
                throw uex;
            }

            LogInfo.Log("stockup_StockupBo_saveCheck_end");
        }

        /// <summary>
        /// Delegates the column test to CommonBO with the cached list. Failures are wrapped once
        /// here and again by SaveCheck, so the original error sits two levels deep.
        /// </summary>
        private void NullCheck()
        {
            UFBizException uex = new UFBizException();
            CommonBO _commonBo = new CommonBO();
            try
            {
                _commonBo.NullCheck(_stockup.stockupDetail, DetailNotNullFields);
            }
            catch (UFBizException e)
            {
                uex.AddInnerUFBizException(e);
            }
            if (uex.Errors.Count > 0 || uex.InnerUFBizExceptions.Count > 0)
                throw uex;
        }

        #endregion

        #region//////删除前检查
        /// <summary>
        /// Data authority is applied with the Modify operation type. A non-draft voucher must pass
        /// DeleteCheck, while a draft only has its draft error records removed. Both cases then
        /// delete by id and ufts and call the base delete.
        /// </summary>
        public override void Delete()
        {
            try
            {
                DataAuthManager.ApplyDataAuth(login, data, GetObjectID(), UFBizOperationTypeEnum.Modify);
                DataModel.StockupHeader header = _stockup.stockupHeader;
                if (!header.bdraft)
                {
                    DeleteCheck();
                    UFBizException uex = new UFBizException();
                    if (uex.Errors.Count > 0 || uex.InnerUFBizExceptions.Count > 0)
                    {
                        throw uex;
                    }
                }
                else
                {
                    persist.DeleteDraftErr(header.id);
                }

                persist.Delete(header.id, header.ufts);
                base.Delete();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Tests the whole source consignment, not just the lines in this stockup. Any line with a
        /// non-empty closer, or any line with iststatus 0, blocks the delete.
        /// </summary>
        private void DeleteCheck()
        {

            if (_consignment == null)
            {
                ConsignmentPersist consignmentPersist = new ConsignmentPersist(login);
                _consignment = consignmentPersist.GetData(_stockup.stockupHeader.consignmentid) as SelsaRo.U8.EX.Framework.DataModel.Consignment;
            }

            // isnull(clinecloser,'') treats a null closer as empty, so only lines with actual
            // closer text count.
            UFDataRow[] citems = _consignment.consignmentDetail.Select(" isnull(clinecloser,'') <> '' ", "", UFDataViewRowState.CurrentRows);
            if (citems != null && citems.Length > 0)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.DeleteErrForLineClosed");
            }

            UFDataRow[] items1 = _consignment.consignmentDetail.Select(" iststatus = 0 ", "", UFDataViewRowState.CurrentRows);
            if (items1 != null && items1.Length > 0)
            {
                throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DeleteErrForLineFinished");
            }
        }
        #endregion

        #region  custom method

        /// <summary>
        /// A pure pass-through to the persist layer's distinct row count for the given id.
        /// </summary>
        public int GetRightRowCount(int id)
        {
            return this.persist.QueryDistinctRowsCount(id);
        }


        /// <summary>
        /// row must be below Count. The clone gets autoid 0, a new guid, version 1, bexecute false
        /// and zeroed unsale, unout and out quantities, while its stocked quantities stay as
        /// copied. The method returns Count - 1: with 3 rows, if the clone is appended, Count
        /// becomes 4 and 3 is returned.
        /// </summary>
        protected override int BeforeCopyLine(int row)
        {
            DataModel.StockupDetail stockupdetail = this._stockup.stockupDetail;

            if (row >= stockupdetail.Count)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CopyLine.UnExist");
            }

            DataModel.StockupDetailItem stockupDetailRow = stockupdetail.Colone(stockupdetail[row]);
            stockupDetailRow.autoid = 0;
            stockupDetailRow.guids = Guid.NewGuid().ToString();
            stockupDetailRow.iversion = 1;
            stockupDetailRow.bexecute = false;
            stockupDetailRow.funsaleqty = 0.0M;
            stockupDetailRow.funoutqty = 0.0M;
            stockupDetailRow.foutqty = 0.0M;
            return stockupdetail.Count - 1;
        }

        /// <summary>
        /// Adds a blank row tied to the current header id, with a fresh guid, autoid 0 and version
        /// 1, and returns its index, which is Count - 1 after the add.
        /// </summary>
        protected override int BeforeAddDetail()
        {
            DataModel.StockupDetail stockupdetail = this._stockup.stockupDetail;

            DataModel.StockupDetailItem addRow = stockupdetail.NewStockupDetailItem();
            addRow.id = this._stockup.stockupHeader.id;
            addRow.guids = Guid.NewGuid().ToString();
            addRow.autoid = 0;
            addRow.iversion = 1;
            stockupdetail.AddStockupDetailItem(addRow);
            return stockupdetail.Count - 1;
        }

        public void RemoveDetail(int row)
        {
            if (this.TheRowCount(this._stockup.stockupDetail[row].iconsignmentrowno)==1)
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Stockup.DeleteLastLineFailed");
            }
            this._stockup.stockupDetail.DeleteStockupDetailItem(row);
        }

        /// <summary>
        /// Check failures do not stop a draft: their message is stored in cDraftMsg, or cleared
        /// when the checks pass. The voucher is then saved with bdraft true and reloaded by header
        /// id. CheckFree and CheckUfts are not run on this path.
        /// </summary>
        public void SaveAsDraft(string accessory)
        {
            try
            {
                SaveCheck(null, false);
                _stockup.cDraftMsg = "";
            }
            catch (UFBizException uex)
            {
                _stockup.cDraftMsg = uex.Message;
            }
            _stockup.stockupHeader.bdraft = true;
            UFDataSet dataset = _stockup;
            persist.SaveAsDraft(ref dataset);
            _stockup = persist.GetData(_stockup.stockupHeader.id) as SelsaRo.U8.EX.Framework.DataModel.Stockup;
        }

        /// <summary>
        /// Raises each row's stocked quantity and number up to the planned values when they are
        /// lower but never lowers them. For example, fquantity 10 with fstquantity 6 becomes 10,
        /// while fstquantity 12 stays 12. Every row is stamped with the user and the operation
        /// date, and the voucher is then checked and saved without CheckFree or CheckUfts.
        /// </summary>
        public void Finish()
        {
            for (int i = 0; i < _stockup.stockupDetail.Count; i++)
            {
                DataModel.StockupDetailItem item = _stockup.stockupDetail[i];

                if (item.fstquantity < item.fquantity)
                {
                    item.fstquantity = item.fquantity;
                    item.cstpersoncode = this.UserName;
                }

                if (item.fstnum < item.fnum)
                {
                    item.fstnum = item.fnum;
                }
                item.cstpersoncode = this.UserName;
                item.dstdate = DateTime.Parse(this.login.UserInfo.operDate);
            }

            SaveCheck(null, true);
            SaveMe(Operation.StockupSave);
        }
        #endregion
        /// <summary>
        /// 基础信息检查
        /// </summary>
        private void CheckFree()
        {
            // The customer period check is called directly, so its outcome is not collected into
            // uex; only the inventory period and attribute problems are gathered and thrown
            // together.
            LogInfo.Log("stockup_StockupBo_CheckFree_begin");
            UFBizException uex = new UFBizException();
            IPeriodValidate persionValidate = new CustomerBO(login);
            persionValidate.InPeriodValidity(new ArchivePeriodCheckItem(_stockup.stockupHeader.ccuscode, _stockup.stockupHeader.ddate));
            InventoryValidateCheck(uex);

            if (uex.Errors.Count > 0 || uex.InnerUFBizExceptions.Count > 0)
            {
                throw uex;
            }
            LogInfo.Log("stockup_StockupBo_CheckFree_end");
        }

        /// <summary>
        /// 客户存货期间与属性校验
        /// </summary>
        /// <param name="ufe"></param>
        private void InventoryValidateCheck(UFBizException ufe)
        {
            // One collection and one InventoryBO are shared, so the period check and the attribute
            // check see the same items.
            ArchiveItemCollection arcitems = GetInventoryItemsCollection();
            InventoryBO invValidate = new InventoryBO(login);
            InventoryPeriodValidCheck(ufe, arcitems, invValidate);
            InventoryAttributesValidCheck(ufe, arcitems, invValidate);
        }

        /// <summary>
        /// When the header row is Unchanged, only Added or Modified detail rows with an inventory
        /// code are included; otherwise every row with a code is. The counter i is one-based and
        /// advances for skipped rows too, so with rows 1 unchanged and 2 modified only row number 2
        /// is collected.
        /// </summary>
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection _rtnCollection = new ArchiveItemCollection();
            int i;
            if (_stockup.stockupHeader.Rows[0].RowState == UFDataRowState.Unchanged)
            {
                i = 1;
                foreach (DataModel.StockupDetailItem item in _stockup.stockupDetail)
                {
                    if (item.Row.RowState == UFDataRowState.Added || item.Row.RowState == UFDataRowState.Modified)
                    {
                        if (item.cinvcode != string.Empty)
                        {
                            InventoryItem _inventoryItem = new InventoryItem(item, _stockup.stockupHeader.ddate, i);
                            _rtnCollection.Add(_inventoryItem);
                        }
                    }
                    i++;
                }
            }
            else
            {
                i = 1;
                foreach (DataModel.StockupDetailItem item in _stockup.stockupDetail)
                {
                    if (item.cinvcode != string.Empty)
                    {
                        InventoryItem _inventoryItem = new InventoryItem(item, _stockup.stockupHeader.ddate, i);
                        _rtnCollection.Add(_inventoryItem);
                    }
                    i++;
                }
            }
            return _rtnCollection;
        }

        private void InventoryPeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            // InPeriodValidity fills CheckResult on each item; every UnExist or InvalidDate result
            // is then turned into an inner exception on cinvcode with the item's row number.
            inventoryValidate.InPeriodValidity(arcitems);

            foreach (ArchivePeriodCheckItem item in arcitems)
            {
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    // The cast relies on the collection holding only the InventoryItem objects
                    // built by GetInventoryItemsCollection.
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist.Detail", this.DetailTableName, "cinvcode", ((InventoryItem)item).rowno));
                }
                else if (item.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid.Detail", this.DetailTableName, "cinvcode", ((InventoryItem)item).rowno));
                }
            }
        }

        private void InventoryAttributesValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            try
            {
                // An attribute failure arrives as a single exception, which is tagged with the
                // detail table as its section and added to the collected errors.
                inventoryValidate.CheckAttributes_Free(GetObjectID(), arcitems);
            }
            catch (UFBizException ex)
            {
                ex.Section = this.DetailTableName;
                ufe.AddInnerUFBizException(ex);
            }
        }

    }

}
