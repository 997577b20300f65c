/*
 * Loads, creates, copies, validates, saves, deletes, audits, closes and opens quotation vouchers
 * held in one Quotation dataset, delegating storage to QuotationPersist and approval-flow steps to
 * EXExamineAndApprove. Besides header and detail, the dataset carries FaceMark/SideMark and
 * ProfitMain/ForeignProfit/LocalProfit tables. Those are detached from the quotation into a fresh
 * MarkBO or ProfitBO, worked on there, then detached from the helper and added back, so most
 * helper calls end in SetMarkIntoQuotation or SetProfitIntoQuotation. Save runs the checks,
 * recalculates the general commission rate, then persists header and detail, profit, marks and the
 * approval record in that order. Batch audit, unaudit, close and open first stage each voucher
 * into a table returned by the persist layer, then apply the whole stage in one final persist
 * call.
 */
namespace SelsaRo.U8.EX.Server.BusinessObject
{
    #region
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using SelsaRo.U8.EX.Common;
    using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
    using SelsaRo.U8.EX.Common.Args;
    using SelsaRo.U8.EX.Framework.Auth;
    using SelsaRo.U8.EX.Framework.DataModel;
    using SelsaRo.U8.EX.Framework.DataModel.Archives;
    using SelsaRo.U8.EX.Framework.ExceptionProNet;
    using SelsaRo.U8.EX.Framework.Rule;
    using SelsaRo.U8.EX.Framework.SystemInfo;
    using SelsaRo.U8.EX.Server.BusinessObject.Archives;
    using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
    using SelsaRo.U8.EX.Server.EAS;
    using SelsaRo.U8.EX.Server.Persist;
    using SelsaRo.U8.Framework.DataModel;
    #endregion


    /// <summary>
    /// Every member works on the single quotation in _data. The data, Quotation, header and detail
    /// accessors all read that same object, so BeforeCopyVoucher, Create or EaiSave replacing it
    /// changes what every later call sees.
    /// </summary>
    public class QuotationBO : VoucherBOBase, IVoucherBO, IAuditableBO, IBO, ICloseableBO, IMarkableBO, IProfitBO, IEaiBO
    {
        /// <summary>
        /// The quotation dataset this object edits. The data and Quotation setters ignore null, so
        /// only BeforeCopyVoucher and EaiSave can put a different object here without going through
        /// that guard.
        /// </summary>
        private Quotation _data = null;
        /// <summary>
        /// Built in the constructor. The Persist property rebuilds it if it is ever null, but
        /// Create reads this field directly.
        /// </summary>
        private QuotationPersist _persist;
        /// <summary>
        /// The MarkBO from the most recent mark operation. SetMarkIntoQuotation pulls the FaceMark
        /// and SideMark tables back out of it, so it must be the helper that currently holds them.
        /// </summary>
        private MarkBO _markBO = null;
        /// <summary>
        /// The ProfitBO from the most recent profit operation. PersistProfit and
        /// SetProfitIntoQuotation reuse it and only build a new one when it is null.
        /// </summary>
        private ProfitBO profitBO;
        /// <summary>
        /// Filled lazily by GetHeaderNotNullFields on the first read of HeaderNotNullFields.
        /// </summary>
        private ArrayList _headerNotNullFields;
        /// <summary>
        /// Filled lazily by GetDetailNotNullFields on the first read of DetailNotNullFields.
        /// </summary>
        private ArrayList _detailNotNullFields;
        public QuotationBO(LoginService login)
            : base(login)
        {
            _persist = new QuotationPersist(login);

        }

        /// <summary>
        /// Header table name given to the base voucher class. Save looks up the same name,
        /// "QuotationHeader", in data.Tables for the receipt code and accessory steps.
        /// </summary>
        protected override string HeaderTableName
        {
            get
            {
                return "QuotationHeader";
            }
        }
        /// <summary>
        /// Detail table name given to the base voucher class.
        /// </summary>
        protected override string DetailTableName
        {
            get
            {
                return "QuotationDetail";
            }
        }
        /// <summary>
        /// Typed view of the loaded voucher. The setter drops null, so once a quotation is loaded
        /// this property and data can replace it but never clear it.
        /// </summary>
        public Quotation Quotation
        {
            get
            {
                if (this._data == null)
                    this._data = this.data as Quotation;
                return this._data;
            }
            set { if (value != null) this._data = value; }
        }
        /// <summary>
        /// Lazy accessor for the persist layer. It recreates the persister with the current login
        /// if the field was cleared.
        /// </summary>
        public QuotationPersist Persist
        {
            get
            {
                if (this._persist == null)
                    this._persist = new QuotationPersist(this.login);
                return this._persist;
            }
        }

        protected MarkBO markBO
        {
            get { return _markBO; }
            set { _markBO = value; }
        }

        #region
        /// <summary>
        /// The header columns NullCheck requires to be filled, built once and then cached.
        /// </summary>
        protected ArrayList HeaderNotNullFields
        {
            get
            {
                if (_headerNotNullFields == null)
                    GetHeaderNotNullFields();
                return _headerNotNullFields;
            }
        }
        /// <summary>
        /// The detail columns NullCheck requires on every line, built once and then cached.
        /// </summary>
        protected ArrayList DetailNotNullFields
        {
            get
            {
                if (_detailNotNullFields == null)
                    GetDetailNotNullFields();
                return _detailNotNullFields;
            }
        }
        #endregion

        /// <summary>
        /// The header id of the loaded quotation. Delete and GetNewMarkBO read it, so a quotation
        /// must be loaded before either runs.
        /// </summary>
        protected int ID
        {
            get
            {
                return Quotation.quotationHeader.id;
            }
        }
        /// <summary>
        /// Passed together with ID to Persist.Delete.
        /// </summary>
        protected string ufts
        {
            get
            {
                return Quotation.quotationHeader.ufts;
            }
        }

        /// <summary>
        /// Re-reads Quotation on every access, so after BeforeCopyVoucher swaps _data this returns
        /// the copy's header, not the original's.
        /// </summary>
        public QuotationHeader header
        {
            get
            {
                return Quotation.quotationHeader;

            }
        }
        /// <summary>
        /// Like header, this follows whatever quotation _data currently holds.
        /// </summary>
        public QuotationDetail detail
        {
            get
            {
                return Quotation.quotationDetail;
            }
        }

