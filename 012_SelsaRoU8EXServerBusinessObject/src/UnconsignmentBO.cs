/*
 * Server-side business object for one voucher held as an Unconsignment data set with header,
 * detail, face mark and side mark tables. It covers create, copy, save, draft, delete, audit and
 * unaudit, close and open, and locking, both singly and in batches. The voucher lives in one field
 * that the data and unconsignment properties both read, so loading, copying or clearing it through
 * any path changes what every later call sees. Saving runs SaveCheck first (detail count, required
 * fields, archive validity, ufts concurrency and stock control), then writes through
 * UnconsignmentPersist and the inner-data helper, then marks, bill number and attachment.
 * SaveCheck, Save with an error state, Delete and the close and open paths skip stock work when
 * the header business type id is 5. Mark tables are detached from the voucher into a MarkBO and
 * put back by SetMarkIntoConsignment in the finally block of each mark operation.
 */
using System;
using System.Collections;
using System.Data;
using ADODB;
using SelsaRo.U8.EX.Common;
using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.EX.Server.BusinessObject.Archives;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Framework.Auth;



namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// Implements the audit, close, draft, lock, voucher, refer and mark interfaces on top of
    /// VoucherBOBase; all reads and writes of the voucher go through one lazily created
    /// UnconsignmentPersist.
    /// </summary>
    public class UnconsignmentBO : VoucherBOBase, IAuditableBO, ICloseableBO, IDraftableBO, ILockableBO, IVoucherBO, IVoucherReferBO, IBO, IMarkableBO
    {
        private const string GetBCreditDate = "SelsaRo.U8.EX.Customer.GetBCreditDate";

        /// <summary>
        /// Created on first use by the persist property and reused for the life of this object.
        /// </summary>
        private UnconsignmentPersist _persist;
        /// <summary>
        /// The single voucher this object works on; data, unconsignment, ID, GetData, Create and
        /// the copy path all read or replace it.
        /// </summary>
        private Unconsignment _unconsignment;
        private ArrayList _detailNotNullFields;

        /// <summary>
        /// Returns the cached voucher. When the field is null it falls back to data, whose getter
        /// reads this same field, so it stays null until a load, Create or data assignment fills
        /// it.
        /// </summary>
        protected Unconsignment unconsignment
        {
            get
            {
                if (_unconsignment == null)
                    _unconsignment = data as Unconsignment;
                return _unconsignment;
            }
        }
        /// <summary>
        /// Header and detail table names, also used to tag validation errors with their section.
        /// </summary>
        protected override string HeaderTableName
        {
            get { return "UnconsignmentHeader"; }
        }
        protected override string DetailTableName
        {
            get { return "UnconsignmentDetail"; }
        }

        /// <summary>
        /// Leaves the voucher unset. Call GetData, set ID or data, or call Create before other
        /// members, because most of them dereference the voucher field.
        /// </summary>
        public UnconsignmentBO(LoginService login)
            : base(login)
        {

        }
        /// <summary>
        /// Starts with a voucher supplied by the caller instead of one loaded by id.
        /// </summary>
        public UnconsignmentBO(LoginService login, Unconsignment unconsignment)
            : base(login)
        {
            _unconsignment = unconsignment;
        }

        /// <summary>
        /// Write-only: assigning an id loads that voucher through the persist layer and replaces
        /// the current one. A result that is not an Unconsignment leaves the field null because of
        /// the as-cast.
        /// </summary>
        public int ID
        {
            set
            {
                _unconsignment = persist.GetData(value) as Unconsignment;
            }
        }

        /// <summary>
        /// Built on first access with the current login and cached, so every call in this object
        /// shares one persist instance.
        /// </summary>
        private UnconsignmentPersist persist
        {
            get
            {
                if (_persist == null)
                {
                    _persist = new UnconsignmentPersist(login);
                }
                return _persist;
            }
        }

        /// <summary>
        /// Same load as the ID setter, but it goes through the data setter, which applies the same
        /// as-cast.
        /// </summary>
        public void GetData(int id)
        {
            data = persist.GetData(id);
        }

        /// <summary>
        /// Header fields that must be filled before saving; NullCheck hands them to
        /// CommonBO.NullCheck. The list is rebuilt on each call because it depends on the current
        /// header: when bcredit equals 1, the four credit and gathering fields are added, giving 18
        /// names instead of 14.
        /// </summary>
        protected ArrayList HeaderNotNullFields()
        {
            ArrayList a = new ArrayList();
            a.Add("cgeneralordercode");
            a.Add("cunconsignmentcode");
            a.Add("ddate");
            a.Add("cdepcode");
            a.Add("itmid");
            a.Add("ibustypeid");
            a.Add("cstcode");
            a.Add("ccuscode");
            a.Add("iincotermid");
            a.Add("cexch_code");
            a.Add("fexchrate");
            a.Add("ibatchshippingid");
            a.Add("itransportid");
            a.Add("cmaker");
            if (unconsignment.unconsignmentHeader.bcredit == 1)
            {
                a.Add("cgatheringplan");
                a.Add("dcreditstart");
                a.Add("icreditdays");
                a.Add("dgatheringdate");
            }
            return a;

        }
        /// <summary>
        /// Required fields for one detail row, chosen from that row's own values. Every row needs
        /// cordercode and ccomunitcode, and a row with a non-empty guid_source also needs irowno. A
        /// row whose binvtype or bservice text is "True" must carry the four money fields;
        /// otherwise it must carry fquantity. Example: a plain goods row with no source yields
        /// cordercode, ccomunitcode and fquantity.
        /// </summary>
        protected override ArrayList GetDetailNotNullFields(UFDataRowView row)
        {
            ArrayList ndList = new ArrayList(20);
            ndList = new ArrayList();
            ndList.Add("cordercode");
            if (row["guid_source"] != System.DBNull.Value && row["guid_source"].ToString() != String.Empty)
                ndList.Add("irowno");

            ndList.Add("ccomunitcode");
            // The flags are compared by their text form, so only a boolean true, which prints as
            // "True", takes the money branch; DBNull or false fall through to fquantity.
            if (row["binvtype"].ToString() == "True" || row["bservice"].ToString() == "True")
            {
                ndList.Add("ftaxmoney");
                ndList.Add("fnattaxmoney");
                ndList.Add("fmoney");
                ndList.Add("fnatmoney");

            }
            else
                ndList.Add("fquantity");
           
            return ndList;
        }
        /// <summary>
        /// Object id used for data authority, the approval service, inventory attribute checks and
        /// marks. The same "EX25" literal is also written directly in several calls below, so both
        /// must change together.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX25";
        }

        /// <summary>
        /// Prepares a copy of the current voucher as a new, unsaved one. Data authority is checked
        /// for the copy operation first. The voucher is then cloned and the clone replaces the
        /// field, so after this call the object works on the copy, not the source. Identity, audit,
        /// close, print, plan and workflow fields are reset, the date and year come from the login,
        /// and each detail row loses its ids and source links.
        /// </summary>
        protected override UFDataSet BeforeCopyVoucher()
        {
            DataAuthManager.ApplyDataAuth(login, data, "EX25",
                UFBizOperationTypeEnum.CopyVoucher);

            // From here on the field holds the clone; the source voucher is no longer reachable
            // through this object.
            _unconsignment = _unconsignment.Colone();

            UnconsignmentHeader head = _unconsignment.unconsignmentHeader;
            // Called before the bulk resets below, so those assignments are made with the clone's
            // inner events unbound.
            _unconsignment.UnBindInnerEvents();
            // id 0 marks the header as new, and the fresh guid keeps the copy distinct from its
            // source.
            head.id = 0;
            head.guid = Guid.NewGuid().ToString();
            head.ccloser = String.Empty;
            head.cmaker = UserName;
            head.cprinter = String.Empty;
            head.cverifier = String.Empty;
            head.cverifystate = String.Empty;
            head.dclosedate = UFNull.DateValue;
            // operDate is a string parsed with DateTime.Parse, so it must be in a format the
            // server culture accepts; otherwise a FormatException is thrown.
            head.ddate = DateTime.Parse(login.UserInfo.operDate);
            head.dprintdate = UFNull.DateValue;
            head.dverifierdate = UFNull.DateValue;
            head.dmodifydate = UFNull.DateValue;
            head.cmodifier = String.Empty;
            head.dmodifysystime = UFNull.DateValue;
            head.dverifysystime = UFNull.DateValue;
            head.dcreatesystime = UFNull.DateValue;
            head.dplanbegin = UFNull.DateValue;
            head.dplanend = UFNull.DateValue;
            head.iplanperiod = UFNull.IntValue;
            head.dactualbegin = UFNull.DateValue;
            head.dactualend = UFNull.DateValue;
            head.iactualperiod = UFNull.IntValue;
            head.dtime = DateTime.Now.ToLocalTime();
            head.iprinttime = 0;
            head.iverifystate = 0;
            // iYear is also a string; int.Parse throws if it is empty or not numeric.
            head.iyear = int.Parse(this.login.UserInfo.iYear);
            // ufts is emptied together with id 0; SaveCheck compares ufts only when the header id
            // is not 0.
            head.ufts = String.Empty;
            head.iflowstate = 0;
            head.ireturncount = 0;

            // Each detail row is detached from its source voucher: guid_source, objectid_source
            // and ufts_source are cleared and irowno is set to DBNull, so GetDetailNotNullFields
            // no longer asks irowno of it.
            foreach (UnconsignmentDetailItem detail in _unconsignment.unconsignmentDetail)
            {
                detail.id = 0;
                detail.autoid = 0;
                detail.guids = Guid.NewGuid().ToString();
                detail.clinecloser = String.Empty;
                detail.dlineclosedate = UFNull.DateValue;
                detail.ufts_source = String.Empty;
                detail.guid_source = String.Empty;
                detail.objectid_source = string.Empty;
                detail.Row["irowno"] = DBNull.Value;
                // ClearExecuteInfo works on the underlying DataRow to reset execution quantities
                // and money.
                ClearExecuteInfo(detail.Row.InnerRow as DataRow);
            }


            #region 复制标记

            // The copied marks are keyed to the new header. Because head.id was set to 0 above,
            // every face and side mark item gets id 0, autoid -1, a new guid and version 1.
            FaceMark fm = _unconsignment.FaceMark;
            fm.ID = head.id;
            foreach (FaceMarkItem fmi in fm)
            {
                fmi.id = head.id;
                fmi.autoid = -1;
                fmi.guid = Guid.NewGuid().ToString();
                fmi.iversion = 1;
            }
            SideMark sm = _unconsignment.SideMark;
            sm.ID = head.id;
            foreach (SideMarkItem smi in sm)
            {
                smi.id = head.id;
                smi.autoid = -1;
                smi.guid = Guid.NewGuid().ToString();
                smi.iversion = 1;
            }
            #endregion

            return _unconsignment;
        }

        /// <summary>
        /// Backing store is the same field as unconsignment. Setting a value that is not an
        /// Unconsignment, including null, clears the field; the batch audit loops use this to drop
        /// the previous voucher.
        /// </summary>
        public override UFDataSet data
        {
            get
            {
                return _unconsignment;
            }
            set
            {
                _unconsignment = value as Unconsignment;
            }
        }

        /// <summary>
        /// Builds a new voucher filled with defaults. It starts from persist.GetData(-1), sets the
        /// date from the login, then copies defaults from the trade mode, incoterm, foreign
        /// currency, exchange rate, statistics currency, company and enum archives. Trade mode,
        /// incoterm and currency defaults are applied only when the lookup returns a value; company
        /// and enum values are assigned without that check.
        /// </summary>
        public UFDataSet Create()
        {
            try
            {
                _unconsignment = persist.GetData(-1) as Unconsignment;

                UnconsignmentHeader head = _unconsignment.unconsignmentHeader;
                
                head.ddate = DateTime.Parse(login.UserInfo.operDate);


                IHaveDefault iH;

                iH = new ArcTradeModeEditBO(login);
                Framework.DataModel.Archives.ArcTradeMode d = iH.GetDefault() as Framework.DataModel.Archives.ArcTradeMode;
                // Trade mode defaults are taken only when a default exists and its id is not
                // UFNull.IntValue; otherwise the header keeps what GetData(-1) gave it.
                if (d != null)
                {
                    if (d.arcTradeModeHeader.itmid != UFNull.IntValue)
                    {
                        head.itmid = d.arcTradeModeHeader.itmid;
                        head.ctmcode = d.arcTradeModeHeader.ctmcode;
                        head.ctmname = d.arcTradeModeHeader.ctmname;
                        head.ibustypeid = d.arcTradeModeHeader.ibustype;
                        head.cbustype = d.arcTradeModeHeader.cbustype;
                        head.cstcode = d.arcTradeModeHeader.cstcode;
                        head.cstname = d.arcTradeModeHeader.cstname;
                    }
                }
                iH = new ArcIncotermsEditBO(login);
                Framework.DataModel.Archives.ArcIncoterms x = iH.GetDefault() as Framework.DataModel.Archives.ArcIncoterms;
                if (x != null)
                {
                    if (x.arcIncotermsHeader.iincotermid != UFNull.IntValue)
                    {
                        head.iincotermid = x.arcIncotermsHeader.iincotermid;
                        head.cincotermcode = x.arcIncotermsHeader.cincotermcode;
                    }
                }
                #region 外币、汇率

                ForeignCurrencyItem foreign;
                iH = new ForeignCurrencyBO(login);
                // Currency, its decimals and bcal come from the default currency. The rate is then
                // looked up for that currency name on the voucher date set above.
                foreign = iH.GetDefault() as ForeignCurrencyItem;
                if (foreign != null)
                {
                    head.cexch_code = foreign.Code;
                    head.cexch_name = foreign.Name;
                    head.idec = foreign.idec;

                    head.bcal = foreign.bcal;
                    ExchBO exchBO = new ExchBO(login);
                    ExchItem rate = exchBO.GetDefault(head.cexch_name, head.ddate) as ExchItem;
                    head.fexchrate = rate.Rate;
                }
                #endregion

                // The statistics currency name comes from the system option. iH still points at
                // the ForeignCurrencyBO created above, so GetArchive looks the name up in the
                // currency archive to fill the code. An empty name leaves the code untouched.
                head.cstatexch_name = SystemOption.OptionRepManager.Option(login.Context).StatExchName;
                if (head.cstatexch_name != String.Empty)
                {
                    foreign = iH.GetArchive(head.cstatexch_name) as ForeignCurrencyItem;
                    if (foreign != null)
                    {
                        head.cstatexch_code = foreign.Code;
                    }

                }

                // Batch shipping takes the "ex_allow" enum entry with id 0 and transport takes the
                // entry with id 1; each stores the id and its display value as a pair.
                EnumDataBO ebo = new EnumDataBO(login);
                EnumDataItem enumItem = ebo.GetEnumValueById("ex_allow", 0);
                head.ibatchshippingid = enumItem.Id;
                head.cbatchshipping = enumItem.Value;

                enumItem = ebo.GetEnumValueById("ex_allow", 1);
                head.itransportid = enumItem.Id;
                head.ctransport = enumItem.Value;

                // Shipping port, company names, English address lines and telephone are copied
                // from the default company record.
                iH = new CompanyBO(login);
                SelsaRo.U8.EX.Server.BusinessObject.CommanArchives.CompanyItem uni =
                    iH.GetDefault() as SelsaRo.U8.EX.Server.BusinessObject.CommanArchives.CompanyItem;
                head.isportid = uni.shipid;
                head.csportcode = uni.shipPortCode;
                head.csportname = uni.shipPortName;
                head.csportenglish = uni.shipPortEnName;
                head.cunitname = uni.Name;
                head.cunitenglish = uni.enname;
                head.cengaddress1 = uni.enaddr1;
                head.cengaddress2 = uni.enaddr2;
                head.cengaddress3 = uni.enaddr3;
                head.cengaddress4 = uni.enaddr4;
                head.cunittel = uni.unittel;


                // The price-change flag comes from the "ex_boolean" enum entry with id 1.
                enumItem = ebo.GetEnumValueById("ex_boolean", 1);
                head.icanchangepriceid = enumItem.Id;
                head.bcanchangeprice = enumItem.Value;

                head.fgeneraltaxrate = 0;
                head.cmaker = UserName;

                // New vouchers start at the "ex_verifystate" entry with id 0. BeforeCopyVoucher
                // also writes 0, and UnAudit returns to 0 when no approval flow applies.
                enumItem = ebo.GetEnumValueById("ex_verifystate", 0);
                head.iverifystate = enumItem.Id;
                head.cverifystate = enumItem.Value;
                head.cvouchtype = GetObjectID();   
                head.guid = System.Guid.NewGuid().ToString();				
                // id 0 with bdraft false marks this as a new, non-draft voucher, so SaveCheck
                // skips the ufts comparison.
                head.id = 0;	                             
                head.bdraft = false;
                head.cvouchtype = "EX25";
                // iyear follows the voucher date's year, whereas BeforeCopyVoucher takes the login
                // year.
                head.iyear = _unconsignment.unconsignmentHeader.ddate.Year;
                head.iflowstate = 0;
                head.ireturncount = 0;
                return _unconsignment;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Prepares the current voucher for editing. Data authority for Modify and the approval
        /// service's CanModify are checked first, and a refusal from either throws with the header
        /// untouched. Only after both pass are the modify date (from the login operation date) and
        /// the modifier stamped.
        /// </summary>
        public void Modify()
        {


            DataAuthManager.ApplyDataAuth(login, data, "EX25",
                UFBizOperationTypeEnum.Modify);


            IU8EASServer easservice = new EXExamineAndApprove(login);
            string errinfo = string.Empty;

            if (!easservice.CanModify(GetObjectID(), unconsignment, ref errinfo))
            {
                // The errinfo text filled in by CanModify becomes the exception message.
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", errinfo);
            }
            _unconsignment.unconsignmentHeader.dmodifydate = DateTime.Parse(login.UserInfo.operDate);
            _unconsignment.unconsignmentHeader.cmodifier = this.UserName;
        }

        /// <summary>
        /// Full save used when a stock error state is passed in. Order: timed SaveCheck, InnerSave,
        /// marks, bill number, attachment, approval service, then the stock ledger entry and commit
        /// for business types other than 5. Any failing step throws and the later steps do not run.
        /// </summary>
        public override void Save(UFBizException errState, string accessory)
        {
            IElapsedTime time = ElapsedTime.Start("uncosignment savecheck");
            SaveCheck(errState);
            time.End();
            InnerSave();

            SaveMark();

            string connstring = login.UserInfo.ConnString;

            // The bill number is stored against table "ex_Consignment" keyed by "id", using the
            // header table of the data just saved. A false result from SaveReceiptCode becomes a
            // save-bill-number error.
            bool bSave = this.SaveReceiptCode(connstring, "EX25",
                data.Tables["UnconsignmentHeader"], "ex_Consignment", "id");

            if (!bSave)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.BillCode.SaveBillNumberFail");
            }

            //保存附件
            bSave = SaveAccessory(accessory, data.Tables["UnconsignmentHeader"].Rows[0]["id"].ToString());
            // The attachment is keyed by the header id read from row 0 of the header table after
            // the save. A false result from SaveAccessory aborts with an accessory error.
            if (!bSave)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
            }

            IU8EASServer easService = new EXExamineAndApprove(login);
            easService.Save(GetObjectID(), data);
            // Business type 5 skips stock work. Other types buffer ActionNew, which
            // InsertDataToEntryLedgerBuffer passes through unchanged, and then commit stock.
            if (_unconsignment.unconsignmentHeader.ibustypeid != 5)
            {
                InsertDataToEntryLedgerBuffer(Operation.UnConsignmentSave, _unconsignment.unconsignmentHeader.id, CurrentStockChangeAction.ActionNew);

                CommitStock(errState);
            }
        }

        /// <summary>
        /// Save without a stock error state. It runs the same checks, saves marks before InnerSave
        /// (the reverse of the other overload), then stores the bill number and attachment. It does
        /// not call the approval service or commit stock.
        /// </summary>
        public override void Save(string accessory)
        {
            this.SaveCheck(null);

            SaveMark();

            InnerSave();

            string connstring = login.UserInfo.ConnString;

            bool bSave = this.SaveReceiptCode(connstring, "EX25",
                data.Tables["UnconsignmentHeader"], "ex_Consignment", "id");

            if (!bSave)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.BillCode.SaveBillNumberFail");
            }

            //保存附件
            bSave = this.SaveAccessory(accessory, data.Tables["UnconsignmentHeader"].Rows[0]["id"].ToString());
            if (!bSave)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
            }

        }
        /// <summary>
        /// Minimal save: checks, marks, then InnerSave, with no bill number, attachment, approval
        /// step or stock commit.
        /// </summary>
        public override void Save()
        {
            this.SaveCheck(null);

            SaveMark();

            InnerSave();

        }
        /// <summary>
        /// Persists the voucher as final. It clears the draft flag, stamps dtime, records whether
        /// workflow controls it, and locks the source vouchers of the detail rows before writing.
        /// The header's original view tells new from existing: no original row means an insert, and
        /// an existing row whose original bdraft was true first has its draft error log deleted.
        /// Both paths end in SaveMe.
        /// </summary>
        public void InnerSave()
        {
            _unconsignment.unconsignmentHeader.bdraft = false;
            _unconsignment.unconsignmentHeader.dtime = DateTime.Now;
            try
            {
                //设置客户端回传的表头单据是否是工作流控制
                _unconsignment.unconsignmentHeader.iswfcontrolled = IsWfControlled();


                innerbo.LockSourceVoucher(data.Tables["UnconsignmentDetail"]); //增加回写保存        
                UFDataView headview = (_unconsignment.Tables["UnconsignmentHeader"]).OriginalView; //取得数据集表头行                              
                // OriginalView holds rows as loaded. A voucher built by Create has no such row, so
                // Count is 0.
                if (headview.Count == 0) //如果是新增
                {
                    SaveMe(Operation.UnConsignmentSave);
                }
                else //如果是修改
                {
                    // 如果原单据为保存草案，则执行：
                    if (headview[0]["bdraft"] != System.DBNull.Value && bool.Parse(headview[0]["bdraft"].ToString()))
                    {
                        //执行删除草案的错误日志。
                        persist.DeleteDraftErr(_unconsignment.unconsignmentHeader.id);
                    }
                    SaveMe(Operation.UnConsignmentSave);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected void ReCaculateGerneralComRate()
        {
            Commission tool = new Commission(unconsignment.unconsignmentHeader, unconsignment.unconsignmentDetail, login.Context);
            tool.CalculateGeneralComrate();
        }

        /// <summary>
        /// Write sequence for a final save. Inner data is prepared from header and detail, the base
        /// save runs, the persist layer writes and may hand back a different voucher through ref,
        /// phase execution is set, and inner data is saved from the voucher as it stands after the
        /// write. Keep this order, because SaveInnerData reads the field after persist.Save may
        /// have replaced it.
        /// </summary>
        private void SaveMe(Operation operation)
        {
            innerbo.procedureInnerData("EX25", operation,
              _unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);
            base.Save();
            IElapsedTime time = ElapsedTime.Start("uncosignment save persist");
            this.persist.Save(ref _unconsignment);
            base.SetPhaseExecution();
            time.End();
            innerbo.SaveInnerData(_unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);
        }

        /// <summary>
        /// Pre-save validation. Zero detail rows fail at once. Otherwise errors from NullCheck and
        /// ValidCheck are gathered into one exception so both sets are reported together. An
        /// existing voucher (id not 0) must still match its loaded ufts. For business types other
        /// than 5, it then buffers a ledger entry and runs stock control, throwing if stock added
        /// any error.
        /// </summary>
        private void SaveCheck(UFBizException errState)
        {
            _unconsignment.unconsignmentHeader.dtime = DateTime.Now;
            if (_unconsignment.unconsignmentDetail.Count <= 0)
                throw new UFBizException("", "", "SelsaRo.U8.EX.Fare.DetailRowsIsZero");
            UFBizException ufe = new UFBizException();
            try
            {
                this.NullCheck();
            }
            catch (UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }

            try
            {
                this.ValidCheck();
            }
            catch (UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            // Thrown before the concurrency and stock steps, so stock control runs only on data
            // that passed the field checks.
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                throw ufe;
            
            // New vouchers (id 0) have no stored version to compare, so the ufts check is skipped
            // for them.
            if (unconsignment.unconsignmentHeader.id != 0)
                if (!persist.CheckVoucherUfts(unconsignment.unconsignmentHeader.id, unconsignment.unconsignmentHeader.ufts))
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Quotation.InterCurrentFail");
            if (_unconsignment.unconsignmentHeader.ibustypeid != 5)
            {
                CurrentStockService stockService = new CurrentStockService();
                // With UnconsignSaveFromConsignSave, the helper chooses the action from the header
                // row state: Added returns without buffering, Modified buffers
                // VoucherModifiedAction, and Unchanged buffers VoucherUnchangedAction.
                this.InsertDataToEntryLedgerBuffer(Operation.UnConsignmentSave, _unconsignment.unconsignmentHeader.id, CurrentStockChangeAction.UnconsignSaveFromConsignSave);

                // Stock control receives ufe and errState, and ufe is checked for errors right
                // after the call.
                stockService.StockControl(unconsignment, login, ufe, errState, "EX25", UFBizOperationTypeEnum.Save);
                if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                {
                    LogInfo.Log("stockService.StockControl has error");
                    throw ufe;
                }
            }
        }

        /// <summary>
        /// Overload without an autoid list, for actions that concern the whole voucher.
        /// </summary>
        private void InsertDataToEntryLedgerBuffer(Operation option, int id, CurrentStockChangeAction theAction)
        {
            InsertDataToEntryLedgerBuffer(option, id, String.Empty, theAction);
        }

        /// <summary>
        /// Maps an operation to a stock change action and records it in the entry ledger buffer
        /// under "EX25". The operation is consulted only when theAction is
        /// UnconsignSaveFromConsignSave; any other theAction is used as given. Audit, unaudit,
        /// unlisted operations and a save of an Added header return without buffering.
        /// </summary>
        private void InsertDataToEntryLedgerBuffer(Operation option, int id, String autoids, CurrentStockChangeAction theAction)
        {
            CurrentStockChangeAction action = CurrentStockChangeAction.UnconsignSaveFromConsignSave;
            ICurrentStockPersist iCurPersist = new CurrentStockPersist(login);
            if (theAction == CurrentStockChangeAction.UnconsignSaveFromConsignSave)
            {
                Operation operation = option;
                switch (operation)
                {
                    case Operation.UnConsignmentSave:
                        {
                            // Worked case: a loaded voucher whose header was edited is Modified,
                            // so VoucherModifiedAction is buffered; one whose header was not
                            // touched stays Unchanged and gets VoucherUnchangedAction. Any other
                            // state keeps the default and buffers UnconsignSaveFromConsignSave.
                            UFDataRowState headState = this.unconsignment.unconsignmentHeader.Rows[0].RowState;
                            if (headState == UFDataRowState.Added)
                                return;
                            if (headState == UFDataRowState.Modified)
                            {
                                action = CurrentStockChangeAction.VoucherModifiedAction;
                            }
                            else if (headState == UFDataRowState.Unchanged)
                            {
                                action = CurrentStockChangeAction.VoucherUnchangedAction;
                            }
                            break;
                        }
                    case Operation.UnConsignmentDelete:
                        {
                            action = CurrentStockChangeAction.VoucherDeleteAction;
                            break;
                        }
                    case Operation.UnConsignmentClose:
                        {
                            action = CurrentStockChangeAction.VoucherLineClosedAction;
                            break;
                        }
                    case Operation.UnConsignmentOpen:
                        {
                            action = CurrentStockChangeAction.DaghterCancelClosedAction;
                            break;
                        }
                    case Operation.UnConsignmentAudit: return;
                    case Operation.UnConsignmentUnaudit: return;
                    default:
                        return;
                }
            }
            else
                action = theAction;
            // Only line close and its cancel pass the autoid list, so those actions name specific
            // lines; every other action is buffered by voucher id alone.
            CurrentStockChangeAction stockAction = action;
            switch (stockAction)
            {
                case CurrentStockChangeAction.VoucherLineClosedAction:
                case CurrentStockChangeAction.DaghterCancelClosedAction:
                    iCurPersist.InsertDataToEntryLedgerBuffer("EX25", action, id, autoids);
                    break;
                default:
                    iCurPersist.InsertDataToEntryLedgerBuffer("EX25", action, id);
                    break;
            }

        }
        /// <summary>
        /// 单据修改或删除后进行提交释放锁定。
        /// </summary>
        /// <param name="errState">BO中提交存储操作中错误提示的BO。</param> 
        private void CommitStock(UFBizException errState)
        {
            CurrentStockService css = new CurrentStockService();
            css.CommitStock(login, errState, "EX24");
        }

        /// <summary>
        /// Same commit with the bbatch flag passed through; the delete, close and open paths pass
        /// true.
        /// </summary>
        private void CommitStock(UFBizException errState, bool bbatch)
        {
            CurrentStockService css = new CurrentStockService();
            css.CommitStock(login, errState, "EX24", bbatch);
        }

        /// <summary>
        /// Required-field check for header and detail. Both parts run even when the first fails;
        /// their exceptions are merged and thrown once.
        /// </summary>
        private void NullCheck()
        {
            UFBizException ufException = new UFBizException();
            CommonBO cBo = new CommonBO();
            try
            {
                cBo.NullCheck(_unconsignment.unconsignmentHeader, this.HeaderNotNullFields());
            }
            catch (UFBizException e)
            {
                ufException.AddInnerUFBizException(e);
            }

            try
            {
                DetailNullCheck(_unconsignment.unconsignmentDetail);
            }
            catch (UFBizException e)
            {
                ufException.AddInnerUFBizException(e);
            }

            if (ufException.Errors.Count > 0 || ufException.InnerUFBizExceptions.Count > 0)
                throw ufException;
        }

        /// <summary>
        /// Checks that the archives named on the voucher are valid on its date. Customer and
        /// department must exist and be valid on ddate. The person is checked only when cpersoncode
        /// is filled, and only for existence. For business types other than 5, each detail row that
        /// is neither binvtype nor bservice needs an out-warehouse. Inventory checks follow, and
        /// all problems are thrown together.
        /// </summary>
        private void ValidCheck()
        {
            UFBizException aException = new UFBizException();
            IPeriodValidate iValidate;
            // The date is read from the first row of the header table in the data set being saved.
            DateTime ddate = System.Convert.ToDateTime(data.Tables["UnconsignmentHeader"].Rows[0]["ddate"]);
            iValidate = new CustomerBO(login);
            ArciveCheckResult Result = iValidate.InPeriodValidity(new ArchivePeriodCheckItem(
               _unconsignment.unconsignmentHeader.ccuscode, ddate));
            if (Result == ArciveCheckResult.UnExist)
                aException.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "UnconsignmentHeader", "ccuscode"));
            else if (Result == ArciveCheckResult.InvalidDate)
                aException.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid", "UnconsignmentHeader", "ccuscode"));


            iValidate = new DepartmentBO(login);
            Result = iValidate.InPeriodValidity(new ArchivePeriodCheckItem(
               _unconsignment.unconsignmentHeader.cdepcode, ddate));
            if (Result == ArciveCheckResult.UnExist)
                aException.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "UnconsignmentHeader", "cdepcode"));
            else if (Result == ArciveCheckResult.InvalidDate)
                aException.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid", "UnconsignmentHeader", "cdepcode"));

            if (_unconsignment.unconsignmentHeader.cpersoncode != "")
            {
                iValidate = new PersonBO(login);
                Result = iValidate.InPeriodValidity(new ArchivePeriodCheckItem(
                   _unconsignment.unconsignmentHeader.cpersoncode, ddate));
                if (Result == ArciveCheckResult.UnExist)
                    aException.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "UnconsignmentHeader", "cpersoncode"));
            }
            UFDataRowState state = _unconsignment.unconsignmentHeader.Rows[0].RowState;
            if (_unconsignment.unconsignmentHeader.ibustypeid != 5)
            {
                int detailRowIndex = 0;
                foreach (UnconsignmentDetailItem item in _unconsignment.unconsignmentDetail)
                {
                    // Both flags are cast straight to bool, so a DBNull in either column throws
                    // InvalidCastException here.
                    if (!((bool)item["binvtype"]) && !((bool)item["bservice"]))
                    {
                        if ((item["coutwhcode"] == DBNull.Value || item.coutwhcode.ToString() == String.Empty))
                        {
                            aException.AddException("", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                                                    item.DataView.DataTable.TableName, "coutwhcode", detailRowIndex);
                        }
                        detailRowIndex++;
                    }
                }
            }
            this.InventoryValidateCheck(aException);
            if (aException.Errors.Count > 0 || aException.InnerUFBizExceptions.Count > 0)
                throw aException;
        }

        /// <summary>
        /// Builds the inventory list once and runs the period check and both attribute checks on it
        /// with one InventoryBO, adding each failure to ufe.
        /// </summary>
        private void InventoryValidateCheck(UFBizException ufe)
        {
            ArchiveItemCollection arcitems = GetInventoryItemsCollection();

            InventoryBO inventoryValidate = new InventoryBO(login);
            InventoryPeriodValidCheck(ufe, arcitems, inventoryValidate);
            InventoryAttributesValidCheck(ufe, arcitems, inventoryValidate);

        }

        /// <summary>
        /// Selects the detail rows to validate, each tagged with a 1-based number that counts every
        /// detail row. If the header row is Unchanged, only Added or Modified detail rows are
        /// taken; otherwise all rows are. Rows with an empty cinvcode are skipped in both cases.
        /// Example: an unchanged header with three rows where only the third was edited yields one
        /// item numbered 3.
        /// </summary>
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection archives = new ArchiveItemCollection();
            if (unconsignment.unconsignmentHeader.Rows[0].RowState == UFDataRowState.Unchanged)
            {
                int mrowno = 1;
                foreach (UnconsignmentDetailItem item in unconsignment.unconsignmentDetail)
                {
                    if (item.Row.RowState == UFDataRowState.Added || item.Row.RowState == UFDataRowState.Modified)
                    {
                        if (item.cinvcode != String.Empty)
                        {
                            InventoryItem newItem = new InventoryItem(item, unconsignment.unconsignmentHeader.ddate, mrowno);
                            archives.Add(newItem);
                        }
                    }
                    // Incremented for every row, including skipped ones, so reported numbers match
                    // row positions.
                    mrowno++;
                }
            }
            else
            {
                int rowno = 1;
                foreach (UnconsignmentDetailItem item in unconsignment.unconsignmentDetail)
                {
                    if (item.cinvcode != String.Empty)
                    {
                        InventoryItem newItem = new InventoryItem(item, unconsignment.unconsignmentHeader.ddate, rowno);
                        archives.Add(newItem);
                    }
                    rowno++;
                }

            }
            return archives;
        }

        /// <summary>
        /// InPeriodValidity is called on the whole collection, then each item's CheckResult is
        /// read, so each error points at cinvcode on that item's rowno.
        /// </summary>
        private void InventoryPeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            inventoryValidate.InPeriodValidity(arcitems);
            foreach (ArchivePeriodCheckItem p in arcitems)
            {
                if (p.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "",
                                  "SelsaRo.U8.EX.CommonArchives.NoExist.Detail",
                                  unconsignment.unconsignmentDetail.TableName,
                                  "cinvcode", p.rowno));
                }
                else if (p.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "",
                                  "SelsaRo.U8.EX.CommonArchives.Invalid.Detail",
                                   unconsignment.unconsignmentDetail.TableName,
                                  "cinvcode", p.rowno));
                }
            }
        }

        /// <summary>
        /// The two attribute checks sit in separate try blocks, so a failure in the first does not
        /// stop the second. Each caught exception is tagged with the detail table name as its
        /// section before being collected.
        /// </summary>
        private void InventoryAttributesValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            try
            {
                inventoryValidate.CheckAttributes(GetObjectID(), arcitems);
            }
            catch (UFBizException ee)
            {
                ee.Section = DetailTableName;
                ufe.AddInnerUFBizException(ee);
            }
            try
            {
                inventoryValidate.CheckAttributes_Free(GetObjectID(), arcitems);
            }
            catch (UFBizException ee)
            {
                ee.Section = DetailTableName;
                ufe.AddInnerUFBizException(ee);
            }
        }
        /// <summary>
        /// Deletes the current voucher. Data authority is checked with the Modify operation type. A
        /// non-draft voucher is refused when verified (iverifystate 2), closed, holding any closed
        /// line, or when the approval service disallows modification; a draft instead has its draft
        /// error log removed. Stock is then released for business types other than 5. After that
        /// the approval record, the voucher (by id and ufts) and the marks are deleted, and the
        /// base delete runs.
        /// </summary>
        public override void Delete()
        {
            try
            {
                DataAuthManager.ApplyDataAuth(login, data, "EX25", UFBizOperationTypeEnum.Modify);

                UnconsignmentHeader head = _unconsignment.unconsignmentHeader;
                #region 删除检查
                IU8EASServer easService = new EXExamineAndApprove(login);
                if (!head.bdraft)
                {
                    if (head.iverifystate == 2)
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Consignment.DeleteErrForVerified", "ConsignmentHeader", "cverifier");
                    // ccloser.Length needs a non-null string.
                    if (head.ccloser.Length != 0)
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Consignment.DeleteErrForClosed", "ConsignmentHeader", "ccloser");

                    // The filter treats a null clinecloser as empty, so only rows with a closer
                    // name count as closed lines.
                    UFDataRow[] rows = data.Tables["UnconsignmentDetail"].Select(" isnull(clinecloser,'') <> '' ", "", UFDataViewRowState.CurrentRows);
                    if (rows != null && rows.Length > 0)
                        //lineclosed 
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Common.DeleteErrForLineClosed");

                    string errinfo = string.Empty;

                    if (!easService.CanModify(GetObjectID(), unconsignment, ref errinfo))
                    {
                        throw new UFBizException("", "", errinfo, HeaderTableName, "ccloser");
                    }

                }
                else
                {
                    // 执行删除草案的错误日志。
                    persist.DeleteDraftErr(head.id);
                }
                #endregion

                //如果非提出订单，需强制释放库存占用
                if (_unconsignment.unconsignmentHeader.ibustypeid != 5)
                {
                    CurrentStockService css = new CurrentStockService();
                    // Stock is released before the voucher is deleted. VoucherDeleteAction goes
                    // straight to the ledger buffer, and the commit runs in batch mode.
                    css.StockControl(unconsignment, login, "EX25", UFBizOperationTypeEnum.Delete);
                    InsertDataToEntryLedgerBuffer(Operation.UnConsignmentDelete, unconsignment.unconsignmentHeader.id, CurrentStockChangeAction.VoucherDeleteAction);
                    CommitStock(UFBizException.NullUFBizException, true);
                }

                easService.Delete(GetObjectID(), unconsignment);

                persist.Delete(head.id, head.ufts);
                
                // Marks are removed after the voucher. DeleteMark puts the mark tables back into
                // the voucher in its finally block.
                DeleteMark();
                
                base.Delete();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Audits one voucher. When the approval service handles this object, it performs its step;
        /// the voucher reaches state 2 only on the last step and otherwise stays at state 1.
        /// Without that service the audit goes straight to 2. DoAudit writes the state, then arg is
        /// refreshed with the new ufts and audit info for the caller.
        /// </summary>
        public override void Audit(AuditArgs arg)
        {
            IU8EASServer easService = new EXExamineAndApprove(login);

            if (easService.NeedEAFAudit(GetObjectID(), arg))
            {
                easService.Audit(GetObjectID(), arg, ADOCnn);

                if (easService.IsLastAudit)
                {
                    arg.VarifyState = 2;
                    DoAudit(arg);
                }
                else
                {
                    arg.VarifyState = 1;
                    DoAudit(arg);
                }
            }
            else
            {
                arg.VarifyState = 2;
                DoAudit(arg);

            }
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
        }

        /// <summary>
        /// Per-voucher step of BatchAudit, writing into the temporary table. The state as passed in
        /// is saved first and given to the persist audit after the ufts update and the approval
        /// step. Any exception is swallowed and reported only as bSuccessed false, so one bad
        /// voucher does not stop the batch.
        /// </summary>
        private void DoAudit(AuditArgs arg, string tablename)
        {
            try
            {
                int orignState = arg.VarifyState;
                persist.UpdateVoucherUfts(arg);
                EASAudit(arg);
                arg.Verifier = UserName;
                TrimAuditArgForWFVerifyerName(arg);
                persist.Audit(tablename, arg, orignState);
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
            }
        }

        /// <summary>
        /// Writes an audit state for one voucher. State 1 clears the verifier. State 2 names the
        /// current user as verifier and also runs the base audit. Any other state does nothing and
        /// leaves bSuccessed as it was.
        /// </summary>
        private void DoAudit(AuditArgs arg)
        {
            if (arg.VarifyState == 1)
            {
                arg.Verifier = String.Empty;
                arg.bSuccessed = true;
                persist.Audit(arg);

            }
            else if (arg.VarifyState == 2)
            {
                arg.Verifier = UserName;
                TrimAuditArgForWFVerifyerName(arg);
                // bSuccessed is set before the persist call, so if that call throws, the caller
                // gets the exception with the flag already true.
                arg.bSuccessed = true;
                persist.Audit(arg);
                base.Audit(arg);
            }
        }

        /// <summary>
        /// Reverses an audit. The base unaudit runs first, and any exception there is reported as
        /// bSuccessed false with no further change. With the approval service, undoing its first
        /// step returns to state 0 and any later step to 1; without it the state goes to 0. The
        /// verifier is then cleared, the state persisted and the new ufts returned in arg.
        /// </summary>
        public override void UnAudit(AuditArgs arg)
        {
            try
            {
                base.UnAudit(arg);
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                return;
            }
            IU8EASServer easService = new EXExamineAndApprove(login);
            if (easService.NeedEAFAudit(GetObjectID(), arg))
            {
                easService.UnAudit(GetObjectID(), arg, ADOCnn);
                if (easService.IsFirstAudit)
                {
                    arg.VarifyState = 0;
                }
                else
                {
                    arg.VarifyState = 1;
                }
            }
            else
            {
                arg.VarifyState = 0;
            }

            arg.Verifier = String.Empty;
            persist.UnAudit(arg);
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            arg.bSuccessed = true;
        }

        /// <summary>
        /// Audits many vouchers in one pass through a temporary table. The ADO connection is opened
        /// if closed, and each arg goes through DoAudit after the current voucher is cleared. After
        /// the loop, the base audit and the persist batch audit run on the table, the latter with
        /// the first arg's user name. The finally block closes the connection whenever it is open,
        /// including one that was already open on entry.
        /// </summary>
        public void BatchAudit(AuditArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                // Connection state is compared as an int against the ADODB ObjectStateEnum values.
                if (ADOCnn.State == (int)ObjectStateEnum.adStateClosed)
                    CommonFunction.OpenADOCnn(ADOCnn);
                string tablename = this.persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; i++)
                {
                    try
                    {
                        if (data != null)
                        {
                            data = null;
                        }
                        DoAudit(args[i], tablename);
                    }
                    catch (UFBizException)
                    { }
                }
                // Skipped for an empty array, which also avoids reading args[0].
                if (args.Length > 0)
                {
                    base.Audit(tablename, false);
                    persist.BatchAudit(tablename, args[0].UserName);
                }

            }
            catch (UFBizException e)
            {
                throw e;
            }
            finally
            {
                if (ADOCnn.State == (int)ObjectStateEnum.adStateOpen)
                    ADOCnn.Close();
            }

        }

        /// <summary>
        /// Sets each arg's bSuccessed from whether its ID, as a string, is a key in ht.
        /// </summary>
        private void _setUnauditState(AuditArgs[] args, Hashtable ht)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (ht.Contains(args[i].ID.ToString()))
                    args[i].bSuccessed = true;
                else
                    args[i].bSuccessed = false;
            }
        }

        /// <summary>
        /// Per-voucher step of BatchUnAudit: writes the unaudit row for the state passed in. Any
        /// exception is reported only as bSuccessed false.
        /// </summary>
        private void DoUnAudit(AuditArgs arg, string tablename)
        {
            try
            {
                int orignState = arg.VarifyState;
                persist.UnAudit(tablename, arg, orignState);
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
            }

        }
        /// <summary>
        /// Unaudits many vouchers through a temporary table. After each arg is written, CanUnAudit
        /// runs on the table and QueryUnAudit returns a Hashtable keyed by id strings. Args found
        /// there go through the approval-side unaudit, and the rest are marked failed. The base and
        /// persist batch unaudit then run on the table, and the connection is closed in finally if
        /// open.
        /// </summary>
        public void BatchUnAudit(AuditArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                if (ADOCnn.State == (int)ObjectStateEnum.adStateClosed)
                    CommonFunction.OpenADOCnn(ADOCnn);
                string tablename = persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; i++)
                {

                    try
                    {
                        if (data != null)
                        {
                            data = null;
                        }
                        DoUnAudit(args[i], tablename);

                    }
                    catch (UFBizException)
                    { }
                }
                persist.CanUnAudit(tablename, false);
                Hashtable ht = persist.QueryUnAudit(tablename);
                for (int i = 0; i < args.Length; i++)
                {
                    // Example: args with IDs 7 and 9, where ht holds only "7": 7 goes on to
                    // EASUnAudit and 9 is marked failed.
                    if (ht.Contains(args[i].ID.ToString()))
                    {
                        EASUnAudit(persist, args[i], tablename);
                    }
                    else
                    {
                        args[i].bSuccessed = false;
                    }
                }

                base.UnAudit(tablename, false);
                persist.BatchUnAudit(tablename);

            }
            catch (UFBizException e)
            {
                throw e;
            }
            finally
            {

                if (ADOCnn.State == (int)ObjectStateEnum.adStateOpen)
                    ADOCnn.Close();
            }
        }

        /// <summary>
        /// Closes a whole voucher (IsWhole) or only the lines named in arg. For business types
        /// other than 5, it then reads stock data for the affected autoids, runs stock control for
        /// Close, buffers VoucherLineClosedAction with those autoids and commits. bSuccessed is set
        /// only if every step returns.
        /// </summary>
        public void Close(CloseArgs arg)
        {
            if (arg.IsWhole)
                persist.CloseVoucher(arg);
            else
                persist.Close(arg);
            if (arg.ibustypeid != 5) //如果不是提出订单
            {
                CurrentStockService stockService = new CurrentStockService();
                ArrayList ar = new ArrayList();
                ar.Add(arg);
                UFDataSet ufData = persist.GetCloseDataForStStock(arg.ID, this.GetAutoIds(ar));
                stockService.StockControl(ufData, login, "EX25", UFBizOperationTypeEnum.Close);
                // GetAutoIds feeds the stock data read and GetCloseAutoId feeds the ledger buffer,
                // both built from the single arg wrapped in ar.
                InsertDataToEntryLedgerBuffer(Operation.UnConsignmentClose, arg.ID, GetCloseAutoId(ar), CurrentStockChangeAction.VoucherLineClosedAction);

                //commit stock control
                CommitStock(UFBizException.NullUFBizException, true);
            }
            arg.bSuccessed = true;

        }
        /// <summary>
        /// Reopen counterpart of Close, with the same whole-or-line branch, stock control for Open
        /// and DaghterCancelClosedAction.
        /// </summary>
        public void Open(CloseArgs arg)
        {
            if (arg.IsWhole)
                persist.OpenVoucher(arg);
            else
                persist.Open(arg);

            if (arg.ibustypeid != 5) //如果不是提出订单
            {
                CurrentStockService stockService = new CurrentStockService();
                ArrayList ar = new ArrayList();
                ar.Add(arg);
                UFDataSet ufData = persist.GetCloseDataForStStock(arg.ID, this.GetAutoIds(ar));
                stockService.StockControl(ufData, login, "EX25", UFBizOperationTypeEnum.Open);
                InsertDataToEntryLedgerBuffer(Operation.UnConsignmentOpen, arg.ID, GetCloseAutoId(ar), CurrentStockChangeAction.DaghterCancelClosedAction);

                //commit stock control
                CommitStock(UFBizException.NullUFBizException, true);
            }
            arg.bSuccessed = true;


        }

        /// <summary>
        /// Closes args grouped by ClassifyCloseArgs, where each group's first arg stands for its
        /// voucher. Per group it updates ufts (a failure becomes a close error naming the code),
        /// loads the voucher with the group's autoids, saves inner data, runs stock control, then
        /// closes each arg through Close. A stock exception marks every arg in the group failed
        /// with its message and ends the whole batch. Hashtable enumeration order is not defined,
        /// so groups may run in any order.
        /// </summary>
        public void BatchClose(CloseArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                Hashtable arrays = ClassifyCloseArgs(args);
                foreach (object item in arrays.Values)
                {
                    ArrayList closeargs = item as ArrayList;
                    CloseArgs mainarg = closeargs[0] as CloseArgs;
                    int id = mainarg.ID;
                    string ufts = mainarg.ufts;
                    #region update ufts
                    try
                    {
                        persist.UpdateVoucherUfts(mainarg);
                    }
                    catch (UFBizException)
                    {
                        throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.UnConsignment.CloseVoucherFail", new string[] { "n1", mainarg.cCode });
                    }
                    #endregion
                    //lock this voucher
                    data = persist.GetData(mainarg.ID, GetAutoIds(closeargs));
                    // Loading into data replaces the voucher field, so each group works on its own
                    // voucher. Its inner data is saved with the close operation before stock runs.
                    innerbo.SaveInnerData(GetObjectID(), Operation.UnConsignmentClose, _unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);

                    #region 如果单据头指定为非提出订单
                    try
                    {
                        if (mainarg.ibustypeid != 5)
                        {
                            CurrentStockService stockService = new CurrentStockService();

                            stockService.StockControl(unconsignment, login, "EX25", UFBizOperationTypeEnum.Close);
                            InsertDataToEntryLedgerBuffer(Operation.UnConsignmentClose, mainarg.ID, GetCloseAutoId(closeargs), CurrentStockChangeAction.VoucherLineClosedAction);

                            //commit stock control
                            CommitStock(UFBizException.NullUFBizException, true);

                        }
                    }
                    catch (SelsaRo.U8.EX.Server.CurrentStockServer.CurrentStockException ex)
                    {
                        // mainCode ends as the code of the group's last arg and is put in brackets
                        // before the stock message.
                        string mainCode = String.Empty;
                        foreach (CloseArgs a in closeargs)
                        {
                            mainCode = a.cCode;
                            a.bSuccessed = false;
                            a.ErrMessage = ex.Message;
                        }
                        throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER",
                           new string[] { "n1", "[" + mainCode + "]" + ex.Message.ToString() });
                    }
                    #endregion
                    // An exception from a single Close call is swallowed, leaving that arg's
                    // bSuccessed as Close left it.
                    foreach (CloseArgs arg in closeargs)
                    {
                        try
                        {
                            Close(arg);
                        }
                        catch (UFBizException)
                        {
                        }
                    }
                    // IsConsignmentClosed runs only for line closes, once per group with the main
                    // arg.
                    if (!mainarg.IsWhole)
                    {
                        persist.IsConsignmentClosed(mainarg);
                    }
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Public entry to the same persist call that BatchClose makes after a line close.
        /// </summary>
        public void IsConsignmentClosed(CloseArgs aArg)
        {
            persist.IsConsignmentClosed(aArg);
        }

        /// <summary>
        /// Reopen counterpart of BatchClose, with the same grouping, ufts update, load and stock
        /// steps, using Open for each arg. It has no follow-up IsConsignmentClosed call.
        /// </summary>
        public void BatchOpen(CloseArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                Hashtable arrays = ClassifyCloseArgs(args);
                foreach (object item in arrays.Values)
                {
                    ArrayList closeargs = item as ArrayList;
                    CloseArgs mainarg = closeargs[0] as CloseArgs;
                    int id = mainarg.ID;
                    string ufts = mainarg.ufts;
                    #region update ufts
                    try
                    {
                        persist.UpdateVoucherUfts(mainarg);
                    }
                    catch (UFBizException)
                    {
                        throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.UnConsignment.OpenVoucherFail", new string[] { "n1", mainarg.cCode });
                    }
                    #endregion
                    //lock this voucher
                    data = persist.GetData(mainarg.ID, GetAutoIds(closeargs));
                    innerbo.SaveInnerData(GetObjectID(), Operation.UnConsignmentOpen, _unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);
                    #region 如果单据头指定为非提出订单
                    try
                    {
                        if (mainarg.ibustypeid != 5)
                        {

                            CurrentStockService stockService = new CurrentStockService();

                            stockService.StockControl(unconsignment, login, "EX25", UFBizOperationTypeEnum.Open);
                            InsertDataToEntryLedgerBuffer(Operation.UnConsignmentOpen, mainarg.ID, GetCloseAutoId(closeargs), CurrentStockChangeAction.DaghterCancelClosedAction);

                            //commit stock control
                            CommitStock(UFBizException.NullUFBizException, true);
                        }
                    }
                    catch (SelsaRo.U8.EX.Server.CurrentStockServer.CurrentStockException ex)
                    {
                        string mainCode = String.Empty;
                        foreach (CloseArgs a in closeargs)
                        {
                            mainCode = a.cCode;
                            a.bSuccessed = false;
                            a.ErrMessage = ex.Message;
                        }
                        throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER",
                            new string[] { "n1", "[" + mainCode + "]" + ex.Message.ToString() });
                    }

                    #endregion

                    foreach (CloseArgs arg in closeargs)
                    {
                        try
                        {
                            Open(arg);
                        }
                        catch (UFBizException)
                        {
                        }
                    }

                }
            }
            catch (UFBizException e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Closes many vouchers with one final persist call. Each group's first arg locks its ufts
        /// into a shared temporary table. All closable autoids of that voucher are then fetched,
        /// the voucher is loaded with them, stock is handled for business types other than 5, and
        /// every arg in the group is marked successful. After all groups, BatchClose writes the
        /// table with the IsWhole and user name of the last group's main arg and the login
        /// operation date.
        /// </summary>
        public void BatchMultiClose(CloseArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                Hashtable arrays = ClassifyCloseArgs(args);
                string tablename = persist.CreateTemplateTableForClose();
                CloseArgs mainarg = null;
                foreach (object item in arrays.Values)
                {
                    ArrayList closeargs = item as ArrayList;
                    mainarg = closeargs[0] as CloseArgs;
                    #region update ufts
                    try
                    {
                        persist.LockUfts(mainarg, tablename);
                    }
                    catch (UFBizException)
                    {
                        throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                                                 "SelsaRo.U8.EX.Consignment.CloseVoucherFail",
                                                 new string[] { "n1", mainarg.cCode });
                    }
                    #endregion
                    // allAutoID is a string from the persist layer. GetAllAutoIDs turns it into
                    // the form that GetData and GetCloseDataForStStock take, while the ledger
                    // buffer gets the raw string.
                    string allAutoID = persist.GetAllAutoID(mainarg.ID, GetObjectID(), UFBizOperationTypeEnum.Close);
                    //lock this voucher
                    data = persist.GetData(mainarg.ID, GetAllAutoIDs(allAutoID));
                    innerbo.SaveInnerData(GetObjectID(), Operation.UnConsignmentClose, _unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);

                    #region 如果单据头指定为非提出订单
                    try
                    {
                        if (mainarg.ibustypeid != 5)
                        {
                            CurrentStockService stockService = new CurrentStockService();
                            UFDataSet ufData = persist.GetCloseDataForStStock(mainarg.ID, GetAllAutoIDs(allAutoID));

                            stockService.StockControl(ufData, login, "EX25", UFBizOperationTypeEnum.Close);
                            InsertDataToEntryLedgerBuffer(Operation.UnConsignmentClose, mainarg.ID,
                                                          allAutoID, CurrentStockChangeAction.VoucherLineClosedAction);
                            //commit stock control
                            CommitStock(UFBizException.NullUFBizException, true);

                        }
                    }
                    catch (SelsaRo.U8.EX.Server.CurrentStockServer.CurrentStockException ex)
                    {
                        string mainCode = String.Empty;
                        foreach (CloseArgs a in closeargs)
                        {
                            mainCode = a.cCode;
                            a.bSuccessed = false;
                            a.ErrMessage = ex.Message;
                        }
                        throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER",
                            new string[] { "n1", "[" + mainCode + "]" + ex.Message.ToString() });
                    }
                    #endregion
                    foreach (CloseArgs arg in closeargs)
                    {
                        arg.bSuccessed = true;
                    }

                }
                #region
                // mainarg stays null only when no group was processed, for example with an empty
                // args array, and then nothing is written.
                if (mainarg != null)
                {
                    bool close = mainarg.IsWhole;
                    DateTime closedate = DateTime.Parse(login.UserInfo.operDate);
                    string closer = mainarg.UserName;

                    persist.BatchClose(tablename, close, closer, closedate);
                }
                #endregion
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reopen counterpart of BatchMultiClose. Here the lock, load and stock steps share one try
        /// block. A UFBizException from locking or loading a group is swallowed and that group's
        /// args keep their prior bSuccessed, while a stock failure, flagged by stockFailed, is
        /// rethrown and ends the batch. BatchOpen then runs once with the last group's IsWhole.
        /// </summary>
        public void BatchMultiOpen(CloseArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                Hashtable arrays = ClassifyCloseArgs(args);
                string tablename = persist.CreateTemplateTableForClose();
                CloseArgs mainarg = null;

                foreach (object item in arrays.Values)
                {
                    ArrayList closeargs = item as ArrayList;
                    mainarg = closeargs[0] as CloseArgs;
                    bool stockFailed = false;
                    #region update ufts
                    try
                    {
                        persist.LockUfts(mainarg, tablename);
                        string allAutoID = persist.GetAllAutoID(mainarg.ID, GetObjectID(), UFBizOperationTypeEnum.Open);
                        //lock this voucher
                        data = persist.GetData(mainarg.ID, GetAllAutoIDs(allAutoID));
                        innerbo.SaveInnerData(GetObjectID(), Operation.UnConsignmentOpen, _unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);

                        #region 如果单据头指定为非提出订单
                        try
                        {
                            if (mainarg.ibustypeid != 5)
                            {
                                CurrentStockService stockService = new CurrentStockService();
                                UFDataSet ufData = persist.GetCloseDataForStStock(mainarg.ID, GetAllAutoIDs(allAutoID));
                                stockService.StockControl(ufData, login, "EX25", UFBizOperationTypeEnum.Open);
                                InsertDataToEntryLedgerBuffer(Operation.UnConsignmentOpen, mainarg.ID, allAutoID, CurrentStockChangeAction.DaghterCancelClosedAction);
								
                                //commit stock control
                                CommitStock(UFBizException.NullUFBizException, true);
                            }
                        }
                        catch (SelsaRo.U8.EX.Server.CurrentStockServer.CurrentStockException ex)
                        {
                            stockFailed = true;
                            string mainCode = String.Empty;
                            foreach (CloseArgs a in closeargs)
                            {
                                mainCode = a.cCode;
                                a.bSuccessed = false;
                                a.ErrMessage = ex.Message;
                            }

                            throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER",
                                new string[] { "n1", "[" + mainCode + "]" + ex.Message.ToString() });
                        }

                        #endregion

                        foreach (CloseArgs arg in closeargs)
                        {
                            arg.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {
                        // Only a stock failure escapes; any other UFBizException just skips this
                        // group.
                        if (stockFailed)
                            throw;
                    }
                    #endregion



                }
                if (mainarg != null)
                {
                    bool open = mainarg.IsWhole;
                    
                    persist.BatchOpen(tablename, open);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Saves the voucher as a draft even when validation fails. The message of a SaveCheck
        /// exception is kept in cDraftMsg instead of being thrown, and an empty message means the
        /// checks passed. The draft flag is then set, inner data prepared, the persist layer saves,
        /// inner data is saved and the attachment stored. When SaveCheck gets as far as its stock
        /// step, that step runs here too.
        /// </summary>
        public void SaveAsDraft(string accessory)
        {
            try
            {
                SaveCheck(null);
                _unconsignment.cDraftMsg = "";
            }
            catch (UFBizException e)
            {
                _unconsignment.cDraftMsg = e.Message;
            }

            _unconsignment.unconsignmentHeader.bdraft = true;
            // persist.SaveAsDraft takes ds by ref. If it assigns a new set, only ds changes; the
            // field used by SaveInnerData and by data still refers to the voucher as it was.
            UFDataSet ds = _unconsignment;

            innerbo.procedureInnerData("EX25", Operation.UnConsignmentSave,
                _unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);
            this.persist.SaveAsDraft(ref ds);

            innerbo.SaveInnerData(_unconsignment.unconsignmentHeader, _unconsignment.unconsignmentDetail);


            //保存附件
            bool bSave = SaveAccessory(accessory, data.Tables["UnconsignmentHeader"].Rows[0]["id"].ToString());
            if (!bSave)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
            }

        }

        /// <summary>
        /// Locks through persist and reports success. A persist exception propagates and leaves
        /// bSuccessed unset by this method.
        /// </summary>
        public void Lock(LockArgs arg)
        {
            persist.Lock(arg);
            arg.bSuccessed = true;
        }
        public void UnLock(LockArgs arg)
        {
            persist.UnLock(arg);
            arg.bSuccessed = true;
        }

        /// <summary>
        /// Locks each arg on its own. Every exception is swallowed so the remaining args still get
        /// their turn, and a failed arg keeps whatever bSuccessed it had.
        /// </summary>
        public void BatchLock(LockArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                for (int i = 0; i < args.Length; i++)
                {
                    try
                    {
                        Lock(args[i]);
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Unlock counterpart of BatchLock, with the same per-arg swallowing of exceptions.
        /// </summary>
        public void BatchUnLock(LockArgs[] args)
        {
            try
            {
                UFBizException ufe = new UFBizException();
                for (int i = 0; i < args.Length; i++)
                {
                    try
                    {
                        UnLock(args[i]);
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }


        }

        /// <summary>
        /// Resets a row's execution figures for a copy. Paid, uninvoiced and unshipped quantities
        /// and uninvoiced money become DBNull, while the running uninvoiced totals restart from the
        /// row's own quantity and number. Example: fquantity 10 and fnum 2 give fsumuninvoiceqty 10
        /// and fsumuninvoicenum 2.
        /// </summary>
        private void ClearExecuteInfo(DataRow r)
        {
            r["fpayqty"] = DBNull.Value;
            r["funinvoiceqty"] = DBNull.Value;
            r["funoutqty"] = DBNull.Value;
            r["fsumuninvoiceqty"] = r["fquantity"];
            r["fsumuninvoicenum"] = r["fnum"];
            r["funinvoicemoney"] = DBNull.Value;
            r["fnatuninvoicemoney"] = DBNull.Value;
        }

        /// <summary>
        /// Copies detail row row as a new line and returns Count - 1. An index at or past Count
        /// throws a copy-line error. The copy gets autoid 0, the next iconsignmentrowno, a new guid
        /// and cleared execution figures. Example: with 3 rows before the copy and 4 after, 3 is
        /// returned.
        /// </summary>
        protected override int BeforeCopyLine(int row)
        {
            if (row >= _unconsignment.unconsignmentDetail.Count)
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CopyLine.UnExist");
            UnconsignmentDetailItem item = _unconsignment.unconsignmentDetail.Colone(_unconsignment.unconsignmentDetail[row]);
            item.autoid = 0;
            item.iconsignmentrowno = GetNewRowNo(_unconsignment.unconsignmentDetail, "iconsignmentrowno");
            item.guids = System.Guid.NewGuid().ToString();
            ClearExecuteInfo(item.Row.InnerRow as DataRow);

            return _unconsignment.unconsignmentDetail.Count - 1;

        }


        /// <summary>
        /// Appends a blank detail line and returns its index, Count - 1 after the add. The line
        /// takes the header id, a new guid, autoid 0, the next row number, the header's overflow
        /// range and tax rate, the "ex_allow" id 0 config status, and kl and kl2 of 100.
        /// </summary>
        protected override int BeforeAddDetail()
        {
            UnconsignmentDetailItem item = _unconsignment.unconsignmentDetail.NewUnconsignmentDetailItem();
            item.id = _unconsignment.unconsignmentHeader.id;
            item.guids = System.Guid.NewGuid().ToString();
            item.autoid = 0;
            item.iconsignmentrowno = GetNewRowNo(_unconsignment.unconsignmentDetail, "iconsignmentrowno");
            item.foverflowrange = _unconsignment.unconsignmentHeader.fgeneraloverflowrange;
            item.ftaxrate = _unconsignment.unconsignmentHeader.fgeneraltaxrate;
            EnumDataBO ebo = new EnumDataBO(login);
            EnumDataItem enumItem = ebo.GetEnumValueById("ex_allow", 0);
            item.iconfigstatusid = enumItem.Id;
            item.cconfigstatus = enumItem.Value;
            if (_unconsignment.unconsignmentHeader.fgeneraltaxrate != UFNull.DecimalValue)
            {
                item.ftaxrate = _unconsignment.unconsignmentHeader.fgeneraltaxrate;
            }
            item.kl = 100;
            item.kl2 = 100;

            _unconsignment.unconsignmentDetail.AddUnconsignmentDetailItem(item);

            return _unconsignment.unconsignmentDetail.Count - 1;
        }

        /// <summary>
        /// Removes the line by index through the detail collection.
        /// </summary>
        public void RemoveDetail(int row)
        {
            _unconsignment.unconsignmentDetail.DeleteUnconsignmentDetailItem(row);
        }

        /// <summary>
        /// Empty body for the two-argument refer callback; mark copying happens in the overload
        /// that takes a source id.
        /// </summary>
        public void AfterRefer(string SourceObjectID, string DestObjectID)
        {
        }

        /// <summary>
        /// After referencing a source voucher, copies its marks into a fresh MarkBO built from this
        /// voucher. UFBizException passes through unchanged. Other exceptions are logged,
        /// ApplicationException as an error and the rest as fatal, and then wrapped in a copy-mark
        /// error. The finally block puts the mark tables back into the voucher.
        /// </summary>
        protected override void AfterRefer(string SourceObjectID, int sourceId)
        {
            try
            {
                markBO = GetNewMarkBO();
                markBO.CopyMark(SourceObjectID, sourceId);
            }
            catch (UFBizException e)
            {

                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Consignment.CopyMarkFail", e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Consignment.CopyMarkFail", e);
            }
            finally {
                SetMarkIntoConsignment();
            }
        }
        #region  标记维护

        /// <summary>
        /// Last MarkBO built for this voucher. It holds the detached mark tables between a mark
        /// operation and SetMarkIntoConsignment.
        /// </summary>
        private MarkBO _markBO;
        protected MarkBO markBO
        {
            get { return _markBO; }
            set { _markBO = value; }
        }
        /// <summary>
        /// 数据保存时，对于标记部分数据的唯一处理的接口
        /// </summary>
        private void SaveMark()
        {
            try
            {
                PersistMark();
            }
            catch (UFBizException e)
            {
                throw e;
            }
            finally {
                // Runs even when persisting the marks fails, so the voucher gets its mark tables
                // back.
                SetMarkIntoConsignment();
            }

        }
        /// <summary>
        /// 数据删除时，同时删除标记的数据
        /// </summary>
        private void DeleteMark()
        {
            try
            {
                // A MarkBO is built only if none exists yet, so a delete after other mark calls
                // reuses the last one.
                if (markBO == null)
                    markBO = GetNewMarkBO();
                markBO.Delete();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally {
                SetMarkIntoConsignment();
            }
        }
        /// <summary>
        /// MarkBO反向设置正面的标记
        /// </summary>
        public void SetFaceMark(FaceMark faceMark)
        {
            // Replaces any existing FaceMark table, so the voucher holds exactly one.
            if (unconsignment.Tables.Contains("FaceMark"))
                unconsignment.Tables.Remove("FaceMark");
            unconsignment.Tables.Add(faceMark);
        }
        /// <summary>
        /// 将正面标记从数据集中移除并返回移除的DataTable
        /// </summary>
        public FaceMark GetDetachedFaceMark()
        {
            // The table is read before removal and handed to the caller; the voucher has no
            // FaceMark until SetFaceMark adds one again.
            FaceMark faceMark = this.unconsignment.FaceMark;
            unconsignment.Tables.Remove("FaceMark");
            return faceMark;
        }
        /// <summary>
        /// Side mark counterpart of SetFaceMark: replaces any existing SideMark table.
        /// </summary>
        public void SetSideMark(SideMark sideMark)
        {
            if (unconsignment.Tables.Contains("SideMark"))
                unconsignment.Tables.Remove("SideMark");
            unconsignment.Tables.Add(sideMark);
        }
        /// <summary>
        /// Side mark counterpart of GetDetachedFaceMark.
        /// </summary>
        public SideMark GetDetachedSideMark()
        {
            SideMark sideMark = this.unconsignment.SideMark;
            unconsignment.Tables.Remove("SideMark");
            return sideMark;
        }
        /// <summary>
        /// 正唛添加明细
        /// </summary>
        public int AddFaceMarkDetail()
        {
            try
            {
                int index = -1;
                // A new MarkBO is built on each call, which detaches the voucher's current mark
                // tables. The finally block restores them from this MarkBO after the add.
                markBO = GetNewMarkBO();
                index = markBO.AddFaceMarkDetail();
                return index;
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.AddDetailFail", e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.AddDetailFail", e);
            }
            finally {
                SetMarkIntoConsignment();
            }
        }
        /// <summary>
        /// 侧唛添加明细
        /// </summary>
        public int AddSideMarkDetail()
        {
            try
            {
                int index = -1;
                // Same pattern as the face mark add: a fresh MarkBO takes the tables, and the
                // finally block hands them back.
                markBO = GetNewMarkBO();
                index = markBO.AddSideMarkDetail();
                return index;
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.AddDetailFail", e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.AddDetailFail", e);
            }
            finally {
                SetMarkIntoConsignment();
            }
        }
        /// <summary>
        /// 正唛删除明细
        /// </summary>
        public void RemoveFaceMarkDetail(int index)
        {
            try
            {
                // A fresh MarkBO takes the tables for the removal; the finally block puts them
                // back into the voucher.
                markBO = GetNewMarkBO();
                markBO.RemoveFaceMarkDetail(index);
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", e);
            }
            finally {
                SetMarkIntoConsignment();
            }
        }
        /// <summary>
        /// 侧唛删除明细
        /// </summary>
        public void RemoveSideMarkDetail(int index)
        {
            try
            {
                // Side mark removal follows the same detach-then-restore pattern.
                markBO = GetNewMarkBO();
                markBO.RemoveSideMarkDetail(index);
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.RemoveDetailFail", e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.SideMark.RemoveDetailFail", e);
            }
            finally {
                SetMarkIntoConsignment();
            }
        }
        /// <summary>
        /// Builds a fresh MarkBO from the voucher's current tables, replacing any earlier one,
        /// before saving.
        /// </summary>
        private void PersistMark()
        {
            markBO = GetNewMarkBO();
            markBO.Save();
        }
        /// <summary>
        /// 获得初始化赋值过的MARKBO对象
        /// </summary>
        protected MarkBO GetNewMarkBO()
        {
            // Building a MarkBO detaches both mark tables from the voucher, so each caller must
            // end with SetMarkIntoConsignment. The MarkBO gets the header id and the "EX25" object
            // id; for a new voucher the id is still 0 here.
            MarkBO markBO = null;
            markBO = new MarkBO(login);
            markBO.marks = GetMarkFromConsignment();
            markBO.ID = unconsignment.unconsignmentHeader.id;
            markBO.VouchObjectID = GetObjectID();
            return markBO;
        }
        /// <summary>
        /// Builder自动生成方法，获得标记框架Mark对象
        /// </summary>
        protected Mark GetMarkFromConsignment()
        {
            // Both tables are detached from the voucher before their inner tables go into a new
            // DataSet, because a System.Data DataTable can belong to only one DataSet at a time.
            FaceMark fm  = GetDetachedFaceMark();
            SideMark sm = GetDetachedSideMark();
            DataSet ds = new DataSet();
            ds.Tables.Add(fm.InnerTable);
            ds.Tables.Add(sm.InnerTable);
            return new Mark(ds);
        }
        /// <summary>
        /// 将Consignment的标记对象设置为markBO的对象，该方法用在markA标记处理方法之后
        /// </summary>
        private void SetMarkIntoConsignment()
        {
            // If no MarkBO exists yet, one is built first, which detaches the voucher's tables.
            // They are then taken back out of it, so the voucher ends with one face and one side
            // mark table either way.
            if (markBO == null)
                markBO = GetNewMarkBO();
            SetFaceMark(markBO.GetDetachedFaceMark());
            SetSideMark(markBO.GetDetachedSideMark());

        }

        #endregion

        #region IVoucherReferBO 成员

        /// <summary>
        /// Passes the three-argument refer callback straight to the base class.
        /// </summary>
        public override void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            base.AfterRefer(SourceObjectID, DestObjectID, sourceId);
        }

        #endregion
    }
}
