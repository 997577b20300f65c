/*
 * Holds one price archive (a header plus detail rows) in _data and runs its lifecycle through a
 * PriceArchivePersist: create with defaults, modify, add or remove detail rows, save and delete.
 * All members share _data. The constructors leave it empty, load it by ID, or take a given
 * dataset. Save runs the required-field check, writes through the persister, and then runs the
 * inventory and price-overlap checks. Errors from each check are gathered as inner exceptions of
 * one UFBizException, which is thrown at the end of that check. EaiSave replaces _data and then
 * goes through the same Save path.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.BusinessObject.Archives;
using U8Login;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// Almost every operation reads _data through the PriceArchive property, so ID, ufts, Modify,
    /// Save and Delete fail with a NullReferenceException while no data has been set.
    /// </summary>
    public class PriceArchiveBO : BOBase, IVoucherBO, IBO, IEaiBO
    {                                               

        /// <summary>
        /// The data setter casts with "as", so assigning a UFDataSet that is not a PriceArchive
        /// leaves this null.
        /// </summary>
        private PriceArchive _data = null;

        /// <summary>
        /// Set in every constructor, directly or through the (login) constructor, so Save, Delete
        /// and the overlap query always have a persister.
        /// </summary>
        private PriceArchivePersist _persist;

        #region 属性
        public int ID
        {
            get { return PriceArchive.priceArchiveHeader.id; }
        }

        public string ufts
        {
            // Passed to Persist.Delete together with ID.
            get { return PriceArchive.priceArchiveHeader.ufts; }
        }

        /// <summary>
        /// 持久化器
        /// </summary>
        protected PriceArchivePersist Persist
        {
            get { return _persist; }
        }

        #endregion

        /// <summary>
        /// 报价单基本业务对象的构造实现
        /// </summary>
        /// <param name="login">U8登陆服务</param>
        public PriceArchiveBO(LoginService login)
            : base(login)
        {
            _persist = new PriceArchivePersist(this.login);
        }

        /// <summary>
        /// 构造的一个对象，按ID加载对象实现
        /// </summary>
        /// <param name="ID"></param>
        public PriceArchiveBO(LoginService login, int ID)
            : base(login)
        {
            _persist = new PriceArchivePersist(this.login);

            // Create calls the same GetData with -1. If the loaded set is not a PriceArchive,
            // _data stays null.
            UFDataSet data = _persist.GetData(ID);
            _data = data as PriceArchive; 
        }

        /// <summary>
        /// 构造对象，按ufds实现
        /// </summary>
        /// <param name="ufds"></param>
        public PriceArchiveBO(LoginService login, UFDataSet ufds)
            : this(login)
        {
            // The (login) constructor creates the persister, so Save, Delete and the overlap check
            // work on an object built this way.
            _data = ufds as PriceArchive;
        }

        /// <summary>
        /// 构造对象，按PriceArchive实现
        /// </summary>
        /// <param name="data"></param>
        public PriceArchiveBO(LoginService login, PriceArchive data)
            : this(login)
        {
            _data = data;
        }

        #region public interface

        /// <summary>
        /// 复制行
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public int CopyLine(int row)
        {
            return 0;
        }

        /// <summary>
        /// 增加子表行实现
        /// </summary>
        /// <returns></returns>
        public virtual int AddDetail()
        {
            int row = -1;
            try
            {
                PriceArchiveHeader header = this.PriceArchive.priceArchiveHeader;
                // Adding a row also stamps the header's dtime with the operator date. If operDate
                // cannot be parsed, the FormatException is not an ApplicationException, so it goes
                // to the fatal branch.
                header.dtime = DateTime.Parse(login.UserInfo.operDate);
                PriceArchiveDetail quotationDetail = this.PriceArchive.priceArchiveDetail;
                PriceArchiveDetailItem item = quotationDetail.NewPriceArchiveDetailItem();
                quotationDetail.AddPriceArchiveDetailItem(item);
                // Uses -1, the same value Create puts in a new header's id.
                item.autoid = -1;
                item.guids = Guid.NewGuid().ToString();
                item.iversion = 1;

                //报价日期
                item.dvaliddate = DateTime.Parse(login.UserInfo.operDate);

                // Links the row to the current header id. For a header made by Create, this is -1.
                item.id = header.id;

                // The item was appended, so its index is Count - 1. For example, with 2 existing
                // rows the new row is index 2.
                row = quotationDetail.Count - 1;
            }
            catch (ApplicationException ex)
            {
                this.WriteErrorLog(ex); //只结束当前事务
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.AddDetailFail", ex);
            }
            catch (Exception fatalEx)
            {
                this.WriteFatalLog(fatalEx); //系统也应关闭
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.AddDetailFail", fatalEx);
            }
            return row;
        }

        /// <summary>
        /// 删除子表行实现
        /// </summary>
        /// <param name="row"></param>
        public virtual void RemoveDetail(int row)
        {
            try
            {
                // row is a position in the detail collection. What an out-of-range index does is
                // decided by DeletePriceArchiveDetailItem, and any exception from it is wrapped as
                // DeleteDetailFail.
                PriceArchive.priceArchiveDetail.DeletePriceArchiveDetailItem(row); 
            }
            catch (ApplicationException ex)
            {
                this.WriteErrorLog(ex); //只结束当前事务
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.DeleteDetailFail", ex);
            }
            catch (Exception fatalEx)
            {
                this.WriteFatalLog(fatalEx); //系统也应关闭
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.DeleteDetailFail", fatalEx);
            }
        }

        /// <summary>
        /// 复制单据
        /// </summary>
        /// <returns></returns>
        public UFDataSet CopyVoucher()
        {
            return null;
        }

        public UFDataSet data
        {
            get { return _data; }
            // Null is ignored, so _data cannot be cleared through this setter.
            set { if (value != null) _data = value as SelsaRo.U8.EX.Framework.DataModel.PriceArchive; }
        }

        /// <summary>
        /// 得到价格档案数据
        /// </summary>
        public PriceArchive PriceArchive
        {
            get { return _data; }
            set { if (value != null) _data = value; }
        }

        /// <summary>
        /// 创建价格档案数据实现
        /// </summary>
        public virtual UFDataSet Create()
        {
            UFDataSet quotationUFDs = null;

            try
            {
                // The PriceArchive setter ignores null. If the loaded set is not a PriceArchive,
                // the previous _data stays in place and the header below is read from it.
                quotationUFDs = this.Persist.GetData(-1);
                PriceArchive = quotationUFDs as PriceArchive;
                PriceArchiveHeader header = PriceArchive.priceArchiveHeader;
                header.guid = Guid.NewGuid().ToString();
                header.id = -1;
                header.dtime = DateTime.Parse(login.UserInfo.operDate);
                //缺省币种
                ForeignCurrencyItem foreiCurrencyArc = GetFirstForeignCurrency();
                if (foreiCurrencyArc != null)
                {
                    header.cexch_name = foreiCurrencyArc.Name;
                }

                // The incoterm is always set to the fixed code "FOB" here.
                header.cincotermcode = "FOB";
            }
            catch (UFBizException ex)
            {
                // Business exceptions pass through unwrapped. Only other exception types are
                // logged and wrapped as CreateFail.
                throw ex;
            }
            catch (ApplicationException ex)
            {
                // The log text is the message followed directly by the stack trace, as built by
                // GetLogContents.
                this.LogError(this.GetLogContents(ex));
                WriteErrorMessage(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CreateFail", ex);
            }
            catch (Exception fatalEx)
            {
                this.LogFatal(this.GetLogContents(fatalEx));
                WriteErrorMessage(fatalEx);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.CreateFail", fatalEx);
            }
            return quotationUFDs;
        }

        /// <summary>
        /// 修改价格档案数据实现
        /// </summary>
        public virtual void Modify()
        {
            // The data-auth check for "EX20" with Edit runs first. If it throws, dtime is left
            // unchanged.
            DataAuthManager.ApplyDataAuth(login, data, "EX20", UFBizOperationTypeEnum.Edit);
            PriceArchive.priceArchiveHeader.dtime = DateTime.Parse(login.UserInfo.operDate);
        }

        /// <summary>
        /// 保存报价对象，本方法是为了实现IBO接口签名而声明，没有实质性作用。
        /// </summary>
        public virtual void Save(UFBizException errState)
        {
        }

        /// <summary>
        /// 保存报价对象(含附件)，本方法是为了实现IBO接口签名而声明，没有实质性作用。
        /// </summary>
        public virtual void Save(UFBizException errState, string accessory)
        {
        }

        /// <summary>
        /// 保存报价对象(含附件)实现
        /// </summary>
        public virtual void Save(string accessory)
        {
        }

        /// <summary>
        /// 保存报价对象实现
        /// </summary>
        public virtual void Save()
        {
            // The order is required-field check, then the write, then Validate. The first check
            // that fails stops the method, wrapped as an inner exception of ufe.
            UFBizException ufe = new UFBizException();

            #region 非空项检查
            try
            {
                this.NullCheck();
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
                throw ufe;
            }
            #endregion

            #region 保存对象
            UFDataSet newData = this.data;
            // Persist takes the local reference by ref.
            this.Persist.Persist(ref newData);
            #endregion
            try
            {
                // Inventory and price-overlap checks run only after Persist.Persist has returned,
                // so their errors are raised after the write call.
                this.Validate();
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
                throw ufe;
            }
        }

        /// <summary>
        /// 删除报价对象实现
        /// </summary>
        public virtual void Delete()
        {
            try
            {
                // Delete uses the same Edit operation type as Modify for the data-auth check. With
                // no data loaded, the resulting NullReferenceException goes to the fatal branch
                // and is wrapped as DeleteFail.
                DataAuthManager.ApplyDataAuth(login, data, "EX20", UFBizOperationTypeEnum.Edit);
                this.Persist.Delete(this.ID, this.ufts);
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                this.WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.DeleteFail", ex);
            }
            catch (Exception fatalEx)
            {
                this.WriteFatalLog(fatalEx);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.DeleteFail", fatalEx);
            }
        }

        public void EaiSave(ref UFDataSet data)
        {
            // A set that is not a PriceArchive makes _data null. NullCheck then throws a
            // NullReferenceException, which Save does not catch, so it reaches the caller
            // unwrapped.
            _data = data as PriceArchive;
            EaiCodeTrans();
            Save();
        }

        public void EaiCodeTrans()
        {
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Calls made through the IBO interface reach this explicit implementation, not the public
        /// virtual Save(UFBizException).
        /// </summary>
        void IBO.Save(UFBizException errState)
        {
        }

        private ForeignCurrencyItem GetFirstForeignCurrency()
        {
            // The default is cast with "as", so a default of another type returns null, which
            // Create treats as no currency.
            IHaveDefault currencyBo = new ForeignCurrencyBO(login);
            return currencyBo.GetDefault() as ForeignCurrencyItem;
        }

        private ArcIncoterms GetFirstArcIncoterms()
        {
            IHaveDefault incotermBo = new ArcIncotermsEditBO(login);
            return incotermBo.GetDefault() as ArcIncoterms;
        }

        /// <summary>
        /// 处理方法异常
        /// </summary>
        /// <param name="getDataEx"></param>
        private void WriteErrorMessage(Exception getDataEx)
        {
            ;
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="message"></param>
        private void LogError(string message)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message);
            }
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="message"></param>
        private void LogFatal(string message)
        {
            if (log.IsFatalEnabled)
            {
                log.Fatal(message);
            }
        }

        /// <summary>
        /// 按异常得到错误信息
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetLogContents(Exception e)
        {
            return e.Message + e.StackTrace;
        }



        /// <summary>
        /// 获得必输项
        /// </summary>
        /// <returns></returns>
        protected ArrayList GetHeaderNotNullFields()
        {
            // These header column names are checked by CommonBO.NullCheck. cexch_name and
            // cincotermcode are the two values Create fills in.
            ArrayList headerNotNullFields = new ArrayList();
            headerNotNullFields.Add("cexch_name");
            headerNotNullFields.Add("cincotermcode");
            return headerNotNullFields;

        }
        /// <summary>
        /// 获得必输项
        /// </summary>
        /// <returns></returns>
        protected ArrayList GetDetailNotNullFields()
        {
            ArrayList detailNotNullFields = new ArrayList();
            detailNotNullFields.Add("fnormprice");
            detailNotNullFields.Add("dvaliddate");
            return detailNotNullFields;

        }

        /// <summary>
        /// 确保非空属性已被赋值
        /// </summary>
        protected void NullCheck()
        {
            // Header failures are recorded without stopping, so detail failures are collected too.
            // The single exception is thrown only if at least one error or inner exception was
            // recorded.
            UFBizException ufe = new UFBizException();
            CommonBO commBO = new CommonBO();
            try
            {
                commBO.NullCheck(_data.priceArchiveHeader, GetHeaderNotNullFields());
            }
            catch (UFBizException einner)
            {
                ufe.AddInnerUFBizException(einner);
            }

            try
            {
                // If the detail field check throws, the per-row loop below is skipped, because
                // both are in the same try.
                commBO.NullCheck(_data.priceArchiveDetail, GetDetailNotNullFields());

                int row = 0;

                // row is zero-based and counts every row, including unchanged ones, so it matches
                // the row's position in the detail collection. Only Added or Modified rows are
                // checked.
                foreach (UFDataRowView r in _data.priceArchiveDetail)
                {
                    if (r.Row.RowState == UFDataRowState.Added || r.Row.RowState == UFDataRowState.Modified)
                    {

                        // A changed row must have an inventory code or an inventory class code.
                        // The error is attached to the ccusname column.
                        if (IsNull(r, "cinvcode") && IsNull(r, "cinvccode"))
                        {
                            ufe.AddException("", "SelsaRo.U8.EX.PriceArchive.InvAndInvClassNull", "PriceArchiveDetail", "ccusname", row);
                        }
                        // When an inventory code is given, cpricecomunitname is also required.
                        if (!IsNull(r, "cinvcode") && IsNull(r, "cpricecomunitname"))
                        {
                            ufe.AddException("", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail", "PriceArchiveDetail", "cpricecomunitname", row);

                        } 
                    }
                    row++;
                }
            }
            catch (UFBizException einner)
            {
                ufe.AddInnerUFBizException(einner);
            }

            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }

        private bool IsNull(UFDataRowView r, string colName)
        {
            // A value counts as empty if it is DBNull or its text is empty. A string of spaces
            // counts as filled.
            return DBNull.Value == r[colName] || r[colName].ToString() == string.Empty;
        }
         
        #region rule of   PriceArchive
        protected void Validate()
        {
            UFBizException ufe = new UFBizException();
            // Inventory errors go into the same ufe. The overlap check below runs over every
            // detail row, not only changed ones.
            InventoryValidCheck(ufe);
            for (int i = 0; i < _data.priceArchiveDetail.Count; i++)
            {
                PriceArchiveDetailItem item = _data.priceArchiveDetail[i];
                PriceValidateResult result = new PriceValidateResult();
                if (IsPriceDefineAcrossed(item, result))
                {
                    // The message gets "n1" and the 1-based row number. For example, i = 2 reports
                    // row "3".
                    ufe.AddInnerUFBizException(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes",
                        "", "SelsaRo.U8.EX.PriceArchive.PriceDefineCrossed", new string[] { "n1", (i + 1).ToString() }, "", ""));
                }

            }

            if (ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// 指定明细行存货价格区间是否与已有的价格区间相交。
        /// </summary>
        /// <param name="current">明细行</param>
        /// <param name="result">相交的明细行集合</param>
        /// <returns></returns>
        protected virtual bool IsPriceDefineAcrossed(PriceArchiveDetailItem current,
            PriceValidateResult result)
        {
            // Loads the stored price definitions that the persister matches to this row, under the
            // header currency, and wraps their table as a detail collection.
            PriceArchiveDetail allDetailItems =
            new PriceArchiveDetail(Persist.GetPriceDefineByInventoryAndComunit(current, _data.priceArchiveHeader.cexch_name).InnerTable);
            if (allDetailItems.Count == 0) return false;

            string ccode = _data.priceArchiveHeader.cincotermcode;

            foreach (PriceArchiveDetailItem item in allDetailItems)
            {
                // Only stored definitions with the header's incoterm code are compared. The column
                // is read straight from the underlying DataRow.
                if ((item.Row.InnerRow as DataRow)["cincotermcode"].ToString() != ccode)
                {
                    continue;
                }

                // PriceArchiveValidator decides whether the two price ranges overlap. Every
                // overlapping definition is collected into result.
                if (PriceArchiveValidator.IsPriceDefineAcrossed(current, item))
                {
                    result.Add(item);
                }
            }

            if (result.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        protected void HandleFatalExceptions(Exception e)
        {
        }

        /// <summary>
        /// 检查存货的合法性
        /// 检查存货是否在有效期内；
        /// 检查存货是否满足单据的属性需求。
        /// </summary>
        private void InventoryValidCheck(UFBizException ufe)
        {
            //取出存货档案；
            ArchiveItemCollection arcitems = GetInventoryItemsCollection();

            // One InventoryBO instance serves both the period check and the attribute check.
            InventoryBO inventoryValidate = new InventoryBO(login);

            //检查存货是否在有效期内；
            InventoryPeriodValidCheck(ufe, arcitems, inventoryValidate);

            //检查存货是否满足单据的属性需求。
            InventoryAttributesValidCheck(ufe, arcitems, inventoryValidate);
        }

        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection arcitems = new ArchiveItemCollection();
            // Here the numbering starts at 1 and counts all rows. Only Added or Modified rows with
            // a non-empty cinvcode become items.
            int row = 1;

            foreach (PriceArchiveDetailItem poi in PriceArchive.priceArchiveDetail)
            {
                if (poi.Row.RowState == UFDataRowState.Modified || poi.Row.RowState == UFDataRowState.Added)
                {
                    if (poi.cinvcode != string.Empty)
                    {
                        // Each item carries the detail row, the parsed operator date and its
                        // 1-based row number.
                        InventoryItem item = new InventoryItem(poi, DateTime.Parse(login.UserInfo.operDate), row);
                        arcitems.Add(item);
                    }

                }
                row++;
            }

            return arcitems;
        }


        private void InventoryPeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            // InPeriodValidity sets CheckResult on each item. The error index below counts
            // collection items from 0, not detail rows; for example, if only detail rows 2 and 5
            // have inventory, the errors use indexes 0 and 1.
            inventoryValidate.InPeriodValidity(arcitems);
            int row = 0;
            foreach (ArchivePeriodCheckItem arc in arcitems)
            {
                if (arc.CheckResult == ArciveCheckResult.UnExist)
                {

                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist.Detail", "PriceArchiveDetail", "cinvcode", row));
                }
                else if (arc.CheckResult == ArciveCheckResult.InvalidDate)
                {

                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid.Detail", "PriceArchiveDetail", "cinvcode", row));
                }
                row++;
            }
        }

        private void InventoryAttributesValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            try
            {
                // A failure is tagged with Section "PriceArchiveDetail" and added to ufe rather
                // than rethrown, so Validate goes on to the overlap check.
                inventoryValidate.CheckAttributes("EX20", arcitems);
            }
            catch (UFBizException checkEx)
            {
                checkEx.Section = "PriceArchiveDetail";
                ufe.AddInnerUFBizException(checkEx);
            }
        }

        #endregion
    }
}