        /// <summary>
        /// Loads a stored quotation by id. It goes through the data setter, so a null result from
        /// the persister leaves the current quotation in place.
        /// </summary>
        public void GetData(int id)
        {
            this.data = this.Persist.GetData(id);
        }
        /// <summary>
        /// Rejects any row at or past the end of the detail with the CopyLine.UnExist error. The
        /// line from Colone is then reset so it saves as a new, open line: autoid 0, a fresh row
        /// number and guid, version 1, and no closer or close date.
        /// </summary>
        protected override int BeforeCopyLine(int row)
        {
            if (row >= detail.Count)
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CopyLine.UnExist");
            QuotationDetailItem item = this.detail.Colone(this.detail[row]);
            item.autoid = 0;
            // The base class works out the next free number in the iquotationrowno column from the
            // lines already in detail.
            item.iquotationrowno = GetNewRowNo(detail, "iquotationrowno");
            item.clinecloser = string.Empty; ;
            item.dlineclosedate = UFNull.DateValue;
            item.guids = System.Guid.NewGuid().ToString();
            item.iversion = 1;
            // Reports the last index of the detail after the clone was made.
            return detail.Count - 1;
        }
        /// <summary>
        /// Builds a new detail line whose defaults come from the header and the system options,
        /// appends it, and returns its index. Only an ApplicationException is logged and wrapped as
        /// AddDetailFail; other exceptions pass through unchanged.
        /// </summary>
        protected override int BeforeAddDetail()
        {
            int intCount = -1;
            try
            {
                QuotationHeader header = Quotation.quotationHeader;
                // Stamps the header's dtime because the line set is changing.
                header.dtime = System.DateTime.Now;
                QuotationDetailItem item = detail.NewQuotationDetailItem();
                item.autoid = 0;
                item.iversion = 1;
                item.guids = Guid.NewGuid().ToString();
                item.foverflowrange = header.fgeneraloverflowrange;
                item.ftaxrate = header.fgeneraltaxrate;
                if (header.fgeneraltaxrate != UFNull.DecimalValue)
                    item.ftaxrate = header.fgeneraltaxrate;
                // Shipping date defaults to the header's latest shipping date. When that is the
                // null marker, the document date is used instead.
                if (header.dlastedshippingdate != UFNull.DateValue)
                    item.dshippingdate = header.dlastedshippingdate;
                else
                    item.dshippingdate = header.ddate;

                item.kl = new decimal(100);
                item.kl2 = new decimal(100);
                item.iquotationrowno = GetNewRowNo(detail, "iquotationrowno");
                // Whether the price includes tax comes from the price options of the current login
                // context, not from the header.
                item.bpricecontailtax = SystemOption.OptionRepManager.Option(login.Context).priceOpt.bHaveTax;
                Quotation.quotationDetail.AddQuotationDetailItem(item);
                // The new item is last, so its index is Count - 1. With two existing lines the
                // call returns 2.
                intCount = Quotation.quotationDetail.Count - 1;
                return intCount;

            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);

                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.QuotationDetail.AddDetailFail", e);
            }
        }
        /// <summary>
        /// Deletes the line at the given index and stamps header dtime. An ApplicationException is
        /// logged and rethrown as RomoveDetailFail.
        /// </summary>
        public void RemoveDetail(int row)
        {
            try
            {

                Quotation.quotationDetail.DeleteQuotationDetailItem(row);
                Quotation.quotationHeader.dtime = System.DateTime.Now;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.QuotationDetail.RomoveDetailFail", e);
            }
        }
        /// <summary>
        /// Builds a copy of the loaded quotation for the base class's copy flow. The copy replaces
        /// _data, and its header, lines, profit and mark rows are reset so everything is stored as
        /// new rows. Data authority for the copy operation is checked against object "EX22" before
        /// anything changes.
        /// </summary>
        protected override UFDataSet BeforeCopyVoucher()
        {

            if (!DataAuthManager.ApplyDataAuth(login, data, "EX22", UFBizOperationTypeEnum.CopyVoucher))
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CannotEdit");

            Quotation copy = Quotation.Colone();
            // From here on, header and detail refer to the copy, so all resets below touch the
            // copy and leave the original unchanged.
            _data = copy;

            _data.UnBindInnerEvents();//unbind events between the header and the detail

            #region set the id and guid to default

            // The code is blanked. Because ccode is in the header not-null list, it must be filled
            // again before Save gets past NullCheck.
            header.ccode = "";
            header.id = 0;
            header.guid = System.Guid.NewGuid().ToString();
            header.ccloser = "";
            // The copying user becomes the maker, and all verifier, modifier, printer and closer
            // fields are cleared below.
            header.cmaker = this.UserName;
            header.cprinter = "";

            header.cverifier = "";
            header.cverifystate = "";
            header.dmodifydate = UFNull.DateValue;
            header.cmodifier = "";
            header.dmodifysystime = UFNull.DateValue;
            header.dverifysystime = UFNull.DateValue;
            header.dcreatesystime = UFNull.DateValue;
            header.dclosedate = UFNull.DateValue;
            // The document date is the login's operation date, parsed with DateTime.Parse. A
            // string that cannot be parsed throws FormatException out of the copy.
            header.ddate = System.DateTime.Parse(login.UserInfo.operDate);
            header.dprintdate = UFNull.DateValue;
            header.dverifierdate = UFNull.DateValue;

            header.dtime = System.DateTime.Now.ToLocalTime();
            header.iprinttime = 0;
            header.iversion = 1;
            // The fiscal year is int.Parse of the login's year string, so a non-numeric value
            // throws FormatException.
            header.iyear = int.Parse(login.UserInfo.iYear);
            header.ufts = "";
            header.dplanbegin = UFNull.DateValue;
            header.dplanend = UFNull.DateValue;
            header.iplanperiod = UFNull.IntValue;
            header.dactualbegin = UFNull.DateValue;
            header.dactualend = UFNull.DateValue;
            header.iactualperiod = UFNull.IntValue;

            EnumDataBO enumDataBO = new EnumDataBO(login);
            // The verify state is reset to the "ex_verifystate" entry with id 0, and both its id
            // and its text are copied into the header.
            EnumDataItem item = enumDataBO.GetEnumValueById("ex_verifystate", 0);
            header.iverifystate = item.Id;
            header.cverifystate = item.Value;
            header.iflowstate = 0;
            header.ireturncount = 0;
            // Each line gets id and autoid 0 and a new guid, and is reopened. Otherwise the copy
            // would collide with, or inherit closure from, the source lines.
            foreach (QuotationDetailItem detailItem in detail)
            {
                detailItem.id = 0;
                detailItem.autoid = 0;
                detailItem.guids = System.Guid.NewGuid().ToString();
                detailItem.clinecloser = string.Empty;
                detailItem.dlineclosedate = UFNull.DateValue;
                detailItem.iversion = 1;
            }
            #endregion

            #region set the id and guid to default
            // Profit rows are marked new with ids of -1. The foreign and local items take
            // header.id, which was set to 0 above, so they hold 0 until Save copies in the stored
            // header id.
            ProfitMain profitMain = _data.profitMain;
            profitMain.guid = System.Guid.NewGuid().ToString();
            profitMain.id = -1;
            profitMain.iversion = 1;
            profitMain.profitid = -1;
            foreach (ForeignProfitItem fitem in _data.foreignProfit)
            {
                fitem.id = header.id;
                fitem.autoid = -1;
                fitem.guid = System.Guid.NewGuid().ToString();
                fitem.iversion = 1;
            }
            foreach (LocalProfitItem litem in _data.localProfit)
            {
                litem.id = header.id;
                litem.autoid = -1;
                litem.guid = System.Guid.NewGuid().ToString();
                litem.iversion = 1;
            }
            #endregion

            #region Mark

            // Face and side marks are re-keyed the same way. Their ID and each item's id become
            // header.id (0 at this point), with autoid -1 and fresh guids.
            FaceMark faceMark = Quotation.FaceMark;
            faceMark.ID = header.id;
            foreach (FaceMarkItem fitem in faceMark)
            {
                fitem.id = header.id;
                fitem.autoid = -1;
                fitem.guid = System.Guid.NewGuid().ToString();
                fitem.iversion = 1;
            }

            SideMark sideMark = Quotation.SideMark;
            sideMark.ID = header.id;
            foreach (SideMarkItem sitem in sideMark)
            {
                sitem.id = header.id;
                sitem.autoid = -1;
                sitem.guid = System.Guid.NewGuid().ToString();
                sitem.iversion = 1;
            }
            #endregion

            // The caller receives the copy, which is now also this object's current quotation.
            return _data;
        }

        #region IVoucherBO 成员

        /// <summary>
        /// Getter and setter both go through _data. Setting a value that is null, or that is not a
        /// Quotation (the as cast yields null), is ignored by the Quotation setter.
        /// </summary>
        public override UFDataSet data
        {
            get
            {
                return this._data;
            }
            set
            {
                if (value != null)
                    this.Quotation = value as Quotation;
            }
        }

        /// <summary>
        /// Returns a new, unsaved quotation. It loads the blank dataset GetData(-1) yields, unbinds
        /// the internal header/detail events, fills header defaults, then seeds the profit header.
        /// InitializeNewProfit copies currency, rate and id from the header, so it must run after
        /// InitializeNewQuotation.
        /// </summary>
        public UFDataSet Create()
        {
            try
            {
                this.data = this._persist.GetData(-1);
                _data.UnBindInnerEvents();
                InitializeNewQuotation();
                InitializeNewProfit();
                return this.data;
            }
            catch (UFBizException e)
            {
                // Business errors pass up unchanged. An ApplicationException is logged as an error
                // and any other exception as fatal, and both are rethrown as CreateFail.
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CreateFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes","", "SelsaRo.U8.EX.Quotation.CreateFail", e);

            }
        }
        /// <summary>
        /// Fills a blank quotation header from system defaults: trade mode, incoterms, currency and
        /// exchange rate, statistics currency, enum choices, company and shipping-port data, price
        /// option, maker, verify state and voucher type. Each archive default is applied only when
        /// one is returned.
        /// </summary>
        protected virtual void InitializeNewQuotation()
        {
            // Quotation Itself

            QuotationHeader quotationHeader = Quotation.quotationHeader;
            quotationHeader.id = 0;
            quotationHeader.guid = System.Guid.NewGuid().ToString();
            quotationHeader.iversion = 1;
            // Document date is the login's operation date, and the valid date starts equal to it.
            quotationHeader.ddate = System.DateTime.Parse(login.UserInfo.operDate);

            quotationHeader.dvaliddate = quotationHeader.ddate;

            quotationHeader.iverifystate = 0;

            IHaveDefault itm = new ArcTradeModeEditBO(login);
            ArcTradeMode arcTradeMode = itm.GetDefault() as ArcTradeMode;

            // The trade-mode block is copied only when a default exists and its itmid is not the
            // null marker. Otherwise those header fields keep their blank values.
            if (arcTradeMode != null && arcTradeMode.arcTradeModeHeader.itmid != UFNull.IntValue)
            {
                quotationHeader.itmid = arcTradeMode.arcTradeModeHeader.itmid;
                quotationHeader.ctmcode = arcTradeMode.arcTradeModeHeader.ctmcode;
                quotationHeader.ctmname = arcTradeMode.arcTradeModeHeader.ctmname;
                quotationHeader.ibustypeid = arcTradeMode.arcTradeModeHeader.ibustype;
                quotationHeader.cbustype = arcTradeMode.arcTradeModeHeader.cbustype;
                quotationHeader.cstcode = arcTradeMode.arcTradeModeHeader.cstcode;
                quotationHeader.cstname = arcTradeMode.arcTradeModeHeader.cstname;
            }

            IHaveDefault iah = new ArcIncotermsEditBO(login);
            ArcIncoterms ai = iah.GetDefault() as ArcIncoterms;

            // Incoterms are applied under the same rule: only a default whose iincotermid is not
            // the null marker is copied.
            if (ai != null && ai.arcIncotermsHeader.iincotermid != UFNull.IntValue)
            {
                quotationHeader.iincotermid = ai.arcIncotermsHeader.iincotermid;
                quotationHeader.cincotermcode = ai.arcIncotermsHeader.cincotermcode;
                quotationHeader.cincotermremark = ai.arcIncotermsHeader.cincotermsremark;
            }


            IHaveDefault ihd = new ForeignCurrencyBO(login);
            ForeignCurrencyItem fci = ihd.GetDefault() as ForeignCurrencyItem;

            // The default currency sets code, name, decimals and bcal. The rate is then looked up
            // by currency name and document date; if no ExchItem comes back, fexchrate keeps its
            // blank value.
            if (fci != null)
            {
                quotationHeader.cexch_code = fci.Code;
                quotationHeader.cexch_name = fci.Name;
                quotationHeader.idec = fci.idec;
                quotationHeader.bcal = fci.bcal;
                ExchBO eb = new ExchBO(login);
                ExchItem ei = eb.GetDefault(quotationHeader.cexch_name, quotationHeader.ddate) as ExchItem;
                if (ei != null)
                    quotationHeader.fexchrate = ei.Rate;

            }

            // The statistics currency name comes from the system options. Only when it is
            // non-empty is its code looked up, through the same ForeignCurrencyBO used for the
            // default currency.
            quotationHeader.cstatexch_name = SystemOption.OptionRepManager.Option(login.Context).StatExchName;
            if (quotationHeader.cstatexch_name != string.Empty)
            {
                ForeignCurrencyItem ci = ihd.GetArchive(quotationHeader.cstatexch_name) as ForeignCurrencyItem;
                if (ci != null)
                {
                    quotationHeader.cstatexch_code = ci.Code;
                }
            }

            EnumDataBO enumDataBO = new EnumDataBO(login);
            // Batch shipping takes the "ex_allow" entry with id 0 and transport the entry with id
            // 1; each stores both the id and the text.
            EnumDataItem item = enumDataBO.GetEnumValueById("ex_allow", 0);
            quotationHeader.ibatchshippingid = item.Id;
            quotationHeader.cbatchshipping = item.Value;

            item = enumDataBO.GetEnumValueById("ex_allow", 1);
            quotationHeader.itransportid = item.Id;
            quotationHeader.ctransport = item.Value;

            // The company default is used without a null test. If GetDefault yields no
            // CompanyItem, the NullReferenceException reaches Create's general handler and comes
            // back as CreateFail.
            CompanyBO cb = new CompanyBO(login);
            CompanyItem com = cb.GetDefault() as CompanyItem;

            quotationHeader.isportid = com.shipid;
            quotationHeader.csportcode = com.shipPortCode;
            quotationHeader.csportname = com.shipPortName;
            quotationHeader.csportenglish = com.shipPortEnName;

            quotationHeader.cunitname = com.Name;
            quotationHeader.cunitenglish = com.enname;
            quotationHeader.cengaddress1 = com.enaddr1;
            quotationHeader.cengaddress2 = com.enaddr2;
            quotationHeader.cengaddress3 = com.enaddr3;
            quotationHeader.cengaddress4 = com.enaddr4;
            quotationHeader.cunittel = com.unittel;

            item = enumDataBO.GetEnumValueById("ex_boolean", 0);

            quotationHeader.ioutaftercreditid = item.Id;
            quotationHeader.coutaftercredit = item.Value;

            // The bCanChangePrice option picks the "ex_boolean" entry: id 1 when prices may be
            // changed, id 0 otherwise.
            bool blnCanEditPrice = SystemOption.OptionRepManager.Option(login.Context).bCanChangePrice;
            item = enumDataBO.GetEnumValueById("ex_boolean", blnCanEditPrice ? 1 : 0);

            quotationHeader.icanchangepriceid = item.Id;
            quotationHeader.bcanchangeprice = item.Value;

            quotationHeader.fgeneraltaxrate = 0;

            quotationHeader.cmaker = this.UserName;

            // The verify state is set to the "ex_verifystate" entry with id 0. This replaces the
            // plain 0 written earlier with the enum's own id and text.
            item = enumDataBO.GetEnumValueById("ex_verifystate", 0);
            quotationHeader.iverifystate = item.Id;
            quotationHeader.cverifystate = item.Value;
            // cvouchtype is stamped with GetObjectID, "EX22", the same id used for data authority
            // and receipt codes.
            quotationHeader.cvouchtype = this.GetObjectID();
            quotationHeader.guid = System.Guid.NewGuid().ToString();
            quotationHeader.iversion = 1;
            quotationHeader.iflowstate = 0;
            quotationHeader.ireturncount = 0;
        }

        /// <summary>
        /// Gatekeeper before an edit. Checks run in order: data authority for Modify, not already
        /// Verified, the approval server's CanModify (its message key becomes the error), then not
        /// closed. Only then are modify date and modifier stamped; nothing is written until Save.
        /// </summary>
        public virtual void Modify()
        {
            try
            {
                if (!DataAuthManager.ApplyDataAuth(this.login, data, "EX22", UFBizOperationTypeEnum.Modify))
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CannotEdit");

                if (this.Quotation.quotationHeader.iverifystate == (int)Constant.OAState.Verified)
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CannotEditForAudit");

                IU8EASServer easServer = new EXExamineAndApprove(this.login);
                string msg = string.Empty;
                // The approval server can veto the edit and supply its own message key through
                // msg.
                if (!easServer.CanModify(GetObjectID(), this.Quotation, ref msg))
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", msg);

                // A non-empty ccloser marks the whole quotation as closed, and closed quotations
                // cannot be edited.
                if (this.Quotation.quotationHeader.ccloser.Length > 0)
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CannotEditForClose");
                _data.quotationHeader.dmodifydate = System.DateTime.Parse(login.UserInfo.operDate);
                _data.quotationHeader.cmodifier = this.UserName;
            }
            catch (UFBizException ufe)
            {
                throw ufe;
            }
            return ;
        }
        /// <summary>
        /// Saves with no accessory payload.
        /// </summary>
        public override void Save(UFBizException errState)
        {
            Save(errState, string.Empty);
        }

        /// <summary>
        /// Full save pipeline. The checks come first, and all their failures are gathered into one
        /// UFBizException. Header and detail are stored next, then profit if changed, then marks,
        /// then the approval record. A failure in any step wraps into ufe and stops the later
        /// steps, and each step's finally still puts the detached profit or mark tables back into
        /// the quotation.
        /// </summary>
        public override void Save(UFBizException errState,string accessory)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                #region step 0 计算整单内的综合费用率
                // SaveCheck throws an aggregate of every null-field and archive error at once, so
                // nothing below runs on invalid input.
                SaveCheck( errState, ufe);
                // The general commission rate is recalculated from the current header and lines
                // just before storing, so the stored value reflects the final lines.
                ReCaculateGerneralComRate();
                #endregion step 0 计算整单内的综合费用率

                #region step 1 报价单的保存
                try
                {
                    // Records whether the voucher is under workflow control before the base save
                    // and persist run.
                    header.iswfcontrolled = IsWfControlled();
                    UFDataSet myTempData = this._data;
                    base.Save();
                    // AtoOperate is handed the voucher type from header row 0 and the detail. A
                    // non-empty return is used as the error key and aborts before Persist.
                    string iAtoOperate = AtoOperate(((header.Rows[0]["cvouchtype"]).ToString()), detail);
                    if (iAtoOperate != "")
                    {
                        throw new UFBizException("", "", iAtoOperate);
                    }
                    // Writes header and detail through the persister, then marks phase execution
                    // in the base class.
                    this.Persist.Persist(ref myTempData);
                    base.SetPhaseExecution();
                    string mstrCnn = login.UserInfo.ConnString;
                    // Receipt-code bookkeeping for object "EX22" on table "ex_Quotation" keyed by
                    // "id". A false return aborts the save with SaveBillNumberFail.
                    bool blnSuccess = this.SaveReceiptCode(mstrCnn,
                                                      "EX22",
                                                      (data.Tables[("QuotationHeader")]), "ex_Quotation", "id");
                    if (!blnSuccess)
                    {
                        throw new UFBizException("", "", "SelsaRo.U8.EX.BillCode.SaveBillNumberFail");
                    }
                    // The accessory is stored under the id read from the header row after Persist
                    // has run. A false return aborts with AccessorySaveFail.
                    blnSuccess = this.SaveAccessory(accessory, (data.Tables[("QuotationHeader")].Rows[0]["id"]).ToString());

                    if (!blnSuccess)
                    {
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
                    }
                }
                catch (UFBizException e)
                {
                    ufe.AddInnerUFBizException(e);
                    throw ufe;
                }
                #endregion step 1 报价单的保存

                #region  step2 利润信息的保存
                try
                {
                    // Profit is stored only if its first ProfitMain row is not Unchanged. Before
                    // validating and persisting, the header id is pushed into ProfitMain and every
                    // foreign and local profit item so they refer to the stored quotation.
                    if (ProfitIsModified(Quotation.profitMain))
                    {
                        Quotation.profitMain.id = Quotation.quotationHeader.id;
                        foreach (ForeignProfitItem item in Quotation.foreignProfit)
                        {
                            item.id = Quotation.quotationHeader.id;
                        }
                        foreach (LocalProfitItem item in Quotation.localProfit)
                        {
                            item.id = Quotation.quotationHeader.id;
                        }
                        // GetNewProfitBO detaches the three profit tables from the quotation into
                        // the new helper. The finally below reattaches them even if validation or
                        // persisting throws.
                        profitBO = GetNewProfitBO();
                        //1.验证
                        profitBO.Validate();
                        //2.保存
                        PersistProfit();
                    }
                }
                catch (UFBizException e)
                {
                    ufe.AddInnerUFBizException(e);
                    throw ufe;
                }
                finally
                {
                    this.SetProfitIntoQuotation();
                }
                #endregion  step2 利润信息的保存

                #region step 3 唛头信息的保存
                try
                {
                    // PersistMark detaches FaceMark and SideMark into a new MarkBO and saves them.
                    // The finally moves them back so the quotation is complete again.
                    PersistMark();
                }
                catch (UFBizException e)
                {
                    ufe.AddInnerUFBizException(e);
                    throw ufe;
                }
                finally
                {
                    this.SetMarkIntoQuotation();
                }
                #endregion step 3 唛头信息的保存

                // The approval server records the saved quotation under "EX22". Any errors
                // gathered in ufe are thrown only after that call.
                IU8EASServer easServer = new EXExamineAndApprove(this.login);
                easServer.Save(GetObjectID(), this.Quotation);
                if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                    throw ufe;
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                // ApplicationException is logged as an error and other exceptions as fatal; both
                // reach the caller as SaveFail with the original as inner exception.
                WriteErrorLog(e);

                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.SaveFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.SaveFail", e);

            }
            return ;
        }

        /// <summary>
        /// True only when ProfitMain has at least one row and row 0 is Added, Modified or otherwise
        /// not Unchanged. An empty ProfitMain returns false, so Save skips the profit step.
        /// </summary>
        private bool ProfitIsModified(ProfitMain profitMain)
        {
            if (profitMain.Rows.Count > 0 && profitMain.Rows[0].RowState != UFDataRowState.Unchanged)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Commission receives the live header and detail plus the login context, and
        /// CalculateGeneralComrate runs over them.
        /// </summary>
        protected void ReCaculateGerneralComRate()
        {
            Commission com=new Commission(header,detail,this.login.Context);
            com.CalculateGeneralComrate();
        }

        /// <summary>
        /// Runs the null-field check and the archive check and adds each failure to ufe instead of
        /// stopping at the first. A quotation with no lines gets DetailNotNull in place of the
        /// archive check. ufe is thrown once at the end if anything was recorded.
        /// </summary>
        protected virtual void SaveCheck(UFBizException errState, UFBizException ufe)
        {
            LogInfo.Log("quotaiton_saveCheck_Begin");
            try
            {
                LogInfo.Log("quotaiton_saveCheck_NullCheck_Begin");
                NullCheck();
                LogInfo.Log("quotaiton_saveCheck_NullCheck_end");
            }
            catch (UFBizException unme)
            {
                ufe.AddInnerUFBizException(unme);
            }
            try
            {
                // The archive check is skipped when there are no lines, because the missing detail
                // is already reported.
                if (Quotation.quotationDetail.Count > 0)
                {
                    LogInfo.Log("quotaiton_saveCheck_ArchiveValidCheck_Begin");
                    ArchiveValidCheck();
                    LogInfo.Log("quotaiton_saveCheck_ArchiveValidCheck_end");
                }
                else
                {
                    ufe.AddInnerUFBizException(
                        new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.DetailNotNull")
                        );
                }
            }
            catch (UFBizException unme)
            {
                ufe.AddInnerUFBizException(unme);
            }
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                throw ufe;
            LogInfo.Log("quotaiton_saveCheck_end");

        }

        public override void Save()
        {
            Save(UFBizException.NullUFBizException);
        }

        public override void Save(string accessory)
        {
            Save(UFBizException.NullUFBizException, accessory);
        }
        /// <summary>
        /// Checks the header against HeaderNotNullFields and every line against DetailNotNullFields
        /// through CommonBO. Both checks always run, and their failures come back together in one
        /// exception.
        /// </summary>
        protected void NullCheck()
        {
            UFBizException innerException = new UFBizException();
            CommonBO boManager = new CommonBO();
            try
            {
                boManager.NullCheck(header, this.HeaderNotNullFields);
            }
            catch (UFBizException unme)
            {
                innerException.AddInnerUFBizException(unme);
            }
            try
            {
                UFBizException detailException = new UFBizException();
                boManager.NullCheck(detail, this.DetailNotNullFields);
            }
            catch (UFBizException unme)
            {
                innerException.AddInnerUFBizException(unme);
            }
            if (innerException.Errors.Count > 0 || innerException.InnerUFBizExceptions.Count > 0)
            {
                throw innerException;
            }
        }
        /// <summary>
        /// Validates the header's customer, department and person codes against their archives as
        /// of the document date, then the lines' inventory. Each problem is recorded with the table
        /// and column it belongs to, and all of them are thrown together.
        /// </summary>
        public void ArchiveValidCheck()
        {
            UFBizException innerException = new UFBizException();
            IPeriodValidate ivp;
            DateTime vd;

            //客户检查
            vd = header.ddate;
            ivp = new CustomerBO(login);

            // A customer code that is the empty marker is not checked. Otherwise UnExist and
            // InvalidDate each yield their own error on ccuscode.
            if (header.ccuscode != UFNull.StringEmptyValue)
            {
                ArciveCheckResult result = ivp.InPeriodValidity(new ArchivePeriodCheckItem(header.ccuscode, vd));
                if (result == ArciveCheckResult.UnExist)
                {
                    innerException.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", header.TableName, "ccuscode")
                        );
                }
                else
                    if (result == ArciveCheckResult.InvalidDate)
                    {
                        innerException.AddInnerUFBizException(
                            new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid", header.TableName, "ccuscode")
                            );
                    }
            }


            //部门检查
            if (header.cdepcode != UFNull.StringEmptyValue)
            {
                ivp = new DepartmentBO(login);
                ArciveCheckResult result = ivp.InPeriodValidity(new ArchivePeriodCheckItem(header.cdepcode, vd));
                if (result == ArciveCheckResult.UnExist)
                {
                    innerException.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", header.TableName, "cdepcode")
                        );
                }
                else
                    if (result == ArciveCheckResult.InvalidDate)
                    {
                        innerException.AddInnerUFBizException(
                            new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid", header.TableName, "cdepcode")
                            );
                    }
            }


            //人员检查
            if (header.cpersoncode != UFNull.StringEmptyValue)
            {
                ivp = new PersonBO(login);
                ArciveCheckResult result = ivp.InPeriodValidity(new ArchivePeriodCheckItem(header.cpersoncode, vd));
                if (result == ArciveCheckResult.UnExist)
                {
                    innerException.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", header.TableName, "cpersoncode")
                        );
                }
            }

            // Inventory problems are added to the same innerException, so header and line errors
            // are reported together.
            InventoryValidCheck(innerException);

            if (innerException.Errors.Count > 0 || innerException.InnerUFBizExceptions.Count > 0)
                throw innerException;
        }

        /// <summary>
        /// Builds the list of lines to check once and runs both the period check and the attribute
        /// check on it, adding all results to ufe.
        /// </summary>
        private void InventoryValidCheck(UFBizException ufe)
        {
            InventoryBO inventoryValidate = new InventoryBO(login);
            ArchiveItemCollection arcitems = GetInventoryItemsCollection();
            InventoryPeriodValidCheck(ufe, arcitems, inventoryValidate);
            InventoryAttributesValidCheck(ufe, arcitems, inventoryValidate);
        }
        #region 属性检查
        /// <summary>
        /// The attribute check runs for object "EX22". A thrown error is tagged with the detail
        /// table as its section and added to ufe, so it does not abort the rest of the save check.
        /// </summary>
        private void InventoryAttributesValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            try
            {
                inventoryValidate.CheckAttributes(GetObjectID(), arcitems);
            }
            catch (UFBizException e)
            {
                e.Section = detail.TableName;
                ufe.AddInnerUFBizException(e);
            }
        }
        #endregion

        #region 物料期间校验

        /// <summary>
        /// InPeriodValidity writes a CheckResult onto each item in place. Each UnExist or
        /// InvalidDate result becomes an error on cinvcode carrying that item's row number.
        /// </summary>
        private void InventoryPeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            inventoryValidate.InPeriodValidity(arcitems);
            foreach (ArchivePeriodCheckItem item in arcitems)
            {
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist.Detail", detail.TableName, "cinvcode", item.rowno)
                        );
                }
                else
                    if (item.CheckResult == ArciveCheckResult.InvalidDate)
                    {
                        ufe.AddInnerUFBizException(
                            new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid.Detail", detail.TableName, "cinvcode", item.rowno)
                            );
                    }
            }
        }
        /// <summary>
        /// Selects which lines need their inventory checked. When the header row is Unchanged, only
        /// Added or Modified lines are checked; otherwise every line with an inventory code is.
        /// Lines with an empty code are always skipped.
        /// </summary>
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection arcitems = new ArchiveItemCollection();
            if (header.Rows[0].RowState == UFDataRowState.Unchanged)
            {
                int indexNumber = 1;
                foreach (QuotationDetailItem item in detail)
                {
                    if (item.Row.RowState == UFDataRowState.Added || item.Row.RowState == UFDataRowState.Modified)
                        if (item.cinvcode != string.Empty)
                        {
                            CommanArchives.InventoryItem arcitem = new CommanArchives.InventoryItem(item, header.ddate, indexNumber);
                            arcitems.Add(arcitem);
                        }
                    indexNumber++;
                }
            }
            else
            {
                int indexNumber = 1;
                foreach (QuotationDetailItem item in detail)
                {
                    if (item.cinvcode != string.Empty)
                    {
                        CommanArchives.InventoryItem arcitem = new CommanArchives.InventoryItem(item, header.ddate, indexNumber);
                        arcitems.Add(arcitem);
                    }
                    indexNumber++;
                }
            }
            return arcitems;
        }
        #endregion

        /// <summary>
        /// Deletes the loaded quotation after the checks pass in order: data authority (checked
        /// with the Modify operation type), not Verified, no closed line, and the approval server's
        /// CanModify. Then the quotation row, marks, approval record and base-class data are
        /// removed in that order.
        /// </summary>
        public override void Delete()
        {
            try
            {

                if (!DataAuthManager.ApplyDataAuth(login, data, "EX22", UFBizOperationTypeEnum.Modify))
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CannotEdit");

                if (header.iverifystate == (int)Constant.OAState.Verified)
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Quotation.DeleteErrForVerified", "QuotationHeader", "cverifier");
                // Any single line with a non-empty clinecloser blocks deletion of the whole
                // quotation.
                foreach (QuotationDetailItem item in Quotation.quotationDetail)
                {
                    if (item.clinecloser.Length > 0)
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Common.DeleteErrForLineClosed");
                }
                IU8EASServer easServer = new EXExamineAndApprove(this.login);
                string msg = string.Empty;
                if (!easServer.CanModify(GetObjectID(), this.Quotation, ref msg))
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Quotation.DeleteErrForVerified", "QuotationHeader", "cverifier");

                this.Persist.Delete(ID, ufts);

                // GetNewMarkBO detaches FaceMark and SideMark from the quotation, and nothing here
                // puts them back. After Delete the quotation object no longer holds those tables.
                MarkBO mark = GetNewMarkBO();
                mark.Delete();

                easServer.Delete(GetObjectID(), this.Quotation);

                base.Delete();

            }

            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CloseLineFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CloseLineFail", e);

            }
            return;
        }

        /// <summary>
        /// Same as the mark step in Save, except a failure is added to ufe rather than thrown. The
        /// mark tables are still moved back into the quotation afterwards.
        /// </summary>
        private void SaveMark(UFBizException ufe)
        {
            try
            {
                PersistMark();
            }
            catch (UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            finally
            {
                this.SetMarkIntoQuotation();
            }

        }

        /// <summary>
        /// Replaces any existing FaceMark table, so calling it twice leaves exactly one FaceMark in
        /// the quotation.
        /// </summary>
        public void SetFaceMark(FaceMark faceMark)
        {
            if (Quotation.Tables.Contains("FaceMark"))
                Quotation.Tables.Remove("FaceMark");
            Quotation.Tables.Add(faceMark);
        }

        /// <summary>
        /// Removes FaceMark from the quotation and returns it. The assert fires only in debug
        /// builds; in release builds a missing table is not caught here.
        /// </summary>
        public FaceMark GetDetachedFaceMark()
        {
            System.Diagnostics.Debug.Assert(Quotation.Tables.Contains("FaceMark"), "The Quotation does not contains a facemark!!");
            FaceMark faceMark = Quotation.FaceMark;
            Quotation.Tables.Remove("FaceMark");
            return faceMark;
        }

        /// <summary>
        /// Replaces any existing SideMark table, so calling it twice leaves exactly one SideMark in
        /// the quotation.
        /// </summary>
        public void SetSideMark(SideMark sideMark)
        {
            if (Quotation.Tables.Contains("SideMark"))
                Quotation.Tables.Remove("SideMark");
            Quotation.Tables.Add(sideMark);
        }
        /// <summary>
        /// Removes SideMark from the quotation and returns it. As with FaceMark, the presence check
        /// is a debug-only assert.
        /// </summary>
        public SideMark GetDetachedSideMark()
        {
            System.Diagnostics.Debug.Assert(Quotation.Tables.Contains("SideMark"), "The Quotation does not contains a SideMark!!");
            SideMark sideMark = Quotation.SideMark;
            Quotation.Tables.Remove("SideMark");
            return sideMark;
        }

        /// <summary>
        /// Each call builds a fresh MarkBO from the quotation's current marks, adds a face-mark
        /// line there, and returns the new row index. The finally reattaches the marks whether or
        /// not the add succeeded.
        /// </summary>
        public int AddFaceMarkDetail()
        {

            try
            {
                int row = -1;
                this.markBO = GetNewMarkBO();
                row = markBO.AddFaceMarkDetail();
                return row;
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.AddDetailFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.AddDetailFail", e);

            }
            finally
            {
                this.SetMarkIntoQuotation();
            }
        }

        /// <summary>
        /// Same pattern as AddFaceMarkDetail, for side marks.
        /// </summary>
        public int AddSideMarkDetail()
        {

            try
            {
                int row = -1;
                this.markBO = GetNewMarkBO();
                row = markBO.AddSideMarkDetail();
                return row;
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.AddDetailFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.AddDetailFail", e);

            }
            finally
            {
                this.SetMarkIntoQuotation();
            }
        }
        /// <summary>
        /// Removes the face-mark line at index inside a fresh MarkBO. The finally moves the marks
        /// back into the quotation even when the removal fails.
        /// </summary>
        public void RemoveFaceMarkDetail(int index)
        {
            try
            {

                this.markBO = GetNewMarkBO();
                markBO.RemoveFaceMarkDetail(index);
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", e);

            }
            finally
            {
                this.SetMarkIntoQuotation();
            }

        }

        /// <summary>
        /// Same pattern as RemoveFaceMarkDetail, for side marks.
        /// </summary>
        public void RemoveSideMarkDetail(int index)
        {
            try
            {
                this.markBO = GetNewMarkBO();
                markBO.RemoveSideMarkDetail(index);
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.RemoveDetailFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.RemoveDetailFail", e);

            }
            finally
            {
                this.SetMarkIntoQuotation();
            }

        }

        /// <summary>
        /// markBO is replaced before saving, so the following SetMarkIntoQuotation pulls the tables
        /// back from the helper that saved them.
        /// </summary>
        private void PersistMark()
        {
            this.markBO = GetNewMarkBO();
            this.markBO.Save();
        }
        /// <summary>
        /// Moves FaceMark and SideMark out of the quotation into a new MarkBO keyed by the header
        /// id and "EX22". Until SetMarkIntoQuotation runs, the quotation holds no mark tables.
        /// </summary>
        protected MarkBO GetNewMarkBO()
        {
            MarkBO markBO = null;
            markBO = new MarkBO(this.login);

            markBO.marks = this.GetMarkFromQuotation();
            markBO.ID = this.ID;
            markBO.VouchObjectID = GetObjectID();
            return markBO;
        }

        /// <summary>
        /// When no MarkBO exists yet, building one detaches the marks and the two lines below
        /// immediately reattach them, leaving the quotation as it was.
        /// </summary>
        private void SetMarkIntoQuotation()
        {
            if (this.markBO == null)
                this.markBO = GetNewMarkBO();
            SetFaceMark(this.markBO.GetDetachedFaceMark());
            SetSideMark(this.markBO.GetDetachedSideMark());
        }

        #region Profit NewMethod

        /// <summary>
        /// Same detach, edit, reattach cycle as the mark methods, for the foreign profit line at
        /// index. Unlike those methods, exceptions here pass through without wrapping, and the
        /// tables are put back only on success.
        /// </summary>
        public void RemoveForeignProfitDetail(int index)
        {
            profitBO = GetNewProfitBO();
            profitBO.RemoveForeignProfitDetail(index);
            SetProfitIntoQuotation();
        }

        /// <summary>
        /// Removes the local profit line at index through a fresh ProfitBO, then moves the profit
        /// tables back into the quotation.
        /// </summary>
        public void RemoveLocalProfitDetail(int index)
        {
            profitBO = GetNewProfitBO();
            profitBO.RemoveLocalProfitDetail(index);
            SetProfitIntoQuotation();
        }

        /// <summary>
        /// Adds a foreign profit line in a fresh ProfitBO and returns its index after the profit
        /// tables are back in the quotation.
        /// </summary>
        public int AddForeignProfitDetail()
        {
            int row = -1;
            profitBO = GetNewProfitBO() ;
            row = profitBO.AddForeignProfitDetail();
            SetProfitIntoQuotation();
            return row;
        }

        /// <summary>
        /// Adds a local profit line in a fresh ProfitBO and returns its index after the profit
        /// tables are back in the quotation.
        /// </summary>
        public int AddLocalProfitDetail()
        {
            int row = -1;
            profitBO = GetNewProfitBO(); 
            row = profitBO.AddLocalProfitDetail();
            SetProfitIntoQuotation();
            return row;
        }

        public int Charge()
        {
            return 0;
        }

        /// <summary>
        /// Removes ProfitMain from the quotation and returns it; the presence check is a debug-only
        /// assert.
        /// </summary>
        public ProfitMain GetDetachedProfitMain()
        {
            System.Diagnostics.Debug.Assert(Quotation.Tables.Contains("ProfitMain"), "The Quotation does not have a ProfitMain!!");
            ProfitMain profitMain = Quotation.profitMain;
            Quotation.Tables.Remove("ProfitMain");
            return profitMain;
        }
        /// <summary>
        /// Removes ForeignProfit from the quotation and returns it; the presence check is a
        /// debug-only assert.
        /// </summary>
        public ForeignProfit GetDetachtedForeignProfit()
        {
            System.Diagnostics.Debug.Assert(Quotation.Tables.Contains("ForeignProfit"), "The Quotation does not have a ForeignProfit!!");
            ForeignProfit foreignProfit = Quotation.foreignProfit;
            Quotation.Tables.Remove("ForeignProfit");
            return foreignProfit;
        }
        /// <summary>
        /// Removes LocalProfit from the quotation and returns it; the presence check is a
        /// debug-only assert.
        /// </summary>
        public LocalProfit GetDetachtedLocalProfit()
        {
            System.Diagnostics.Debug.Assert(Quotation.Tables.Contains("LocalProfit"), "The Quotation does not have a LocalProfit!!");
            LocalProfit localProfit = Quotation.localProfit;
            Quotation.Tables.Remove("LocalProfit");
            return localProfit;
        }
        /// <summary>
        /// Replaces any existing ProfitMain table, so the quotation ends up with exactly one.
        /// </summary>
        public void SetProfitMainIntoQuotation(ProfitMain profitMain)
        {
            if (Quotation.Tables.Contains("ProfitMain"))
                Quotation.Tables.Remove("ProfitMain");
            Quotation.Tables.Add(profitMain);
        }
        public void SetForeignProfitIntoQuotation(ForeignProfit foreignProfit)
        {
            if (Quotation.Tables.Contains("ForeignProfit"))
                Quotation.Tables.Remove("ForeignProfit");
            Quotation.Tables.Add(foreignProfit);
        }
        public void SetLocalProfitIntoQuotation(LocalProfit localProfit)
        {
            if (Quotation.Tables.Contains("LocalProfit"))
                Quotation.Tables.Remove("LocalProfit");

            Quotation.Tables.Add(localProfit);
        }
        /// <summary>
        /// Reuses the current ProfitBO when there is one. Save rebuilds it just before calling
        /// this, so the freshly validated tables are the ones stored.
        /// </summary>
        public void PersistProfit()
        {
            if (profitBO == null)
                profitBO = GetNewProfitBO();
            profitBO.PersistData();
        }
        /// <summary>
        /// Moves the three profit tables from the current ProfitBO back into the quotation. If no
        /// ProfitBO exists, building one detaches them first, so the net effect is no change.
        /// </summary>
        private void SetProfitIntoQuotation()
        {
            if (profitBO == null)
                profitBO = GetNewProfitBO();

            SetProfitMainIntoQuotation(profitBO.GetDetachtedProfitMain());
            SetForeignProfitIntoQuotation(profitBO.GetDetachedForeignProfit());
            SetLocalProfitIntoQuotation(profitBO.GetDetachedLocalProfit());
        }

        /// <summary>
        /// Detaches both mark tables and wraps their inner tables in a new DataSet for the Mark
        /// object.
        /// </summary>
        protected Mark GetMarkFromQuotation()
        {
            FaceMark faceMark = GetDetachedFaceMark();
            SideMark sideMark = GetDetachedSideMark();
            // The mark tables are detached from the quotation before their inner tables go in
            // here; System.Data refuses to add a DataTable that already belongs to another
            // DataSet.
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(faceMark.InnerTable);
            dataSet.Tables.Add(sideMark.InnerTable);
            return new Mark(dataSet);
        }

        /// <summary>
        /// Detaches all three profit tables and wraps their inner tables in one DataSet for the
        /// Profit object. This follows the same detach-before-add rule as GetMarkFromQuotation.
        /// </summary>
        protected Profit GetProfitFromQuotation()
        {
            ProfitMain profitMain = GetDetachedProfitMain();
            ForeignProfit foreignProfit = GetDetachtedForeignProfit();
            LocalProfit localProfit = GetDetachtedLocalProfit();
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(profitMain.InnerTable );
            dataSet.Tables.Add(foreignProfit.InnerTable);
            dataSet.Tables.Add(localProfit.InnerTable);
            return new Profit(dataSet);
        }
        /// <summary>
        /// The new ProfitBO is initialized with tables taken out of the quotation, so callers must
        /// later run SetProfitIntoQuotation to restore them.
        /// </summary>
        protected ProfitBO GetNewProfitBO()
        {
            ProfitBO profitBO = new ProfitBO(login);
            profitBO.Initialize(GetProfitFromQuotation());
            return profitBO;
        }

        /// <summary>
        /// Seeds ProfitMain from the already initialized header: currency code and name, rate,
        /// decimals, bcal, id and version, plus profitid -1 and "EX22" as voucher type.
        /// </summary>
        protected virtual void InitializeNewProfit()
        {
            ProfitMain profitMain = Quotation.profitMain;
            QuotationHeader header = Quotation.quotationHeader;
            profitMain.profitid = -1;
            profitMain.guid = Guid.NewGuid().ToString();
            profitMain.iversion = header.iversion;
            profitMain.cvouchtype = GetObjectID();
            profitMain.cexch_name = header.cexch_name;
            profitMain.cexch_code = header.cexch_code;
            profitMain.fexchrate = header.fexchrate;
            profitMain.idec = header.idec;
            profitMain.id = header.id;
            profitMain.bcal = header.bcal;

        }
        #endregion

        #region
        /// <summary>
        /// Returns the default foreign currency, or null when GetDefault yields something else.
        /// </summary>
        private ForeignCurrencyItem GetDefaultForeignCurrencyItem()
        {
            IHaveDefault ib = new ForeignCurrencyBO(login);
            return ib.GetDefault() as ForeignCurrencyItem;
        }
        /// <summary>
        /// Returns the exchange entry for exchCode on dateTime, or null when none is returned as an
        /// ExchItem.
        /// </summary>
        private ExchItem GetDefaultExchItem(string exchCode, DateTime dateTime)
        {
            ExchBO exchBO = new ExchBO(login);
            return exchBO.GetDefault(exchCode, dateTime) as ExchItem;
        }
        /// <summary>
        /// Builds the incoterms BO with its parameterless constructor and sets login afterwards,
        /// then returns its default or null.
        /// </summary>
        private ArcIncoterms GetDefaultIncoterms()
        {
            ArcIncotermsEditBO arcIncotermsBO = new ArcIncotermsEditBO();
            arcIncotermsBO.login=login;
            return arcIncotermsBO.GetDefault() as ArcIncoterms;
        }
        /// <summary>
        /// Builds the trade-mode BO with its parameterless constructor and sets login afterwards,
        /// then returns its default or null.
        /// </summary>
        private ArcTradeMode GetDefaultTradeMode()
        {
            ArcTradeModeEditBO arcTradeModeBO = new ArcTradeModeEditBO();
            arcTradeModeBO.login=login;
            return arcTradeModeBO.GetDefault() as ArcTradeMode;
        }

        /// <summary>
        /// Returns the default company, or null when GetDefault yields something else.
        /// </summary>
        private CompanyItem GetDefaultCompanyItem()
        {
            IHaveDefault ib = new CompanyBO(login);
            return ib.GetDefault() as CompanyItem;
        }

        /// <summary>
        /// Rebuilds the header not-null list from scratch. It holds sixteen column names, covering
        /// code, dates, department, incoterms, business and trade types, customer, currency,
        /// shipping choices, both sums and maker.
        /// </summary>
        protected void GetHeaderNotNullFields()
        {
            _headerNotNullFields = new ArrayList();
            _headerNotNullFields.Add("ccode");
            _headerNotNullFields.Add("ddate");
            _headerNotNullFields.Add("dvaliddate");
            _headerNotNullFields.Add("cdepcode");
            _headerNotNullFields.Add("cincotermremark");
            _headerNotNullFields.Add("cincotermcode");
            _headerNotNullFields.Add("cbustype");
            _headerNotNullFields.Add("ctmcode");
            _headerNotNullFields.Add("cstcode");
            _headerNotNullFields.Add("ccuscode");
            _headerNotNullFields.Add("cexch_code");
            _headerNotNullFields.Add("ibatchshippingid");
            _headerNotNullFields.Add("itransportid");
            _headerNotNullFields.Add("fsummoney");
            _headerNotNullFields.Add("fnatsummoney");
            _headerNotNullFields.Add("cmaker");


        }
        /// <summary>
        /// Every detail line must have an inventory code and a shipping date to pass NullCheck.
        /// </summary>
        protected void GetDetailNotNullFields()
        {
            _detailNotNullFields = new ArrayList();
            _detailNotNullFields.Add("cinvcode");
            _detailNotNullFields.Add("dshippingdate");

        }

        #endregion

        /// <summary>
        /// "EX22" is the object id used for data authority, receipt codes, approval-server calls,
        /// execution-status lookups and the cvouchtype stamp.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX22";
        }
        /// <summary>
        /// 批量单据级的审批方法
        /// </summary>
        /// <param name="arg"></param>

        public void DOAudit(AuditArgs arg, string tablename)
        {
            // Any exception only clears bSuccessed, so one failing voucher does not stop
            // BatchAudit's loop.
            try
            {
                // The verify state is read before EASAudit and the verifier trim run, and this
                // earlier value is the one Persist.Audit receives.
                int iVerifyState = arg.VarifyState;

                // The voucher's ufts is refreshed before the approval step runs.
                this.Persist.UpdateVoucherUfts(arg);

                EASAudit(arg);
                arg.Verifier = this.UserName;
                //即使是工作流单据，也要取登录名。
                TrimAuditArgForWFVerifyerName(arg);

                // Only a Pass result writes the voucher into the batch table and marks it
                // successful. Any other result leaves bSuccessed as it arrived.
                if (arg.EasAuditResult == EasAuditResultEnum.Pass)
                {
                    this.Persist.Audit(tablename, arg, iVerifyState);
                    arg.bSuccessed = true;
                }
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
            }
           

        }
        /// <summary>
        /// Single-voucher audit: sets the verifier to the login user, runs the base audit and the
        /// persist audit, then reads back the new ufts and the audit details into arg.
        /// </summary>
        public override void Audit(AuditArgs arg)
        {

            arg.Verifier = this.UserName;
            //即使是工作流单据，也要取登录名。
            TrimAuditArgForWFVerifyerName(arg);
            base.Audit(arg);
            this.Persist.Audit(arg);
            arg.ufts = this.QueryUfts(GetObjectID(), arg.ID);
            arg.bSuccessed = true;
            this.QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
        }

        /// <summary>
        /// Stages one voucher for batch unaudit. A failure clears bSuccessed instead of throwing.
        /// </summary>
        private void DoUnAudit(AuditArgs arg, string tablename)
        {
            try
            {
                int iVerifyState = arg.VarifyState;
                this.Persist.UnAudit(tablename, arg, iVerifyState);
                arg.bSuccessed = true;

            }
            catch (Exception)
            {
                arg.bSuccessed = false;
            }
           

        }

        /// <summary>
        /// Single-voucher unaudit. It loads header and detail when nothing is loaded yet. If the
        /// base unaudit throws, bSuccessed is cleared and the method returns quietly. Otherwise it
        /// refuses when any line already shows "EX23" in its execution status, then sets the new
        /// verify state from the approval server, clears the verifier, persists and refreshes ufts.
        /// </summary>
        public override void UnAudit(AuditArgs arg)
        {
            if (this.data == null)
            {
                this.data = this.Persist.GetHeaderDetailData(arg.ID);
            }
            try
            {
                base.UnAudit(arg);
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                return;
            }
            UFBizException ufe = new UFBizException();
            int i = 0;
            // Each line's execution status is looked up by voucher id and line guid. Any line
            // whose status values contain "EX23" adds an UnAuditErrForOrder error, and all such
            // errors are thrown together.
            foreach (QuotationDetailItem qdi in detail)
            {
                Hashtable tbl= innerbo.GetExecuteStatus(GetObjectID()
                                                        , qdi.guids);

                if (CommonFunction.Contain(tbl.Values, "EX23"))
                {
                    ufe.AddInnerUFBizException
                        (new UFBizException("", "",
                            "SelsaRo.U8.EX.Quotation.UnAuditErrForOrder", "QuotationDetail", "iquotationrowno", i)
                        );
                }
            }
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                arg.bSuccessed = false;
                throw ufe;
            }
            if (arg.VarifyState == 2)
            {
                arg.bSuccessed = true;
            }
            {

                IU8EASServer easServer = new EXExamineAndApprove(this.login);
                // With an approval flow, the state after unaudit is UnSubmit when the server
                // reports this was the first audit level and Unverify otherwise. Without one, the
                // state always returns to UnSubmit.
                if (easServer.NeedEAFAudit(GetObjectID(), arg))
                {
                    easServer.UnAudit(GetObjectID(), arg, this.ADOCnn);
                    if (easServer.IsFirstAudit)
                    {
                        arg.VarifyState = (int)Constant.OAState.UnSubmit;
                    }
                    else
                    {
                        arg.VarifyState = (int)Constant.OAState.Unverify;
                    }
                }
                else
                {
                    arg.VarifyState = (int)Constant.OAState.UnSubmit;
                }

                arg.Verifier = string.Empty;
                this.Persist.UnAudit(arg);
                arg.ufts = this.QueryUfts(GetObjectID(), arg.ID);
                arg.bSuccessed = true;

            }
            return ;
        }

        /// <summary>
        /// Batch audit on one ADO connection, opened here if closed and closed in the finally. Only
        /// vouchers whose EasAuditResult is not NotInEAS are staged through DOAudit;
        /// UFBizExceptions from a single voucher are swallowed. If any args were passed, the base
        /// audit and Persist.BatchAudit then apply the whole staged table, using the first arg's
        /// UserName.
        /// </summary>
        public void BatchAudit(AuditArgs[] args)
        {
            try
            {
                LogInfo.Log("QuotationBO_BatchAudit_Start");
                if (this.ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(this.ADOCnn);
                }
                LogInfo.Log("QuotationBO_BatchAudit_Persist.CreateTemplateTable_Start");
                string tableName = this.Persist.CreateTemplateTable();
                LogInfo.Log("QuotationBO_BatchAudit_Persist.CreateTemplateTable_End");
  
                          
                LogInfo.Log("QuotationBO_BatchAudit_For_start");

                
                for (int i = 0; i < args.Length; i++)
                {
                    try
                    {
                        if (args[i].EasAuditResult != EasAuditResultEnum.NotInEAS)
                        {
                            if (data != null)
                                data = null;
                            DOAudit(args[i], tableName);
                        }
                    }
                    catch (UFBizException)
                    {
                    }
                }

                LogInfo.Log("QuotationBO_BatchAudit_For_End");
                // With an empty args array the staging table is still created, but neither batch
                // call runs.
                if (args.Length > 0)
                {
                    base.Audit(tableName, false);

                    LogInfo.Log("QuotationBO_BatchAudit_Persist.BatchAudit_Start");
                    this.Persist.BatchAudit(tableName, args[0].UserName);

                    LogInfo.Log("QuotationBO_BatchAudit_Persist.BatchAudit_End");
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AuditFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AuditFail", e);

            }
            finally
            {
                if (this.ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                    this.ADOCnn.Close();
                LogInfo.Log("QuotationBO_BatchAudit_End");
            }

        }
        /// <summary>
        /// 报价单批量反审
        /// </summary>
        /// <param name="args"></param>
        public void BatchUnAudit(AuditArgs[] args)
        {
            // Batch unaudit on one ADO connection, closed in the finally. Every arg is staged
            // through DoUnAudit, then CanUnAudit filters the staged rows. Only ids that
            // QueryUnAudit still returns go through EASUnAudit; the rest are marked unsuccessful.
            // The base and persist batch calls then apply the result.
            try
            {
                UFBizException uf = new UFBizException();

                if (this.ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(this.ADOCnn);
                }

                string tableName = this.Persist.CreateTemplateTable();


                for (int i = 0; i < args.Length; i++)
                {
                    try
                    {
                        if (data != null)
                            data = null;
                        DoUnAudit(args[i], tableName);
                    }
                    catch (UFBizException)
                    {
                    }
                }
                this.Persist.CanUnAudit(tableName, false);
                Hashtable unAuditeds = this.Persist.QueryUnAudit(tableName);

                for (int i = 0; i < args.Length; i++)
                {
                    // QueryUnAudit's table is keyed by id text, so each arg is matched by
                    // ID.ToString().
                    if (unAuditeds.Contains(args[i].ID.ToString()))
                        this.EASUnAudit(this.Persist, args[i], tableName);
                    else
                        args[i].bSuccessed = false;
                }

                base.UnAudit(tableName, false);
                this.Persist.BatchUnAudit(tableName);
                
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.UnAuditFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.UnAuditFail", e);

            }
            finally
            {
                if (this.ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                    this.ADOCnn.Close();
            }

        }


        /// <summary>
        /// Closes through the persister and reports success. A persist failure propagates and
        /// bSuccessed stays as it was.
        /// </summary>
        public virtual void Close(CloseArgs arg)
        {
            Persist.Close(arg);
            arg.bSuccessed = true;
        }
        /// <summary>
        /// Reopens through the persister and reports success. A persist failure propagates and
        /// bSuccessed stays as it was.
        /// </summary>
        public virtual void Open(CloseArgs arg)
        {
            Persist.Open(arg);
            arg.bSuccessed = true;
        }


        /// <summary>
        /// Batch line close. ClassifyCloseArgs groups the args, and each group's first arg locks
        /// ufts and stages the autoids of the whole group. A group that throws UFBizException is
        /// skipped, and its args keep their flags. One Persist.BatchClose call then applies
        /// everything staged.
        /// </summary>
        public void BatchClose(CloseArgs[] args)
        {
            try
            {
                Hashtable classifyArgs = ClassifyCloseArgs(args);
                string tableName = Persist.CreateTemplateTableForClose();
                CloseArgs arguments = null;
                foreach (var classifyArg in classifyArgs.Values)
                {
                    ArrayList classifyArgList = classifyArg as ArrayList;
                    // The first arg of each group stands for the whole group in LockUfts and
                    // DoClose.
                    arguments = (CloseArgs)classifyArgList[0];
                    try
                    {
                        this.Persist.LockUfts(arguments, tableName);
                        string autoids = GetCloseAutoId(classifyArgList);
                        DoClose(arguments, autoids, tableName);
                        foreach (CloseArgs item in classifyArgList)
                        {
                            item.bSuccessed = true;
                        }

                    }
                    catch (UFBizException)
                    {
                        continue;
                    }
                }
                // After the loop, arguments is the first arg of the last group processed. Its
                // IsWhole and UserName apply to the entire batch, with the close date taken from
                // the login's operation date. If there were no groups, nothing is closed.
                if (arguments != null)
                {
                    bool blnIsWhole = arguments.IsWhole;
                    DateTime closeDate = System.DateTime.Parse(login.UserInfo.operDate);
                    string closeName = arguments.UserName;
                    Persist.BatchClose(tableName, blnIsWhole, closeName, closeDate);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CloseLineFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CloseLineFail", e);

            }
        }
        /// <summary>
        /// Stages the voucher's autoids with the close flag true, then flags arg successful.
        /// </summary>
        private void DoClose(CloseArgs arg, string autoids, string tablename)
        {
            this.Persist.InsertCloseAutoidToTempTable(arg, tablename, autoids, true);//add opertaion
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception ex)
            {
                arg.bSuccessed = false;
                this.Persist.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw ex;
            }
        }

        /// <summary>
        /// 批量打开报价单上的行
        /// </summary>
        /// <param name="args"></param>
        public void BatchOpen(CloseArgs[] args)
        {
            // Mirror of BatchClose. Groups are staged through DoOpen, and Persist.BatchOpen takes
            // only the last group's IsWhole, with no user or date.
            try
            {
                Hashtable classifyArgs = ClassifyCloseArgs(args);
                string tableName = Persist.CreateTemplateTableForClose();
                CloseArgs arguments = null;
                foreach (var classifyArg in classifyArgs.Values)
                {
                    ArrayList classifyArgList = classifyArg as ArrayList;
                    arguments = (CloseArgs)classifyArgList[0];
                    try
                    {
                        this.Persist.LockUfts(arguments, tableName);
                        string autoids = GetCloseAutoId(classifyArgList);
                        DoOpen(arguments, autoids, tableName);

                        foreach (CloseArgs item in classifyArgList)
                        {
                            item.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {
                        continue;
                    }
                }
                if (arguments != null)
                {
                    //工作流单据没有操作整单打开关闭功能，所以不用去处理工作流
                    bool blnIsWhole = arguments.IsWhole;
                    Persist.BatchOpen(tableName, blnIsWhole);
                }
            }
            catch (UFBizException)
            {
                // Rethrows with the original stack trace kept.
                throw;
            }
            catch (System.ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.OpenLineFail", e);
            }
            catch (System.Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.OpenLineFail", e);

            }
        }

        /// <summary>
        /// Stages the voucher's autoids with the flag false, which marks them for opening, then
        /// flags arg successful.
        /// </summary>
        private void DoOpen(CloseArgs arg, string autoids, string tablename)
        {
            Persist.InsertCloseAutoidToTempTable(arg, tablename, autoids, false);
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception ex)
            {
                arg.bSuccessed = false;
                Persist.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw ex;
            }
        }

        /// <summary>
        /// 批量行关闭，该方法未考虑弱控制发往单关闭的情况，因为没有考虑这种情况
        /// 所以如果报价单行关闭了，而弱控制发往单行未关闭的话，为存在问题
        /// </summary>
        /// <param name="args"></param>
        public void BatchMultiClose(CloseArgs[] args)
        {
            // Like BatchClose, except each voucher's autoids come from Persist.GetAllAutoID for
            // its ID with the Close operation, not from the args. Only UFBizException is caught,
            // so other exceptions reach the caller unwrapped and unlogged.
            try
            {
                UFBizException uf = new UFBizException(); 
                Hashtable classifyArgs = ClassifyCloseArgs(args);
                string tableName = Persist.CreateTemplateTableForClose();
                CloseArgs arguments = null;
                foreach (var classifyArg in classifyArgs.Values)
                {
                    ArrayList classifyArgList = classifyArg as ArrayList;
                    arguments = (CloseArgs)classifyArgList[0];
                    try
                    {
                        this.Persist.LockUfts(arguments, tableName);
                        //autoids是报价单表头分单图实际参与关闭的autoid集合
                        string autoids = Persist.GetAllAutoID(arguments.ID, this.GetObjectID(),UFBizOperationTypeEnum.Close);
                        //DoClose表示每个报价单对应的要关闭的实际行，调用下面的方法插入到报价单临时表
                        DoClose(arguments, autoids, tableName);
                        foreach (CloseArgs item in classifyArgList)
                        {
                            item.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {
                        continue;
                    }
                }
               
                if (arguments != null)
                {
                    bool blnIsWhole = arguments.IsWhole;
                    DateTime closeDate = System.DateTime.Parse(login.UserInfo.operDate);
                    string closeName = arguments.UserName;
                    //level：报价单有几个表头分单图，实际临时表对应的记录数就为几条
                    //手动关闭的话，这里没有关闭报价的发往单
                    Persist.BatchClose(tableName, blnIsWhole, closeName, closeDate);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Like BatchOpen, except each voucher's autoids come from Persist.GetAllAutoID with the
        /// Open operation. Only UFBizException is caught here.
        /// </summary>
        public void BatchMultiOpen(CloseArgs[] args)
        {
            try
            {
                UFBizException uf = new UFBizException(); 
                Hashtable classifyArgs = ClassifyCloseArgs(args);
                string tableName = Persist.CreateTemplateTableForClose();
                CloseArgs arguments = null;
                foreach (var classifyArg in classifyArgs.Values)
                {
                    ArrayList classifyArgList = classifyArg as ArrayList;
                    arguments = (CloseArgs)classifyArgList[0];
                    try
                    {
                        this.Persist.LockUfts(arguments, tableName);
                        //autoids是报价单表头分单图实际参与打开的autoid集合
                        string autoids = Persist.GetAllAutoID(arguments.ID, this.GetObjectID(),UFBizOperationTypeEnum.Open);
                        //DoOpen表示每个报价单对应的要关闭的实际行，调用下面的方法插入到报价单临时表
                        DoOpen(arguments, autoids, tableName);
                        foreach (CloseArgs item in classifyArgList)
                        {
                            item.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {
                        continue;
                    }
                }
              
                if (arguments != null)
                {
                    bool blnIsWhole = arguments.IsWhole;
                    //level：报价单有几个表头分单图，实际临时表对应的记录数就为几条
                    //手动打开的话，这里没有打开报价的发往单
                    Persist.BatchOpen(tableName, blnIsWhole);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }
        #region IEaiBO 成员

        /// <summary>
        /// Import entry point. It assigns _data directly, so unlike the data setter a null or
        /// non-Quotation value clears the current quotation. It then turns imported texts and codes
        /// into ids and runs the normal Save with no accessory.
        /// </summary>
        public void EaiSave(ref UFDataSet data)
        {
            _data = data as Quotation;

            EaiCodeTrans();
            Save();

        }

        /// <summary>
        /// Turns the imported quotation's display texts and archive codes into their stored ids.
        /// Enum texts map through EnumDataBO. A trade-mode, port or incoterm lookup returning -1
        /// records a NoExist error on that column, and all such errors are thrown together before
        /// the lines are touched. After that, the line enum fields are mapped and the EAI defaults
        /// applied.
        /// </summary>
        public void EaiCodeTrans()
        {
            UFBizException ufe = new UFBizException();
            EnumDataBO enumBo = new EnumDataBO(login);
            // Each enum id is set only when its text is non-empty, so a blank imported text leaves
            // the imported id unchanged.
            if (header.ctransport!=string.Empty)
            {
                header.itransportid = enumBo.GetEnumDataIdByValue("ex_allow", header.ctransport);
            }
            if (header.coutaftercredit!=string.Empty)
            {
                header.ioutaftercreditid = enumBo.GetEnumDataIdByValue("ex_boolean",header.coutaftercredit);
            }
            if (header.cbatchshipping!=string.Empty)
            {
                header.ibatchshippingid = enumBo.GetEnumDataIdByValue("ex_allow",header.cbatchshipping);
            }
            if (header.cbustype!= string.Empty)
            {
                header.ibustypeid = enumBo.GetEnumDataIdByValue("ex_bustype", header.cbustype);
            }
            if (header.bcanchangeprice!=string.Empty)
            {
                header.icanchangepriceid = enumBo.GetEnumDataIdByValue("ex_boolean", header.bcanchangeprice);
            }

            ArcTradeModeEditBO tmBO = new ArcTradeModeEditBO(login);
            ArcPortEditBO popBO = new ArcPortEditBO(login);
            ArcIncotermsEditBO incBO = new ArcIncotermsEditBO(login);

            // A returned id of -1 means the code was not found.
            if (header.ctmcode!=string.Empty)
            {
                header.itmid= tmBO.GetTradeModeIDEAI(header.ctmcode);
                if (header.itmid == -1)
                {
                    ufe.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist",
                        "QuotationHeader","ctmcode")
                        );
                }
            }
            if (header.caportcode != string.Empty)
            {
                header.iaportid = popBO.GetPortIDEAI(header.caportcode);
                if (header.iaportid == -1)
                {
                    ufe.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist",
                        "QuotationHeader", "caportcode")
                        );
                }
            }
            if (header.csportcode != string.Empty)
            {
                header.isportid = popBO.GetPortIDEAI(header.csportcode);
                if (header.isportid == -1)
                {
                    ufe.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist",
                        "QuotationHeader", "csportcode")
                        );
                }
            }
            if (header.ctportcode != string.Empty)
            {
                header.itportid = popBO.GetPortIDEAI(header.ctportcode);
                if (header.itportid == -1)
                {
                    ufe.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist",
                        "QuotationHeader", "ctportcode")
                        );
                }
            }

            if (header.cincotermcode != string.Empty)
            {
                header.iincotermid = incBO.GetIncotermIDEAI(header.cincotermcode);
                if (header.iincotermid == -1)
                {
                    ufe.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist",
                        "QuotationHeader", "cincotermcode")
                        );
                }
            }
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                throw ufe;
            // Each line's three flag texts map against the "ex_boolean" list when non-empty.
            foreach (QuotationDetailItem item in detail)
            {
                if (item.ccomcriterion != string.Empty)
                {
                    item.icomcriterionid = enumBo.GetEnumDataIdByValue("ex_boolean", item.ccomcriterion);
                }
                if (item.ccomrule != string.Empty)
                {
                    item.icomruleid = enumBo.GetEnumDataIdByValue("ex_boolean", item.ccomrule);
                }
                if (item.cconfigstatus != string.Empty)
                {
                    item.iconfigstatusid = enumBo.GetEnumDataIdByValue("ex_boolean", item.cconfigstatus);
                }
            }

            EaiInitializeValue();
        }

        /// <summary>
        /// Header defaults are applied first because the line defaults copy tax rate, overflow
        /// range and dates from the header.
        /// </summary>
        private void EaiInitializeValue()
        {
            EaiInitializeHeaderValue();
            EaiInitializeDetailValue();
        }

        /// <summary>
        /// Forces new-voucher identity on imported data: id 0, new guid, version 1, operation date
        /// as document and valid date, the importing user as maker, the unverified state from
        /// "ex_verifystate" id 0, voucher type "EX22", and no closer. ivtid is defaulted only when
        /// it is 0 or the null marker.
        /// </summary>
        private void EaiInitializeHeaderValue()
        {
            header.id = 0;
            header.guid = System.Guid.NewGuid().ToString();
            header.iversion = 1;
            header.ddate = System.DateTime.Parse(login.UserInfo.operDate);
            header.dvaliddate = header.ddate;
            header.fgeneraltaxrate = 0;
            header.cmaker = this.UserName;
            EnumDataBO enumBo = new EnumDataBO(login);
            EnumDataItem item = enumBo.GetEnumValueById("ex_verifystate", 0);
            header.iverifystate = item.Id;
            header.cverifystate = item.Value;
            header.cvouchtype = this.GetObjectID();
            header.guid = System.Guid.NewGuid().ToString();
            header.iversion = 1;
            header.ccloser = "";
            header.dclosedate = UFNull.DateValue;
            if (header.ivtid == 0 || header.ivtid== UFNull.IntValue)
                header.ivtid = GetDefaultVtid();
        }
        /// <summary>
        /// Gives every imported line the same defaults as BeforeAddDetail and reopens it. Unlike
        /// BeforeAddDetail, it keeps each line's imported row number.
        /// </summary>
        private void EaiInitializeDetailValue()
        {
            header.dtime = System.DateTime.Now;
            foreach (QuotationDetailItem item in detail)
            {
                item.autoid = 0;
                item.iversion = 1;
                item.guids = Guid.NewGuid().ToString();
                item.foverflowrange = header.fgeneraloverflowrange;
                item.ftaxrate = header.fgeneraltaxrate;
                if (header.fgeneraltaxrate != UFNull.DecimalValue)
                    item.ftaxrate = header.fgeneraltaxrate;
                // As in BeforeAddDetail, the header's latest shipping date wins and the document
                // date is the fallback.
                if (header.dlastedshippingdate != UFNull.DateValue)
                    item.dshippingdate = header.dlastedshippingdate;
                else
                    item.dshippingdate = header.ddate;

                item.bpricecontailtax = SystemOption.OptionRepManager.Option(login.Context).priceOpt.bHaveTax;
                item.clinecloser = "";
                item.dlineclosedate= UFNull.DateValue;
            }

        }
        #endregion
    }
    #endregion
}
