/*
 * Implements the server-side operations on an order voucher held as a typed Order DataSet with one
 * OrderHeader row and many OrderDetails rows. It covers creation with defaults, validation and
 * saving, deletion, audit, close and open, lock, copy, workflow submit, record navigation,
 * reference lookups, and batch forms of audit, lock, close and open. Audit, unaudit, open, close,
 * lock, unlock, change, copy and delete first apply data authorization through IMDataAuthManager.
 * They then stamp header or line fields from the login and the current user and hand the DataSet
 * to a DAC that DACFactory creates for the "IM23" key. Many single-voucher methods also store the
 * DataSet they work on in the order property, and Save relies on that being set before its checks
 * run. Batch methods group arguments by voucher ID, mark each argument's bSuccessed, and collect
 * failures into UFBizException objects that are either thrown or added to the caller's exception.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;

using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;

using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;

using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Framework.VoucherCode;

using SelsaRo.U8.IM.Framework.LoginService;
using LoginService = SelsaRo.U8.IM.Framework.LoginService.LoginService;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// Implements fourteen interfaces in one class. The single-voucher methods all treat
    /// OrderHeader[0] as the voucher's only header row, so a DataSet passed in must already hold
    /// that row; Create and Copy are the only places that add one.
    /// </summary>
    public class OrderBO : IEditBO, IAuditBO, ICloseBO, IChangeBO, IQueryBO,
        IReferBO, IOrderBatchCloseBO, IBatchCloseBO, ILockBO, ICopyBO, IVendorInventoryPriceBO, ISubmitBO, IBatchAuditBO, IBatchLockBO
    {

        /// <summary>
        /// Login context used for user lookups, for the operating date stamped on the voucher, for
        /// the account ID passed to ID allocation, and for every authorization check; set once in
        /// the constructor.
        /// </summary>
        private LoginService login;
        /// <summary>
        /// Backing field of the order property: the Order most recently passed to or created by one
        /// of this instance's methods, so two vouchers handled through one instance overwrite each
        /// other's reference here.
        /// </summary>
        private Order _order;

        #region ctor
        public OrderBO(LoginService login)
        {
            this.login = login;
            // A type-level assignment shared by every OrderBO, so the most recent constructor call
            // decides which login DACFactory holds for all later DAC creation.
            DACFactory.login = login;
        }
        #endregion

        #region private properites
        /// <summary>
        /// Save must assign this property before SaveCheck, because ZeroCheck builds its inventory
        /// data from this property rather than from its ds argument, and PersistDetail tests this
        /// property for MRP or MPS sources.
        /// </summary>
        public Order order
        {
            get { return _order; }
            set { _order = value; }
        }
        #endregion

        #region IQueryBO
        /// <summary>
        /// Loads one stored order by its ID through the query DAC for the "IM23" key.
        /// </summary>
        public DataSet GetData(int ID)
        {
            IQueryDAC qdac = DACFactory.CreateQueryDAC("IM23");
            return qdac.GetData(ID);
        }
        #endregion

        #region IEditBO
        /// <summary>
        /// Builds a new, unsaved Order with one default header, no detail rows and a voucher code,
        /// and makes it the instance's current order. SetDefaultOrder runs first, so the header
        /// table already holds its row when BOService.SetVoucherCode is given OrderHeader and the
        /// "ccode" column.
        /// </summary>
        public DataSet Create()
        {
            order = new Order();
            try
            {
                SetDefaultOrder(order);
                SetVoucherCode(order);
            }
            catch (Exception e)
            {
                throw e;
            }
            return order;
        }

        /// <summary>
        /// Asks BOService to fill the "ccode" column of the header table for the "IM23" key; Create
        /// uses it for new orders and Copy for copies.
        /// </summary>
        private void SetVoucherCode(Order order)
        {
            BOService.SetVoucherCode(login, order.OrderHeader, "ccode", "IM23");
        }

        /// <summary>
        /// Counterpart run during Save, which hands the same header table and column to
        /// BOService.CheckVoucherCode before anything is persisted.
        /// </summary>
        private void CheckVoucherCode(Order order)
        {
            BOService.CheckVoucherCode(login, order.OrderHeader, "ccode", "IM23");
        }

        /// <summary>
        /// Compares the Current and Original versions of the header's ccode. A row that has only
        /// been added has no Original version, and ADO.NET throws VersionNotFoundException when one
        /// is requested, so this only applies to rows that were loaded or accepted earlier.
        /// </summary>
        private bool IsCCodeChanged(Order order)
        {
            return order.OrderHeader[0]["ccode", DataRowVersion.Current] != order.OrderHeader[0]["ccode", DataRowVersion.Original];
        }

        /// <summary>
        /// Adds the one header row and fills its defaults. These are id -1 (the value Copy also
        /// gives an unsaved header), the business type from IMBustypeRule in the user's language,
        /// and cmaker from the current IMUser. It also sets a fresh guid, the document date from
        /// the login's operating date and exchange rate 1, and resets the workflow fields. ds must
        /// be an Order; otherwise the cast yields null and the next line throws
        /// NullReferenceException.
        /// </summary>
        private void SetDefaultOrder(DataSet ds)
        {
            Order order = ds as Order;
            order.OrderHeader.AddOrderHeaderRow(order.OrderHeader.NewOrderHeaderRow());
            order.OrderHeader[0].id = -1;
            IGetDefault iimbustypedefault = new IMBustypeRule(login.UserInfo.LanguageID.ToString());
            IMBusType imbustype = iimbustypedefault.GetDefault() as IMBusType;
            order.OrderHeader[0].iimbustype = imbustype.iimbustype;
            order.OrderHeader[0].cimbustypename = imbustype.cimbustype;
            order.OrderHeader[0].fgeneraloverflowrange = 0;
            IMUser user = GetUser();
            order.OrderHeader[0].cmaker = user.name;
            order.OrderHeader[0].guid = Guid.NewGuid().ToString();
            order.OrderHeader[0].ddate = Convert.ToDateTime(login.UserInfo.operDate);
            order.OrderHeader[0].fexchrate = 1;
            order.OrderHeader[0].iswfcontrolled = false;
            // iflowstate 0 meets the first of the two conditions Save checks before calling
            // BOService.SetFlowControlledInfo; the second is that calter is null or empty.
            order.OrderHeader[0].iflowstate = 0;
            order.OrderHeader[0].ireturncount = 0;

            //计费设置、科目设置初始化
            order.OrderHeader[0].idec = 0;
        }

        /// <summary>
        /// Looks up the logged-in user's IMUser archive by user ID. Its name is what this class
        /// writes into cmaker, cverifier and calter, while Save writes login.UserInfo.UserName into
        /// cmodifier.
        /// </summary>
        private IMUser GetUser()
        {
            IMUserRule imuserRule = new IMUserRule(login);
            return imuserRule.GetArchive(login.UserInfo.UserId) as IMUser;
        }

        /// <summary>
        /// Validates and stores an Order in a fixed sequence: content checks, voucher code check,
        /// workflow defaults, modifier stamps, ID allocation, header persist, detail preparation
        /// and persist, and finally a document lock when any line has an MRP or MPS source. Any
        /// exception from these steps propagates to the caller.
        /// </summary>
        public virtual void Save(DataSet ds)
        {
            try
            {
                // Set before SaveCheck, because ZeroCheck and PersistDetail read the order
                // property rather than ds.
                order = ds as Order;

                // Throws one UFBizException that carries every null, zero and archive error found.
                // When the order has no visible detail rows it throws at once with a single
                // message. Nothing below runs if it throws.
                SaveCheck(ds);
                //单据校验
                CheckVoucherCode(order);

                //设置流程信息
                if (order.OrderHeader[0].IsiflowstateNull() || order.OrderHeader[0].iflowstate == 0)
                {
                    // Flow information is set only while the voucher is unsubmitted (iflowstate
                    // null or 0) and calter is empty. CanChange fills calter, so saving a changed
                    // order keeps its existing flow settings.
                    if (order.OrderHeader[0].IscalterNull() || order.OrderHeader[0].calter.ToString() == string.Empty)
                    {
                        BOService.SetFlowControlledInfo("IM23", order.OrderHeader, login);
                    }
                }

                // RowState Added means the header has never been stored; this flag decides both
                // the modifier stamps and what SetDataIDAndAutoID is told.
                bool IsNew = (order.OrderHeader[0].RowState == DataRowState.Added);
                // Existing orders with a null calter get cmodifier and dmodifydate from the login;
                // when calter is set, these two fields are left as they were.
                if (!IsNew && order.OrderHeader[0].IscalterNull())
                {
                    order.OrderHeader[0].cmodifier = login.UserInfo.UserName;
                    order.OrderHeader[0].dmodifydate = DateTime.Parse(login.UserInfo.operDate);
                }
                // Hands both tables, the account ID and IsNew to BOService.SetDataIDAndAutoID
                // before anything is persisted. SetUftsSource later copies OrderHeader[0].id into
                // every added detail row, so whatever id this call leaves on the header is what
                // the new lines receive.
                BOService.SetDataIDAndAutoID(order.OrderHeader, order.OrderDetails, login.UserInfo.AccID, "IM23", IsNew);
                IPersistDAC pdac = DACFactory.CreatePersistDAC("IM23");

                // The header goes through the persist DAC first, and the details follow through
                // the same DAC instance.
                pdac.Persist(order.OrderHeader);

                // Runs between the header and detail persists: it sets id on added lines and
                // clears repeated ufts_source values, so each source value is carried by one new
                // line only.
                SetUftsSource(order);//设置明细源UFTS,供上下游使用
                this.PersistDetail(order, pdac);

                // Checked only after the details were persisted without an exception. Lock applies
                // the Lock data authorization and writes clocker, so a user without that right
                // sees the exception come out of Save.
                if (IsGenerateFromMrp(order))
                {
                    this.Lock(ds);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true as soon as one visible detail row has objectid_source equal to "mrp" or
        /// "mps", ignoring case. Rows with a null source are skipped, and an empty detail view
        /// returns false. Save and PersistDetail both use it.
        /// </summary>
        private bool IsGenerateFromMrp(Order order)
        {
            foreach (DataRowView rowView in order.OrderDetails.DefaultView)
            {
                Order.OrderDetailsRow odr = rowView.Row as Order.OrderDetailsRow;
                if (!odr.Isobjectid_sourceNull())
                {
                    if (odr.objectid_source.ToLower() == "mrp" || odr.objectid_source.ToLower() == "mps")
                        //如果有一行是从Mrp产生，则该单据加单据锁
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Persists the detail table and, for orders with an MRP or MPS line, inspects each visible
        /// row's iflag afterwards. The first row whose iflag differs from WriteFlag.WriteSuccessful
        /// stops the save with a message key chosen by the flag: material control, ATP check, or a
        /// generic failure. The error carries irowno and the view index i. A DACException wrapping
        /// a SqlException becomes DESCFROMOTHER with the SQL text; other DACExceptions are rethrown
        /// unchanged.
        /// </summary>
        private void PersistDetail(Order order, IPersistDAC qdac)
        {
            int i = 0;
            try
            {
                qdac.Persist(order.OrderDetails);
                // Tests the order property, not the parameter; in Save both refer to the same
                // object.
                if (IsGenerateFromMrp(this.order))
                {
                    for (i = 0; i < order.OrderDetails.DefaultView.Count; i++)
                    {
                        Order.OrderDetailsRow odr = order.OrderDetails.DefaultView[i].Row as Order.OrderDetailsRow;
                        // A null iflag counts as success, so only rows with a recorded non-success
                        // flag are reported.
                        if (!odr.IsiflagNull() && odr.iflag != (int)WriteFlag.WriteSuccessful)
                        {
                            if (odr.iflag == (int)WriteFlag.WriteFailAsMaterialControl)
                                throw new UFBizException("", "", "SELSARO.U8.IM.U8MINTERFACE.90001",
                                    new string[] { "n1", Convert.ToString(odr.irowno) }, "OrderDetails", "irowno", i);
                            else if (odr.iflag == (int)WriteFlag.WriteFailAsATPCheck)
                                throw new UFBizException("", "", "SELSARO.U8.IM.U8MINTERFACE.90019",
                                    new string[] { "n1", Convert.ToString(odr.irowno) }, "OrderDetails", "irowno", i);
                            else
                                throw new UFBizException("", "", "SELSARO.U8.IM.U8MINTERFACE.90002", new string[] { "n1", odr.irowno.ToString() }, "OrderDetails", "irowno", i);
                        }
                    }
                }
            }
            catch (SelsaRo.U8.Framework.DAC.Exceptions.DACException Dae)
            {
                if (Dae.InnerException is System.Data.SqlClient.SqlException)
                {
                    System.Data.SqlClient.SqlException sqlExc = (System.Data.SqlClient.SqlException)Dae.InnerException;
                    throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new string[] { "n1", sqlExc.Message }, "OrderDetails", "");
                }
                else
                    throw Dae;
            }
        }

        /// <summary>
        /// 设置源UFTS
        /// </summary>
        /// <param name="order"></param>
        private void SetUftsSource(Order order)
        {
            // Prepares new detail rows for storage, and only rows in the Added state are touched;
            // each gets the header id. Among added rows whose objectid_source is "ex23" (any case)
            // or "17", only the first row with a given ufts_source keeps it, and later rows with
            // the same value get it set to null. Example: three added "ex23" lines with
            // ufts_source A, A, B end as A, null, B. The list of seen values starts empty on every
            // call.
            StringCollection useList = new StringCollection();
            foreach (Order.OrderDetailsRow odr in order.OrderDetails)
            {
                if (odr.RowState == DataRowState.Added)
                {
                    odr.id = order.OrderHeader[0].id;
                    if (!odr.Isobjectid_sourceNull())
                    {
                        if (odr.objectid_source.ToLower() == "ex23" || odr.objectid_source == "17")
                        {
                            if (!odr.Isufts_sourceNull())
                            {
                                if (!useList.Contains(odr.ufts_source))
                                {
                                    if (!odr.Isufts_sourceNull())
                                        useList.Add(odr.ufts_source);
                                }
                                else
                                {
                                    //列表存在
                                    odr.Setufts_sourceNull();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 回写来源单据
        /// </summary>
        /// <param name="temp"></param>
        private void WriteBackSourceVoucher(DataTable temp)
        {
            //根据变化情况进行处理(修改、删除)
            DataView addView = new DataView(temp, string.Empty, "irowno", DataViewRowState.Added);
            // Splits the detail table by row state into modified, deleted and added views, each
            // sorted by irowno, and processes them in that order. The write-back DAC is called for
            // lines sourced from "ex23", "17" or "mrp", and other sources are ignored. For "ex23"
            // and "17" a SqlException becomes a DESCFROMOTHER UFBizException. For "mrp" the DAC's
            // integer result must equal WriteFlag.WriteSuccessful, and any other value is thrown
            // with that number as the message key.
            DataView updView = new DataView(temp, string.Empty, "irowno", DataViewRowState.ModifiedCurrent);
            DataView delView = new DataView(temp, string.Empty, "irowno", DataViewRowState.Deleted);

            IOrderWriteBackDAC wbdac = DACFactory.CreateOrderWriteBackDAC();
            //修改
            foreach (DataRowView rowView in updView)
            {
                Order.OrderDetailsRow odr = rowView.Row as Order.OrderDetailsRow;
                if (!odr.Isobjectid_sourceNull())
                {
                    int iflag = 0;
                    if (odr.objectid_source.ToLower() == "ex23" || odr.objectid_source == "17")
                    {
                        try
                        {
                            wbdac.WriteBackWhenUpdate(odr);
                        }
                        catch (System.Data.SqlClient.SqlException sqlExc)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new string[] { "n1", sqlExc.Message }, "OrderDetails", "");
                        }
                    }
                    else if (odr.objectid_source.ToLower() == "mrp")
                    {
                        iflag = wbdac.WriteBackWhenUpdate(odr);
                        if (iflag != (int)WriteFlag.WriteSuccessful)
                        {
                            throw new UFBizException("", "", iflag.ToString(), "OrderDetails", "");
                        }
                    }
                }
            }
            //删除
            foreach (DataRowView rowView in delView)
            {
                // Deleted rows are read through the DataRowView of a Deleted-state view, which
                // exposes the row's Original values; reading a deleted DataRow's current values
                // directly would throw DeletedRowInaccessibleException.
                if (rowView["objectid_source"] != DBNull.Value)
                {
                    string objectidSource = rowView["objectid_source"].ToString().ToLower();
                    int iflag = 0;
                    if (objectidSource == "ex23" || objectidSource == "17")
                    {
                        try
                        {
                            wbdac.WriteBackWhenDelete(rowView);
                        }
                        catch (System.Data.SqlClient.SqlException sqlExc)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new string[] { "n1", sqlExc.Message }, "OrderDetails", "");
                        }
                    }
                    else if (objectidSource == "mrp")
                    {
                        iflag = wbdac.WriteBackWhenDelete(rowView);
                        if (iflag != (int)WriteFlag.WriteSuccessful)
                        {
                            throw new UFBizException("", "", iflag.ToString(), "OrderDetails", "");
                        }
                    }
                }
            }
            //新增
            foreach (DataRowView rowView in addView)
            {
                Order.OrderDetailsRow odr = rowView.Row as Order.OrderDetailsRow;
                if (!odr.Isobjectid_sourceNull())
                {
                    int iflag = 0;
                    if (odr.objectid_source.ToLower() == "ex23" || odr.objectid_source == "17")
                    {
                        try
                        {
                            if (odr.RowState == DataRowState.Added)
                                wbdac.WriteBackWhenAdd(odr);
                        }
                        catch (System.Data.SqlClient.SqlException sqlExc)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new string[] { "n1", sqlExc.Message }, "OrderDetails", "");
                        }
                    }
                    else if (odr.objectid_source.ToLower() == "mrp")
                    {
                        iflag = wbdac.WriteBackWhenAdd(odr);
                        if (iflag != (int)WriteFlag.WriteSuccessful)
                        {
                            throw new UFBizException("", "", iflag.ToString(), "OrderDetails", "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a stored order after the Edit data authorization that CanModify applies. First,
        /// every visible line sourced from "ex23", "17", "mrp" or "mps" gets a write-back delete
        /// call, and the first failure stops the loop before the order delete. For "ex23" or "17",
        /// a DACException wrapping a SqlException becomes DESCFROMOTHER with the DACException's own
        /// message, and other DACExceptions are rethrown. For "mrp" or "mps", any DACException
        /// becomes ORDER.MRPFAIL with the row index.
        /// </summary>
        public virtual void Delete(DataSet ds)
        {
            CanModify(ds);
            IOrderWriteBackDAC wbdac = DACFactory.CreateOrderWriteBackDAC();
            order = ds as Order;

            for (int i = 0; i < order.OrderDetails.DefaultView.Count; i++)
            {
                DataRowView rowView = order.OrderDetails.DefaultView[i];
                if (rowView["objectid_source"] != DBNull.Value)
                {
                    string objectidSource = rowView["objectid_source"].ToString().ToLower();
                    if (objectidSource == "ex23" || objectidSource == "17")
                    {
                        //销售回填必须是保存
                        try
                        {
                            wbdac.WriteBackWhenDelete(rowView);
                        }
                        catch (SelsaRo.U8.Framework.DAC.Exceptions.DACException Dae)
                        {
                            if (Dae.InnerException is System.Data.SqlClient.SqlException)
                            {
                                System.Data.SqlClient.SqlException sqlExc = (System.Data.SqlClient.SqlException)Dae.InnerException;
                                throw new UFBizException("", "", "SELSARO.U8.EX.COMMON.DESCFROMOTHER", new string[] { "n1", Dae.Message }, "OrderDetails", "");
                            }
                            else
                                throw Dae;
                        }
                    }
                    else if (objectidSource.ToLower() == "mrp" || objectidSource.ToLower() == "mps")
                    {
                        try
                        {
                            wbdac.WriteBackWhenDelete(rowView);
                        }
                        catch (SelsaRo.U8.Framework.DAC.Exceptions.DACException)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.MRPFAIL", "OrderDetails", "", i);
                        }
                    }
                }
            }
            IPersistDAC pdac = DACFactory.CreatePersistDAC("IM23");
            // A result of 0 from the persist DAC's Delete is reported as ORDER.INTERCURRENTFAIL;
            // by this point the write-back calls above have already been made.
            if (pdac.Delete(ds) == 0)
            {
                throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.INTERCURRENTFAIL");
            }
        }

        /// <summary>
        /// Passes a navigation request to the query DAC for the "IM23" key. The IQueryBO navigation
        /// methods call it with "ToNext", "ToPrevious", "ToFirst" or "ToLast" and a filter already
        /// joined with the user's authorization condition.
        /// </summary>
        public int GetSequenceID(int id, string sequencetype, string FilterString)
        {
            IQueryDAC qdac = DACFactory.CreateQueryDAC("IM23");
            return qdac.GetSequenceID("IM23", id, sequencetype, FilterString);
        }

        #endregion

        #region 审核BO
        /// <summary>
        /// Marks the order audited: sets the verifier name, iverifystate 2 and dverifydate from the
        /// operating date, then lets the audit DAC store it. For a workflow-controlled order the
        /// verifier is the workflow auditor found through the login token when there is one,
        /// otherwise the current user. For other orders it is always the current user.
        /// </summary>
        public virtual void Audit(DataSet ds)
        {
            IMDataAuthManager.ApplyDataAuth(login, ds, "IM23", new OperationType.Audit());
            order = ds as Order;

            IMUserRule userrule = new IMUserRule(login);
            if (order.OrderHeader[0].iswfcontrolled)
            {
                SelsaRo.U8.Framework.LoginContext._AuditorContext auditor = BOService.GetWorkFlowAuditor(login.Context.token);
                if (auditor == null)
                {
                    order.OrderHeader[0].cverifier = GetUser().name;
                }
                else
                {
                    order.OrderHeader[0].cverifier = auditor.AuditorName;
                }
            }
            else
            {
                order.OrderHeader[0].cverifier = GetUser().name;
            }
            order.OrderHeader[0].iverifystate = 2;
            order.OrderHeader[0].dverifydate = Convert.ToDateTime(login.UserInfo.operDate);

            IAuditDAC adac = DACFactory.CreateAuditDAC("IM23");
            adac.Audit(ds);
        }

        /// <summary>
        /// Applies the UnAudit authorization and CanUnAudit before clearing anything, so a refused
        /// unaudit leaves the DataSet unchanged. It then clears the verification fields plus
        /// calter, dalterdate and dverifysystime. Clearing calter means the next Save treats the
        /// order as not under change again.
        /// </summary>
        public virtual void UnAudit(DataSet ds)
        {
            IMDataAuthManager.ApplyDataAuth(login, ds, "IM23", new OperationType.UnAudit());
            CanUnAudit(ds);
            order = ds as Order;
            order.OrderHeader[0].SetcverifierNull();
            order.OrderHeader[0].SetiverifystateNull();
            order.OrderHeader[0].SetdverifydateNull();
            order.OrderHeader[0].SetcalterNull();
            order.OrderHeader[0].SetdalterdateNull();
            order.OrderHeader[0].SetdverifysystimeNull();
            IAuditDAC adac = DACFactory.CreateAuditDAC("IM23");
            adac.UnAudit(ds);
        }

        /// <summary>
        /// Refuses unaudit when any visible line has a non-null, non-zero value in fcreditmoney,
        /// finvoiceqty, funinvoiceqty, fpaymoney, frefundmoney, finqty, funinqty or farrqty, tested
        /// in that order. The first hit throws its own message key, and null counts as zero. Once
        /// every line passes, the order audit DAC's CanUnAudit decides. When data is not an Order,
        /// nothing is checked and nothing is thrown.
        /// </summary>
        private void CanUnAudit(DataSet data)
        {
            Order order = data as Order;
            if (order != null)
            {
                foreach (DataRowView rowView in order.OrderDetails.DefaultView)
                {
                    Order.OrderDetailsRow orderDetailsRow = rowView.Row as Order.OrderDetailsRow;
                    if (orderDetailsRow != null)
                    {
                        if (!orderDetailsRow.IsfcreditmoneyNull()
                            && orderDetailsRow.fcreditmoney != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORCREDIT");
                        }
                        if (!orderDetailsRow.IsfinvoiceqtyNull()
                            && orderDetailsRow.finvoiceqty != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORINVOICE");
                        }
                        if (!orderDetailsRow.IsfuninvoiceqtyNull()
                            && orderDetailsRow.funinvoiceqty != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORUNINVOICE");
                        }
                        if (!orderDetailsRow.IsfpaymoneyNull()
                            && orderDetailsRow.fpaymoney != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORAR");
                        }
                        if (!orderDetailsRow.IsfrefundmoneyNull()
                            && orderDetailsRow.frefundmoney != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORAP");
                        }
                        if (!orderDetailsRow.IsfinqtyNull()
                            && orderDetailsRow.finqty != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORRDRECORD");
                        }
                        if (!orderDetailsRow.IsfuninqtyNull()
                            && orderDetailsRow.funinqty != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORUNRDRECORD");
                        }
                        if (!orderDetailsRow.IsfarrqtyNull()
                            && orderDetailsRow.farrqty != 0)
                        {
                            throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDITFORARR");
                        }
                    }
                }
                IOrderAuditDAC iOrderAuditDAC = DACFactory.CreateOrderAuditDAC("IM23");
                if (!iOrderAuditDAC.CanUnAudit(data))
                    throw new UFBizException("", "", "SELSARO.U8.IM.ORDER.CANNOTUNAUDIT");
            }
        }
        #endregion

        #region 变更BO
        /// <summary>
        /// Reopens a closed order. It clears the header's ccloser and dclosedate and the
        /// clinecloser and dlineclosedate of every line visible in DefaultView, then the open DAC
        /// stores it. These are exactly the four fields Close sets.
        /// </summary>
        public virtual void Open(DataSet ds)
        {
            IMDataAuthManager.ApplyDataAuth(login, ds, "IM23", new OperationType.Open());
            order = ds as Order;
            order.OrderHeader[0].SetccloserNull();
            order.OrderHeader[0].SetdclosedateNull();

            foreach (DataRowView rowView in order.OrderDetails.DefaultView)
            {
                Order.OrderDetailsRow odr = rowView.Row as Order.OrderDetailsRow;
                odr.SetclinecloserNull();
                odr.SetdlineclosedateNull();
            }

            IOpenDAC odac = DACFactory.CreateOpenDAC("IM23");
            odac.Open(ds);
        }
        #endregion

        #region 关闭BO
        /// <summary>
        /// Closes the whole order. The current user's name and the operating date go into the
        /// header's ccloser and dclosedate and into clinecloser and dlineclosedate of every line
        /// visible in DefaultView. The open DAC's Close then stores it.
        /// </summary>
        public virtual void Close(DataSet ds)
        {
            IMDataAuthManager.ApplyDataAuth(login, ds, "IM23", new OperationType.Close());
            order = ds as Order;
            IMUserRule imuserRule = new IMUserRule(login);
            IMUser user = imuserRule.GetArchive(login.UserInfo.UserId) as IMUser;
            order.OrderHeader[0].ccloser = user.name;
            order.OrderHeader[0].dclosedate = Convert.ToDateTime(login.UserInfo.operDate);
            foreach (DataRowView rowView in order.OrderDetails.DefaultView)
            {
                Order.OrderDetailsRow odr = rowView.Row as Order.OrderDetailsRow;
                odr.clinecloser = user.name;
                odr.dlineclosedate = Convert.ToDateTime(login.UserInfo.operDate);
            }

            IOpenDAC odac = DACFactory.CreateOpenDAC("IM23");
            odac.Close(ds);
        }

        /// <summary>
        /// Builds a parenthesised, comma-separated autoid list from the visible detail lines and
        /// passes it to the private CloseCheck. Example: autoids 11, 12 and 15 give "(11,12,15)".
        /// An empty view gives "()", because TrimEnd finds no comma after the opening parenthesis.
        /// </summary>
        public void CloseCheck(DataSet ds)
        {
            Order order = ds as Order;
            string autoids = "(";
            foreach (DataRowView drv in order.OrderDetails.DefaultView)
            {
                Order.OrderDetailsRow odr = drv.Row as Order.OrderDetailsRow;
                autoids += odr.autoid + ",";
            }
            autoids = autoids.TrimEnd(',') + ")";
            CloseCheck(autoids);
        }
        #endregion

        #region 明细增删改
        /// <summary>
        /// Appends one detail row and fills its link fields: a fresh guids value, the header id,
        /// autoid -1 and the next irowno. When the header has fgeneraloverflowrange or
        /// dplanarrivaldate set, they become the line's foverflowrange and darrivedate, so lines of
        /// an order from Create start with overflow range 0.
        /// </summary>
        public virtual void AddDetail(DataSet ds)
        {
            order = ds as Order;
            Order.OrderDetailsRow newRow = order.OrderDetails.NewOrderDetailsRow();
            order.OrderDetails.AddOrderDetailsRow(newRow);
            newRow.guids = Guid.NewGuid().ToString();
            newRow.id = order.OrderHeader[0].id;
            newRow.autoid = -1;
            newRow.irowno = this.GetNewIrowNo(this.order);
            if (!order.OrderHeader[0].IsfgeneraloverflowrangeNull())
            {
                newRow.foverflowrange = order.OrderHeader[0].fgeneraloverflowrange;
            }
            if (!order.OrderHeader[0].IsdplanarrivaldateNull())
            {
                newRow.darrivedate = order.OrderHeader[0].dplanarrivaldate;
            }
        }

        /// <summary>
        /// Returns one more than the irowno of the last current row in ascending irowno order.
        /// Example: rows numbered 1, 2 and 5 give 6, even though 3 and 4 are free. No current rows,
        /// or a last row with a null irowno, give 1. The "1=1" filter matches every row, and
        /// DataViewRowState.CurrentRows leaves out deleted ones.
        /// </summary>
        private int GetNewIrowNo(Order order)
        {
            int newIrowno = 1;

            DataRow[] odr = order.OrderDetails.Select("1=1", "irowno", DataViewRowState.CurrentRows);
            if (odr.Length > 0)
            {
                Order.OrderDetailsRow LastRow = odr.GetValue(odr.Length - 1) as Order.OrderDetailsRow;
                if (!LastRow.IsirownoNull())
                {
                    newIrowno = LastRow.irowno + 1;
                }
                else
                {
                    newIrowno = 1;
                }
            }
            return newIrowno;
        }

        /// <summary>
        /// Returns a new guid in the same string form used for the guid and guids columns.
        /// </summary>
        public string GetNewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        #endregion

        #region 校验

        /// <summary>
        /// Runs the null, zero and archive checks against one shared UFBizException, so all
        /// problems are reported together. The exception is thrown only when it collected something
        /// in Errors or InnerUFBizExceptions. NullCheck is the one exception to the gathering: an
        /// order without visible lines throws immediately.
        /// </summary>
        private void SaveCheck(DataSet ds)
        {
            UFBizException ufe = new UFBizException();
            this.NullCheck(ds, ufe);
            this.ZeroCheck(ds, ufe);
            this.ArchiveValidCheck(ds, ufe);

            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                throw (ufe);
        }

        /// <summary>
        /// Checks vendor archives, then inventory archives, and each check adds its problems to
        /// ufe.
        /// </summary>
        private void ArchiveValidCheck(DataSet ds, UFBizException ufe)
        {
            this.VendorValidCheck(ds, ufe);
            this.InventoryValidCheck(ds, ufe);
        }

        /// <summary>
        /// Collects person items from the "cpersoncode" and "cpersonname" columns and runs
        /// PersonRule.ArchiveValidCheck on them. It then adds period problems to ufe through
        /// BOService.
        /// </summary>
        private void PersonValidCheck(DataSet ds, UFBizException ufe)
        {
            // 增加对删除的人员的校验
            ArchiveItemCollection persons = BOService.GetPersonItemsCollection("IM23", ds, "cpersoncode", "cpersonname", true);
            PersonRule personRule = new PersonRule();
            personRule.ArchiveValidCheck(login, persons);

            BOService.PersonArchivePeriodValidCheck(ufe, persons);
        }

        /// <summary>
        /// Same pattern for departments, using the "cdepcode" and "cdepname" columns with
        /// IMDepartmentRule.
        /// </summary>
        private void DepartmentValidCheck(DataSet ds, UFBizException ufe)
        {
            ArchiveItemCollection departmentItems = BOService.GetDepartmentItemsCollection("IM23", ds, "cdepcode", "cdepname", true);
            IMDepartmentRule imdepartmentRule = new IMDepartmentRule();
            imdepartmentRule.ArchiveValidCheck(login, departmentItems);

            BOService.DepartmentArchivePeriodValidCheck(ufe, departmentItems);
        }

        /// <summary>
        /// Same pattern for vendors, using the "cvencode" and "cvenname" columns with VendorRule;
        /// problems go into ufe through BOService.VenderArchivePeriodValidCheck.
        /// </summary>
        private void VendorValidCheck(DataSet ds, UFBizException ufe)
        {
            ArchiveItemCollection Items = BOService.GetVendorItemsCollection("IM23", ds, "cvencode", "cvenname", true);
            VendorRule Rule = new VendorRule();
            Rule.ArchiveValidCheck(login, Items);

            BOService.VenderArchivePeriodValidCheck(ufe, Items);
        }

        /// <summary>
        /// Collects inventory items from the "cinvcode" and "cinvname" columns, passing false as
        /// the final flag where the other archive checks pass true. It validates them through an
        /// InventoryRule built without inventory data.
        /// </summary>
        private void InventoryValidCheck(DataSet ds, UFBizException ufe)
        {
            ArchiveItemCollection Items = BOService.GetInventoryItemsCollection("IM23", ds, "cinvcode", "cinvname", false);
            InventoryRule Rule = new InventoryRule(null);
            Rule.ArchiveValidCheck(login, Items);

            BOService.InventoryArchivePeriodValidCheck(ufe, Items);
        }

        /// <summary>
        /// Required-field check. Header fields come from RuleService as a table mapping field names
        /// to message keys, and a header field is reported only when its column exists and holds
        /// DBNull. Detail fields are reported when they hold DBNull or text that is empty after
        /// trimming, and each error carries the line's view index.
        /// </summary>
        private void NullCheck(DataSet ds, UFBizException ufe)
        {
            Order order = ds as Order;

            // An order without visible lines stops here with its own exception instead of being
            // added to ufe.
            if (order.OrderDetails.DefaultView.Count == 0)
                throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.DETAILCANNOTNULL");

            Hashtable headerNullCheckFiles = new Hashtable();
            RuleService.SetHeaderNullCheckFields("IM23", headerNullCheckFiles);
            foreach (String field in headerNullCheckFiles.Keys)
            {
                if (order.OrderHeader.Columns.Contains(field) && order.OrderHeader[0][field] is DBNull)
                {
                    ufe.AddException("", headerNullCheckFiles[field].ToString(),
                        order.OrderHeader.TableName, field);
                }
            }

            Hashtable detailNullCheckFiles = new Hashtable();
            RuleService.SetDetailNullCheckFields("IM23", detailNullCheckFiles);
            ISetNullCheckFields inventoryNullCheckSetter = new InventoryRule(this.GetInventoryData(order));

            for (int i = 0; i < order.OrderDetails.DefaultView.Count; i++)
            {
                Order.OrderDetailsRow odr = order.OrderDetails.DefaultView[i].Row as Order.OrderDetailsRow;
                // Each line gets its own clone because InventoryRule.SetNullCheckFields may add
                // fields for that line's cinvcode. Without the clone, fields required for one
                // inventory item would also be demanded of every later line.
                Hashtable detailNullCheckFilesForRow = detailNullCheckFiles.Clone() as Hashtable;
                inventoryNullCheckSetter.SetNullCheckFields(odr.cinvcode, detailNullCheckFilesForRow);
                foreach (string field in detailNullCheckFilesForRow.Keys)
                {
                    if (order.OrderDetails.Columns.Contains(field))
                    {
                        // Whitespace-only text counts as missing here. A numeric 0 has the text
                        // "0", so zeros pass this check and are left to ZeroCheck.
                        if ((odr[field] is DBNull || odr[field].ToString().Trim() == string.Empty))
                        {
                            ufe.AddException("", detailNullCheckFilesForRow[field].ToString(),
                                order.OrderDetails.TableName, field, i);
                        }
                    }
                }
            }
        }

        private void GetRowNullCheckfields(Order order)
        {
            Hashtable detailZeroCheckFields = new Hashtable();

        }

        /// <summary>
        /// Sign and range check driven by ZeroCheckInfo entries from RuleService, first for the
        /// header, then for each visible line with inventory-specific additions from InventoryRule.
        /// A missing column or a null value is skipped. NotZero needs a value above 0, so negatives
        /// fail too. NotNegative needs at least 0, ExistZero exactly 0, NotPositive at most 0,
        /// Negative below 0, and Area a value between Low and High inclusive. Example: Area with
        /// Low 0 and High 100 rejects 120 and puts n1=0, n2=100 in the message.
        /// </summary>
        private void ZeroCheck(DataSet ds, UFBizException ufe)
        {
            Order order = ds as Order;

            //表头非零、非空、非负校验
            Hashtable headerZeroCheckFields = new Hashtable();
            RuleService.SetHeaderZeroCheckFields("IM23", headerZeroCheckFields);
            foreach (string field in headerZeroCheckFields.Keys)
            {
                ZeroCheckInfo zeroCheckInfo = headerZeroCheckFields[field] as ZeroCheckInfo;
                if (order.OrderHeader.Columns.Contains(field) && !(order.OrderHeader[0][field] is DBNull))
                {
                    if ((zeroCheckInfo.CheckAttr == zeroCheckEnum.NotZero
                        && !(Convert.ToDecimal(order.OrderHeader[0][field]) > 0))
                         || (zeroCheckInfo.CheckAttr == zeroCheckEnum.NotNegative
                         && !(Convert.ToDecimal(order.OrderHeader[0][field]) >= 0))
                         || (zeroCheckInfo.CheckAttr == zeroCheckEnum.ExistZero
                         && !(Convert.ToDecimal(order.OrderHeader[0][field]) == 0))
                         || (zeroCheckInfo.CheckAttr == zeroCheckEnum.NotPositive
                         && !(Convert.ToDecimal(order.OrderHeader[0][field]) <= 0))
                         || (zeroCheckInfo.CheckAttr == zeroCheckEnum.Negative
                         && !(Convert.ToDecimal(order.OrderHeader[0][field]) < 0)))
                    {
                        ufe.AddException("", (headerZeroCheckFields[field] as ZeroCheckInfo).ErrString,
                            order.OrderHeader.TableName, field);
                    }
                    else if (zeroCheckInfo.CheckAttr == zeroCheckEnum.Area)
                    {

                        if (Convert.ToDecimal(order.OrderHeader[0][field]) < zeroCheckInfo.Low ||
                            Convert.ToDecimal(order.OrderHeader[0][field]) > zeroCheckInfo.High)
                        {
                            ufe.AddException("", zeroCheckInfo.ErrString,
                                new string[] { "n1", zeroCheckInfo.Low.ToString(), "n2", zeroCheckInfo.High.ToString() }, "OrderHeader", field);

                        }
                    }
                }
            }
            //表体非零、非空、非负校验
            Hashtable detailZeroCheckFields = new Hashtable();
            RuleService.SetDetailZeroCheckFields("IM23", detailZeroCheckFields);
            // Built from the order property, which Save has set to the same object as ds.
            ISetZeroCheckFields inventoryZeroCheckSetter =
                 new InventoryRule(this.GetInventoryData(this.order));

            for (int i = 0; i < order.OrderDetails.DefaultView.Count; i++)
            {
                // Cloned per line for the same reason as in NullCheck: additions for one cinvcode
                // must not reach other lines.
                Hashtable detailZeroCheckFieldsForRow = detailZeroCheckFields.Clone() as Hashtable;
                inventoryZeroCheckSetter.SetZeroCheckFields(order.OrderDetails.DefaultView[i]["cinvcode"].ToString(), detailZeroCheckFieldsForRow);

                foreach (string field in detailZeroCheckFieldsForRow.Keys)
                {
                    ZeroCheckInfo zeroCheckInfo = detailZeroCheckFieldsForRow[field] as ZeroCheckInfo;
                    if (order.OrderDetails.Columns.Contains(field) && !(order.OrderDetails.DefaultView[i][field] is DBNull))
                    {
                        if ((zeroCheckInfo.CheckAttr == zeroCheckEnum.NotZero
                            && !(Convert.ToDecimal(order.OrderDetails.DefaultView[i][field]) > 0))
                            || (zeroCheckInfo.CheckAttr == zeroCheckEnum.NotNegative
                            && !(Convert.ToDecimal(order.OrderDetails.DefaultView[i][field]) >= 0))
                            || (zeroCheckInfo.CheckAttr == zeroCheckEnum.ExistZero
                            && !(Convert.ToDecimal(order.OrderDetails.DefaultView[i][field]) == 0))
                            || (zeroCheckInfo.CheckAttr == zeroCheckEnum.NotPositive
                            && !(Convert.ToDecimal(order.OrderDetails.DefaultView[i][field]) <= 0))
                            || (zeroCheckInfo.CheckAttr == zeroCheckEnum.Negative
                            && !(Convert.ToDecimal(order.OrderDetails.DefaultView[i][field]) < 0)))
                        {
                            ufe.AddException("", zeroCheckInfo.ErrString,
                                order.OrderDetails.TableName, field, i);
                        }
                        else if (zeroCheckInfo.CheckAttr == zeroCheckEnum.Area)
                        {
                            if (Convert.ToDecimal(order.OrderDetails.DefaultView[i][field]) < zeroCheckInfo.Low ||
                                Convert.ToDecimal(order.OrderDetails.DefaultView[i][field]) > zeroCheckInfo.High)
                            {
                                ufe.AddException("", zeroCheckInfo.ErrString,
                                    new string[] { "n1", zeroCheckInfo.Low.ToString(), "n2", zeroCheckInfo.High.ToString() }, "OrderDetails",
                                    field, i);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches inventory archives for the cinvcode of every visible line through the
        /// "inventory" archive DAC; repeated codes are added each time they appear. NullCheck and
        /// ZeroCheck each call it and hand the result to InventoryRule.
        /// </summary>
        private SelsaRo.U8.IM.Framework.DataModle.Inventorys GetInventoryData(Order order)
        {
            StringCollection codes = new StringCollection();
            foreach (DataRowView rowView in order.OrderDetails.DefaultView)
            {
                Order.OrderDetailsRow orderDetailRow = rowView.Row as Order.OrderDetailsRow;
                codes.Add(orderDetailRow.cinvcode);
            }

            IArchiveDAC idac = DACFactory.CreateArchiveDAC("inventory");
            SelsaRo.U8.IM.Framework.DataModle.Inventorys inventorys = null;
            inventorys = idac.GetArchive(codes) as SelsaRo.U8.IM.Framework.DataModle.Inventorys;
            return inventorys;
        }

        #endregion

        #region IChangeBO
        /// <summary>
        /// Applies the Change data authorization, then writes calter (the current user's name) and
        /// dalterdate (the operating date) into the header. With calter set, Save skips the
        /// workflow defaults and the modifier stamps, and UnAudit clears both fields again. Returns
        /// true whenever the authorization call returns.
        /// </summary>
        public virtual bool CanChange(DataSet ds)
        {
            //数据权限 
            IMDataAuthManager.ApplyDataAuth(login, ds, "IM23", new OperationType.Change());

            Order order = ds as Order;
            IMUser user = GetUser();

            order.OrderHeader[0].calter = user.name;
            order.OrderHeader[0].dalterdate = Convert.ToDateTime(login.UserInfo.operDate);
            return true;
        }
        #endregion

        /// <summary>
        /// Applies the Edit data authorization and returns true whenever that call returns; Delete
        /// relies on it as its permission check.
        /// </summary>
        public bool CanModify(DataSet data)
        {
            //数据权限 
            IMDataAuthManager.ApplyDataAuth(login, data, "IM23", new OperationType.Edit());
            return true;
        }

        /// <summary>
        /// index is a position in DefaultView, not in the table. Under ADO.NET rules, deleting a
        /// row that was only added removes it outright. A loaded row is instead marked Deleted, so
        /// it still appears in Deleted-state views such as the one WriteBackSourceVoucher builds.
        /// </summary>
        public void RomoveDetail(DataSet data, int index)
        {
            Order order = data as Order;
            order.OrderDetails.DefaultView[index].Row.Delete();
        }

        /// <summary>
        /// Returns the order list for a filter after MakerFilterString has joined the user's
        /// authorization condition for the given operation.
        /// </summary>
        public DataSet GetListData(string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation);
            IQueryDAC qdac = DACFactory.CreateQueryDAC("IM23");
            return qdac.GetDataList(filter);
        }

        /// <summary>
        /// Moves from curID to the next order within the filtered and authorized set; an
        /// IndexOutOfRangeException from the lookup is reported as CurrentIsLast.
        /// </summary>
        DataSet IQueryBO.GetNext(int curID, string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation);
            int seqID;
            IQueryDAC qdac = DACFactory.CreateQueryDAC("IM23");
            try
            {
                seqID = this.GetSequenceID(curID, "ToNext", filter);
                return qdac.GetData(seqID);
            }
            catch (System.IndexOutOfRangeException)
            {
                throw new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
            }
        }

        /// <summary>
        /// Same as GetNext in the other direction; an IndexOutOfRangeException is reported as
        /// CurrentIsFirst.
        /// </summary>
        DataSet IQueryBO.GetPrevious(int curID, string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation);
            int seqID;
            IQueryDAC qdac = DACFactory.CreateQueryDAC("IM23");
            try
            {
                seqID = this.GetSequenceID(curID, "ToPrevious", filter);

                return qdac.GetData(seqID);
            }
            catch (System.IndexOutOfRangeException)
            {
                throw new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
            }

        }

        /// <summary>
        /// curID -1 is passed because the first and last orders do not depend on a current one; an
        /// IndexOutOfRangeException here is reported as CurrentIsFirst.
        /// </summary>
        DataSet IQueryBO.GetFirst(string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation);
            int seqID;
            IQueryDAC qdac = DACFactory.CreateQueryDAC("IM23");
            try
            {
                seqID = this.GetSequenceID(-1, "ToFirst", filter);

                return qdac.GetData(seqID);
            }
            catch (System.IndexOutOfRangeException)
            {
                throw new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsFirst");
            }
        }

        /// <summary>
        /// Counterpart of GetFirst using "ToLast"; an IndexOutOfRangeException is reported as
        /// CurrentIsLast.
        /// </summary>
        DataSet IQueryBO.GetLast(string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation);
            int seqID;
            IQueryDAC qdac = DACFactory.CreateQueryDAC("IM23");
            try
            {
                seqID = this.GetSequenceID(-1, "ToLast", filter);

                return qdac.GetData(seqID);
            }
            catch (System.IndexOutOfRangeException)
            {
                throw new UFBizException("", "", "SelsaRo.U8.IM.Common.CurrentIsLast");
            }
        }

        #region IReferBO 成员
        public Hashtable GetVoucherAllVtid(string objectId)
        {
            return null;
        }

        /// <summary>
        /// Loads candidate source rows for the reference named by mckey. Unless showAll is set,
        /// three known mckey values add a condition: Funimqty &gt; 0, iunplanqty &gt; 0, or
        /// iquantity minus fimquantity above 0 with nulls counted as 0. The condition is appended
        /// with a leading " and ", so filterString has to be a condition already for the joined
        /// text to parse.
        /// </summary>
        public DataSet GetReferSourceData(string mckey, string filterString, bool showAll)
        {
            IReferDAC rdac = DACFactory.CreateIReferDAC("IM23");
            if (!showAll)
            {
                if (mckey == "im_ckddtojkdd")
                    filterString += " and (Funimqty > 0)";

                if (mckey == "im_mrptojkdd")
                    filterString += " and (iunplanqty > 0)";

                if (mckey == "im_xsddtojkdd")
                    filterString += " and (isnull(iquantity,0) - isnull(fimquantity,0)) > 0";
            }

            // Each known mckey has its own operation type, and MakerFilterString maps that type
            // back to the same mckey string when it fetches the authorization condition. Any other
            // mckey uses Edit with the "IM23" key.
            OperationType operationType = new OperationType.Edit();
            if (mckey == "im_ckddtojkdd")
                operationType = new OperationType.ImOrderReferExOrder();
            else if (mckey == "im_xsddtojkdd")
                operationType = new OperationType.ImOrderReferSaOrder();
            else if (mckey == "im_mrptojkdd")
                operationType = new OperationType.ImOrderReferMRP();
            filterString = this.MakerFilterString(filterString, operationType);

            return rdac.GetSourceData(mckey, filterString);
        }


        #endregion

        #region IBatchAuditBO
        /// <summary>
        /// 按主键归类
        /// </summary>
        protected Hashtable ClassifyImAuditArgs(ImAuditArgs[] args)
        {
            // Groups arguments by ID into ArrayLists, keeping argument order. Example: IDs 5, 5, 7
            // give {5: [first, second], 7: [third]}. BOService.ApplyImAuditDataAuth receives this
            // table.
            Hashtable table = new Hashtable();
            for (int i = 0; i < args.Length; i++)
            {
                if (table.Contains(args[i].ID))
                {
                    ((System.Collections.ArrayList)table[args[i].ID]).Add(args[i]);
                }
                else
                {
                    System.Collections.ArrayList tempList = new System.Collections.ArrayList();
                    tempList.Add(args[i]);
                    table.Add(args[i].ID, tempList);
                }
            }
            return table;
        }

        /// <summary>
        /// Audits many vouchers. Validation clears bSuccessed on rejected arguments, and both
        /// validation and BOService.ApplyImAuditDataAuth report into a local exception. The DAC is
        /// called only for arguments still marked successful, and a UFBizException from one voucher
        /// is collected so the rest still run. With nothing collected the method returns quietly.
        /// With collected errors but at least one audit it adds PARTBATCHSUCCESS and the details to
        /// the caller's ufe and returns. With errors and no audit it adds BATCHAUDITFAIL and throws
        /// ufe.
        /// </summary>
        public void BatchAuditVoucher(ImAuditArgs[] args, UFBizException ufe)
        {
            UFBizException tempUfe = new UFBizException();
            BatchAuditVoucherValidate(args, true, tempUfe);
            Hashtable ht = ClassifyImAuditArgs(args);

            BOService.ApplyImAuditDataAuth(ht, login, "IM23", tempUfe);

            IBatchAuditDAC dac = DACFactory.CreateBatchAuditDAC("IM23");

            bool isSucess = false;
            for (int i = 0; i < args.Length; i++)
            {
                ImAuditArgs imargs = args[i];
                try
                {
                    if (imargs.bSuccessed)
                    {
                        dac.AuditVoucher(imargs);
                        isSucess = true;
                    }
                }
                catch (UFBizException e)
                {
                    tempUfe.AddInnerUFBizException(e);
                }
            }

            if (tempUfe.Errors.Count > 0 || tempUfe.InnerUFBizExceptions.Count > 0)
            {
                if (isSucess)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(tempUfe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHAUDITFAIL");
                    ufe.AddInnerUFBizException(tempUfe);
                    throw ufe;
                }
            }
        }

        public void BatchUnAuditVoucher(ImAuditArgs[] args, UFBizException ufe)
        {
            UFBizException tempUfe = new UFBizException();
            BatchAuditVoucherValidate(args, false, tempUfe);
            Hashtable ht = ClassifyImAuditArgs(args);

            BOService.ApplyImAuditDataAuth(ht, login, "IM23", tempUfe);

            IBatchAuditDAC dac = DACFactory.CreateBatchAuditDAC("IM23");

            bool isSucess = false;
            for (int i = 0; i < args.Length; i++)
            {
                ImAuditArgs imargs = args[i];
                try
                {
                    if (imargs.bSuccessed)
                    {
                        dac.UnAuditVoucher(imargs);
                        isSucess = true;
                    }
                }
                catch (UFBizException e)
                {
                    tempUfe.AddInnerUFBizException(e);
                }
                catch (SelsaRo.U8.Framework.DAC.Exceptions.DACException Dae)
                {
                    // Unlike a UFBizException, a DACException ends the whole batch at once. A
                    // wrapped SqlException becomes DESCFROMOTHER with the SQL text, anything else
                    // is rethrown, and nothing collected so far is added to ufe.
                    if (Dae.InnerException is System.Data.SqlClient.SqlException)
                    {
                        System.Data.SqlClient.SqlException sqlExc = (System.Data.SqlClient.SqlException)Dae.InnerException;
                        throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", sqlExc.Message }, "OrderHeader", "");
                    }
                    else
                        throw Dae;
                }
            }

            if (tempUfe.Errors.Count > 0 || tempUfe.InnerUFBizExceptions.Count > 0)
            {
                if (isSucess)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(tempUfe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHUNAUDITFAIL");
                    ufe.AddInnerUFBizException(tempUfe);
                    throw ufe;
                }
            }
        }

        /// <summary>
        /// Passes the arguments through BOService.TrimAuditArgsLineToVoucher and audits the array
        /// it returns with BatchAuditVoucher.
        /// </summary>
        public void BatchAudit(ImAuditArgs[] args, UFBizException ufe)
        {
            args = BOService.TrimAuditArgsLineToVoucher(args);
            BatchAuditVoucher(args, ufe);
        }

        /// <summary>
        /// Same as BatchAudit, but the returned array goes to BatchUnAuditVoucher.
        /// </summary>
        public void BatchUnAudit(ImAuditArgs[] args, UFBizException ufe)
        {
            args = BOService.TrimAuditArgsLineToVoucher(args);
            BatchUnAuditVoucher(args, ufe);
        }

        /// <summary>
        /// Rejects arguments that cannot be audited or unaudited by setting bSuccessed to false and
        /// adding one message per rejected argument. Audit refuses vouchers that already have a
        /// verifier, are closed, or are workflow-controlled; unaudit refuses vouchers with no
        /// verifier, closed ones, and workflow-controlled ones. The else-if chain reports only the
        /// first matching reason, so a voucher that is both verified and closed gets just the
        /// verifier message. Arguments that pass are not touched, and that includes bSuccessed.
        /// </summary>
        public void BatchAuditVoucherValidate(ImAuditArgs[] args, bool bAudit, UFBizException ufbe)
        {
            if (bAudit)
            {
                foreach (ImAuditArgs each in args)
                {
                    if (each.cverifier != null || each.ccloser != null || each.iswfcontrolled)
                    {
                        each.bSuccessed = false;
                        if (each.cverifier != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.AUDITORDERBATCHAUDITFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        else if (each.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDORDERBATCHAUDITFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        else if (each.iswfcontrolled)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.ORDERBATCHAUDITFAILFORWF",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                    }
                }
            }
            else
            {
                foreach (ImAuditArgs each in args)
                {
                    if (each.cverifier == null || each.ccloser != null || each.iswfcontrolled)
                    {
                        each.bSuccessed = false;
                        if (each.cverifier == null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.UNAUDITORDERBATCHUNAUDITFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        else if (each.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDORDERBATCHUNAUDITFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        else if (each.iswfcontrolled)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.ORDERBATCHUNAUDITFAILFORWF",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                    }
                }
            }

        }

        #endregion

        #region IBatchLockBO
        /// <summary>
        /// 按主键归类
        /// </summary>
        protected Hashtable ClassifyImLockArgs(ImLockArgs[] args)
        {
            // Same grouping as ClassifyImAuditArgs for lock arguments;
            // BOService.ApplyImLockDataAuth receives the result.
            Hashtable table = new Hashtable();
            for (int i = 0; i < args.Length; i++)
            {
                if (table.Contains(args[i].ID))
                {
                    ((System.Collections.ArrayList)table[args[i].ID]).Add(args[i]);
                }
                else
                {
                    System.Collections.ArrayList tempList = new System.Collections.ArrayList();
                    tempList.Add(args[i]);
                    table.Add(args[i].ID, tempList);
                }
            }
            return table;
        }

        /// <summary>
        /// Follows the same pattern as BatchAuditVoucher: validate, group, authorize, lock each
        /// argument still marked successful, and collect per-voucher UFBizExceptions. It then
        /// returns quietly, reports PARTBATCHSUCCESS, or throws BATCHLOCKFAIL when nothing was
        /// locked.
        /// </summary>
        public void BatchLockVoucher(ImLockArgs[] args, UFBizException ufe)
        {
            UFBizException tempUfe = new UFBizException();
            bool isSucess = false;
            BatchLockVoucherValidate(args, true, tempUfe);
            Hashtable ht = ClassifyImLockArgs(args);

            BOService.ApplyImLockDataAuth(ht, login, "IM23", tempUfe);

            IBatchLockDAC dac = DACFactory.CreateBatchLockDAC("IM23");

            for (int i = 0; i < args.Length; i++)
            {
                ImLockArgs imargs = args[i];
                try
                {
                    if (imargs.bSuccessed)
                    {
                        dac.LockVoucher(imargs);
                        isSucess = true;
                    }
                }
                catch (UFBizException e)
                {
                    tempUfe.AddInnerUFBizException(e);
                }
            }

            if (tempUfe.Errors.Count > 0 || tempUfe.InnerUFBizExceptions.Count > 0)
            {
                if (isSucess)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(tempUfe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHLOCKFAIL");
                    ufe.AddInnerUFBizException(tempUfe);
                    throw ufe;
                }
            }
        }

        /// <summary>
        /// Mirror of BatchLockVoucher that validates with bLock false and calls UnLockVoucher; the
        /// total-failure message is BATCHUNLOCKFAIL.
        /// </summary>
        public void BatchUnLockVoucher(ImLockArgs[] args, UFBizException ufe)
        {
            UFBizException tempUfe = new UFBizException();
            bool isSucess = false;
            BatchLockVoucherValidate(args, false, tempUfe);
            Hashtable ht = ClassifyImLockArgs(args);

            BOService.ApplyImLockDataAuth(ht, login, "IM23", tempUfe);

            IBatchLockDAC dac = DACFactory.CreateBatchLockDAC("IM23");

            for (int i = 0; i < args.Length; i++)
            {
                ImLockArgs imargs = args[i];
                try
                {
                    if (imargs.bSuccessed)
                    {
                        dac.UnLockVoucher(imargs);
                        isSucess = true;
                    }
                }
                catch (UFBizException e)
                {
                    tempUfe.AddInnerUFBizException(e);
                }
            }

            if (tempUfe.Errors.Count > 0 || tempUfe.InnerUFBizExceptions.Count > 0)
            {
                if (isSucess)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(tempUfe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHUNLOCKFAIL");
                    ufe.AddInnerUFBizException(tempUfe);
                    throw ufe;
                }
            }
        }

        /// <summary>
        /// Passes the arguments through BOService.TrimLockArgsLineToVoucher before
        /// BatchLockVoucher; BatchUnLock does the same for unlocking.
        /// </summary>
        public void BatchLock(ImLockArgs[] args, UFBizException ufe)
        {
            args = BOService.TrimLockArgsLineToVoucher(args);
            BatchLockVoucher(args, ufe);
        }

        public void BatchUnLock(ImLockArgs[] args, UFBizException ufe)
        {
            args = BOService.TrimLockArgsLineToVoucher(args);
            BatchUnLockVoucher(args, ufe);
        }

        /// <summary>
        /// Lock validation uses independent if statements, unlike the audit validation, so one
        /// argument can produce several messages. Example: locking a voucher that is already locked
        /// and closed adds both LOCKORDERBATCHLOCKFAIL and CLOSEDORDERBATCHLOCKFAIL. Locking is
        /// refused for locked, closed or verified vouchers, and unlocking for unlocked, closed or
        /// verified ones.
        /// </summary>
        public void BatchLockVoucherValidate(LockArgs[] args, bool bLock, UFBizException ufbe)
        {
            if (bLock)
            {
                foreach (LockArgs ar in args)
                {
                    // Every element must be an ImLockArgs; any other LockArgs type makes this cast
                    // throw InvalidCastException.
                    ImLockArgs each = (ImLockArgs)ar;
                    if (each.clocker != null || each.ccloser != null || each.cverifier != null)
                    {
                        each.bSuccessed = false;
                        if (each.clocker != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.LOCKORDERBATCHLOCKFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        if (each.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDORDERBATCHLOCKFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        if (each.cverifier != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.VERIFIEDORDERBATCHLOCKFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                    }
                }
            }
            else
            {
                foreach (LockArgs ar in args)
                {
                    ImLockArgs each = (ImLockArgs)ar;
                    if (each.clocker == null || each.ccloser != null || each.cverifier != null)
                    {
                        each.bSuccessed = false;
                        if (each.clocker == null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.UNLOCKORDERBATCHUNLOCKFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        if (each.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDORDERBATCHUNLOCKFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                        if (each.cverifier != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.VERIFIEDORDERBATCHUNLOCKFAIL",
                                new String[] { "n1", each.cCode }, "", "");
                        }
                    }
                }
            }

        }

        #endregion

        #region“精细化批量关闭”
        /// <summary>
        /// Closes selected lines across many orders through a temporary table. After CloseValidate,
        /// the arguments are grouped by order ID and authorized. For each group, dac.LockUFTS is
        /// called with the first argument and the group's autoids are inserted into the table. A
        /// UFBizException in one group marks all its arguments failed with the message, and the
        /// loop moves on. A single dac.BatchClose call then closes everything in the table with the
        /// operating date and one argument's UserName.
        /// </summary>
        public void BatchClose(CloseArgs[] args)
        {
            IBatchCloseDAC dac = DACFactory.CreateBatchCloseDAC("IM23");
            try
            {
                CloseValidate(args, true);

                UFBizException tempUfe = new UFBizException();
                Hashtable ht = ClassifyCloseArgs(args);

                BOService.ApplyCloseDataAuth(ht, login, "IM23");

                string tempTable = dac.CreateTemplateTableForClose();
                CloseArgs dataArg = null;
                // Hashtable enumeration order is not defined. Which group comes last, and so which
                // argument supplies UserName and IsWhole to the final call, does not follow the
                // order of args.
                foreach (Object o in ht.Values)
                {
                    ArrayList list = o as ArrayList;
                    dataArg = list[0] as CloseArgs;
                    try
                    {
                        //加分布式锁
                        dac.LockUFTS(dataArg, tempTable, String.Empty);
                        this.DoClose(dataArg, this.GetCloseAutoId(list), tempTable, dac);
                        foreach (CloseArgs arg in list)
                        {
                            arg.bSuccessed = true;
                        }
                    }
                    catch (UFBizException ee)
                    {
                        foreach (CloseArgs arg in list)
                        {
                            arg.bSuccessed = false;
                            arg.ErrMessage = ee.Message;
                        }
                    }
                }

                // dataArg is null only when no arguments were given, and then no close call is
                // made.
                if (dataArg != null)
                {
                    bool isWhole = dataArg.IsWhole;
                    DateTime closeDate = DateTime.Parse(login.UserInfo.operDate);
                    String userName = dataArg.UserName;
                    dac.BatchClose(tempTable, isWhole, userName, closeDate);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Asks the batch close DAC to check a parenthesised autoid list. Each returned string is
        /// split on commas into a cinvcode and a number, and becomes an inner CLOSEINVOICECHECK
        /// exception on finvoiceqty of OrderDetails at that number minus one. Example: "A100,3"
        /// marks row index 2 for inventory A100. All problems are thrown together, and an empty
        /// result returns silently.
        /// </summary>
        private void CloseCheck(string autoids)
        {
            UFBizException ufe = new UFBizException();
            IBatchCloseDAC dac = DACFactory.CreateBatchCloseDAC("IM23");
            StringCollection exceptInfo = dac.CloseCheck(autoids);
            if (exceptInfo.Count <= 0)
            {
                return;
            }
            string[] oneInfo;
            string cinvcode;
            int iIndex;
            foreach (string s in exceptInfo)
            {
                oneInfo = s.Split(',');
                cinvcode = oneInfo[0];
                iIndex = Convert.ToInt32(oneInfo[1]);
                ufe.AddInnerUFBizException(new UFBizException("", "", "SELSARO.U8.IM.ORDER.CLOSEINVOICECHECK",
                    new String[] { "n1", cinvcode }, "OrderDetails", "finvoiceqty", iIndex - 1));
            }
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// An empty array means nothing to check. With showSumType true, the autoids of every line
        /// of each argument's order are read from the database. Otherwise only the AutoIDs carried
        /// by the arguments are used.
        /// </summary>
        public void CloseCheck(CloseArgs[] args, bool showSumType)
        {
            if (args.Length <= 0)
            {
                return;
            }
            string autoids;
            if (showSumType)
            {
                autoids = GetAutoIdFromData(args);
            }
            else
            {
                autoids = GetAutoIdFromArg(args);
            }
            CloseCheck(autoids);
        }

        private string GetAutoIdFromData(CloseArgs[] args)
        {
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            string autoids = "(";
            for (int i = 0; i < args.Length; i++)
            {
                CloseArgs arg = args[i];
                IDataReader reader = dac.GetAutoidById("IM23", arg.ID, " 1=1 ");

                while (reader.Read())
                {
                    autoids += reader.GetInt32(0).ToString() + ",";
                }
                reader.Close();
            }
            autoids = autoids.TrimEnd(',') + ")";
            return autoids;
        }

        /// <summary>
        /// Builds the same "(a,b,...)" format with one entry per argument, taken from its AutoIDs
        /// value.
        /// </summary>
        private string GetAutoIdFromArg(CloseArgs[] args)
        {
            string autoids = "(";
            for (int i = 0; i < args.Length; i++)
            {
                autoids += args[i].AutoIDs.ToString() + ",";
            }
            autoids = autoids.TrimEnd(',') + ")";
            return autoids;
        }

        /// <summary>
        /// Inserts the group's autoid string into the temporary table with true as the close flag
        /// and marks the argument successful. The catch block removes this argument's rows from the
        /// temporary table and rethrows.
        /// </summary>
        private void DoClose(CloseArgs arg, string autoids, string tablename, IBatchCloseDAC dac)
        {
            dac.InsertCloseAutoidToTempTable(arg, tablename, autoids, true);
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception e)
            {
                arg.bSuccessed = false;
                dac.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw e;
            }
        }

        /// <summary>
        /// “精细化批量打开”
        /// </summary>
        private void DoOpen(CloseArgs arg, string autoids, string tablename, IBatchCloseDAC dac)
        {
            // Same as DoClose, but passes false as the flag to InsertCloseAutoidToTempTable.
            dac.InsertCloseAutoidToTempTable(arg, tablename, autoids, false);
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception e)
            {
                arg.bSuccessed = false;
                dac.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw e;
            }
        }

        /// <summary>
        /// Reopens lines through the same temporary-table flow as BatchClose, validated with bcolse
        /// false. The final dac.BatchOpen call takes only the table and IsWhole, with no user name
        /// or date.
        /// </summary>
        public void BatchOpen(CloseArgs[] args)
        {
            IBatchCloseDAC dac = DACFactory.CreateBatchCloseDAC("IM23");
            try
            {
                CloseValidate(args, false);
                UFBizException ufe = new UFBizException();
                Hashtable ht = ClassifyCloseArgs(args);

                BOService.ApplyCloseDataAuth(ht, login, "IM23");


                string tempTable = dac.CreateTemplateTableForClose();
                CloseArgs dataArg = null;
                foreach (Object o in ht.Values)
                {
                    ArrayList list = o as ArrayList;
                    dataArg = list[0] as CloseArgs;
                    try
                    {
                        // 加分布式锁
                        dac.LockUFTS(dataArg, tempTable, String.Empty);
                        string autoids = this.GetCloseAutoId(list);
                        this.DoOpen(dataArg, autoids, tempTable, dac);
                        foreach (CloseArgs arg in list)
                        {
                            arg.bSuccessed = true;
                        }
                    }
                    catch (UFBizException ee)
                    {
                        foreach (CloseArgs arg in list)
                        {
                            arg.bSuccessed = false;
                            arg.ErrMessage = ee.Message;
                        }
                    }
                }

                if (dataArg != null)
                {
                    bool isWhole = dataArg.IsWhole;

                    dac.BatchOpen(tempTable, isWhole);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Joins the AutoIDs of a group with a comma after each entry and one more in front.
        /// Example: AutoIDs 11 and 12 give ",11,12,", and an empty list gives an empty string. This
        /// format differs from the "(11,12)" lists used by CloseCheck.
        /// </summary>
        protected string GetCloseAutoId(ArrayList list)
        {
            StringBuilder id = new StringBuilder();
            for (int i = 0; i <= list.Count - 1; i++)
            {
                id.Append(((CloseArgs)list[i]).AutoIDs.ToString());
                id.Append(",");
            }

            var ids = id.ToString();
            if (ids.Length > 0)
                ids = "," + ids;
            return ids;
        }

        /// <summary>
        /// Groups close arguments by order ID, keeping argument order, for authorization and for
        /// the per-order loop in BatchClose and BatchOpen.
        /// </summary>
        protected Hashtable ClassifyCloseArgs(CloseArgs[] args)
        {
            Hashtable table = new Hashtable();
            for (int i = 0; i < args.Length; i++)
            {
                if (table.Contains(args[i].ID))
                {
                    ((System.Collections.ArrayList)table[args[i].ID]).Add(args[i]);
                }
                else
                {
                    System.Collections.ArrayList tempList = new System.Collections.ArrayList();
                    tempList.Add(args[i]);
                    table.Add(args[i].ID, tempList);
                }
            }
            return table;
        }

        /// <summary>
        /// Rejects the whole request when any argument's IsWhole equals bcolse: closing refuses
        /// IsWhole true and opening refuses IsWhole false. Each voucher code is reported once,
        /// however many arguments share it, because codes already reported are kept in ht. Example:
        /// three close arguments with the same cCode and IsWhole true give one VOUCHERALREADYCLOSED
        /// message.
        /// </summary>
        private void CloseValidate(CloseArgs[] args, bool bcolse)
        {
            Hashtable ht = new Hashtable();
            UFBizException tempUfe = new UFBizException();
            foreach (CloseArgs a in args)
            {
                if (a.IsWhole == bcolse && !ht.Contains(a.cCode))
                {
                    if (bcolse)
                        tempUfe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERALREADYCLOSED",
                                   new String[] { "n1", a.cCode }, "", "");
                    else
                        tempUfe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERALREADYOPENED",
                          new String[] { "n1", a.cCode }, "", "");
                    ht.Add(a.cCode, a.cCode);
                }
            }

            if (tempUfe.Errors.Count > 0)
            {
                throw tempUfe;
            }
        }
        #endregion

        #region“批量关闭”
        /// <summary>
        /// Closes whole vouchers one at a time through the order batch close DAC, after the same
        /// CloseValidate check. Every argument first gets the current user's name as UserName.
        /// Failures are collected, and unlike BatchAuditVoucher, any failure throws the whole
        /// collection even when calls for other arguments succeeded.
        /// </summary>
        public void BatchCloseVoucher(CloseArgs[] args)
        {
            CloseValidate(args, true);

            IOrderBatchCloseDAC dac = DACFactory.CreateOrderBarchCloseDAC("IM23");

            UFBizException uffe = new UFBizException();

            IMUserRule imuserRule = new IMUserRule(login);
            IMUser user = imuserRule.GetArchive(login.UserInfo.UserId) as IMUser;

            for (int i = 0; i < args.Length; i++)
            {
                CloseArgs arg = args[i];
                arg.UserName = user.name;
                try
                {
                    dac.CloseVoucher(arg);
                }
                catch (UFBizException e)
                {
                    uffe.AddInnerUFBizException(e);
                }
            }

            if (uffe.Errors.Count > 0 || uffe.InnerUFBizExceptions.Count > 0)
                throw (uffe);

        }
        #endregion

        #region BatchOpenVoucher

        /// <summary>
        /// Open counterpart of BatchCloseVoucher. Arguments are passed on without setting UserName,
        /// and any collected failure is thrown.
        /// </summary>
        public void BatchOpenVoucher(CloseArgs[] args)
        {
            CloseValidate(args, false);
            IOrderBatchCloseDAC dac = DACFactory.CreateOrderBarchCloseDAC("IM23");

            UFBizException uffe = new UFBizException();

            for (int i = 0; i < args.Length; i++)
            {
                CloseArgs arg = args[i];

                try
                {
                    dac.OpenVoucher(arg);
                }
                catch (UFBizException e)
                {
                    uffe.AddInnerUFBizException(e);
                }
            }
            if (uffe.Errors.Count > 0 || uffe.InnerUFBizExceptions.Count > 0)
                throw (uffe);
        }

        #endregion

        #region Filter String Maker

        /// <summary>
        /// 创建过滤条件
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        private string MakerFilterString(string filter, OperationType operation)
        {
            // Joins the caller's filter with the data-authorization condition from
            // IMDataAuthManager. The authorization key is "IM23" unless the operation is one of
            // the three reference operations, which use their mckey strings. Example: filter "a=1"
            // and condition "b=2" give "(a=1) and (b=2)", a blank filter gives "b=2", and a blank
            // condition returns the filter unchanged. Both strings are trimmed for these tests, so
            // neither may be null.
            string dac = "IM23";
            if (operation.OperationEnum == UFBizOperationTypeEnum.ImOrderReferExOrder)
                dac = "im_ckddtojkdd";
            else if (operation.OperationEnum == UFBizOperationTypeEnum.ImOrderReferSaOrder)
                dac = "im_xsddtojkdd";
            else if (operation.OperationEnum == UFBizOperationTypeEnum.ImOrderReferMRP)
                dac = "im_mrptojkdd";

            string authString = IMDataAuthManager.GetAuthString(login, dac, operation);
            if (filter.Trim().Length > 0 && authString.Trim().Length > 0)
                return "(" + filter + ") and (" + authString + ")";
            else if (filter.Trim().Length == 0 && authString.Trim().Length > 0)
                return authString;
            else
                return filter;
        }

        #endregion

        #region ILockBO
        //加单据锁
        public void Lock(DataSet data)
        {
            // Applies the Lock authorization, writes the current user's name into clocker and
            // stores the order through the lock DAC. Save calls this for orders with MRP or MPS
            // lines.
            IMDataAuthManager.ApplyDataAuth(login, data, "IM23", new OperationType.Lock());

            order = data as Order;
            IMUserRule userRule = new IMUserRule(login);
            IMUser user = userRule.GetArchive(login.UserInfo.UserId) as IMUser;
            order.OrderHeader[0].clocker = user.name;

            ILockDAC odac = DACFactory.CreateLockDAC("IM23");
            odac.Lock(data);

        }
        //解锁
        public void UnLock(DataSet data)
        {
            //数据权限 
            IMDataAuthManager.ApplyDataAuth(login, data, "IM23", new OperationType.UnLock());

            // Reverse of Lock: after the UnLock authorization, clocker is set to null and the lock
            // DAC's UnLock stores it.
            order = data as Order;
            IMUserRule imuserRule = new IMUserRule(login);
            IMUser user = imuserRule.GetArchive(login.UserInfo.UserId) as IMUser;
            order.OrderHeader[0].SetclockerNull();

            ILockDAC odac = DACFactory.CreateLockDAC("IM23");
            odac.UnLock(data);
        }
        #endregion

        #region ICopyBO
        /// <summary>
        /// Applies the Copy authorization and returns true whenever that call returns.
        /// </summary>
        public bool CanCopy(DataSet data)
        {
            //数据权限 
            IMDataAuthManager.ApplyDataAuth(login, data, "IM23", new OperationType.Copy());

            return true;
        }

        /// <summary>
        /// Builds a new unsaved Order from an existing one. The header keeps every source value
        /// except those reset below: a new id -1 and guid, the operating date, the current user as
        /// cmaker, and nulls for the alteration, verification, close, lock, code, workflow,
        /// modification and system-time fields. Detail rows are copied without the columns in
        /// GetNoCopyConfig and renumbered from 1. A new voucher code is assigned last, once the
        /// header exists.
        /// </summary>
        public DataSet Copy(DataSet ds)
        {
            CanCopy(ds);
            Order sourceOrder = ds as Order;
            Order targetOrder = new Order();

            if (sourceOrder != null)
            {
                Order.OrderHeaderRow targetHRow = targetOrder.OrderHeader.NewOrderHeaderRow();
                // ItemArray is copied before the row is added and before the fields below are
                // overwritten, so every column that is not reset afterwards carries over from the
                // source.
                targetHRow.ItemArray = sourceOrder.OrderHeader[0].ItemArray;
                targetOrder.OrderHeader.AddOrderHeaderRow(targetHRow);
                targetHRow.id = -1;
                targetHRow.guid = Guid.NewGuid().ToString();
                targetHRow.ddate = Convert.ToDateTime(login.UserInfo.operDate);
                targetHRow.SetcalterNull();
                targetHRow.SetdalterdateNull();
                targetHRow.SetiverifystateNull();
                targetHRow.SetcverifierNull();
                targetHRow.SetcverifystateNull();
                targetHRow.SetdverifydateNull();
                targetHRow.SetccloserNull();
                targetHRow.SetdclosedateNull();
                targetHRow.SetclockerNull();
                targetHRow.SetccodeNull();
                targetHRow.SetiflowstateNull();
                targetHRow.SetireturncountNull();
                targetHRow.SetiswfcontrolledNull();
                targetHRow.cmaker = GetUser().name;

                targetHRow.SetdmodifydateNull();
                targetHRow.SetcmodifierNull();
                targetHRow.SetdverifysystimeNull();
                targetHRow.SetdmodifysystimeNull();
                targetHRow.SetdcreatesystimeNull();

                /*********************不拷贝部分数据精准处理*******************************/
                int newIrowno = 1;
                StringCollection config = this.GetNoCopyConfig();
                // Iterates the source table itself rather than DefaultView, so newIrowno follows
                // the table's row order: the first row becomes 1 and the second 2, whatever their
                // source irowno values were.
                foreach (Order.OrderDetailsRow sourceDetailRow in sourceOrder.OrderDetails)
                {
                    Order.OrderDetailsRow targetDetailRow = targetOrder.OrderDetails.NewOrderDetailsRow();
                    this.CopyDetail(targetDetailRow, sourceDetailRow, config, newIrowno);
                    targetOrder.OrderDetails.AddOrderDetailsRow(targetDetailRow);
                    newIrowno++;
                }
            }
            //单据编号
            SetVoucherCode(targetOrder);

            return targetOrder;
        }

        /// <summary>
        /// Detail columns that CopyDetail skips, so the copy gets them from the new row's defaults.
        /// The list includes all eight columns CanUnAudit tests, and also irowno, which CopyDetail
        /// sets itself.
        /// </summary>
        private StringCollection GetNoCopyConfig()
        {
            StringCollection list = new StringCollection();
            list.Add("autoid_source");
            list.Add("ccode_source");
            list.Add("clinecloser");
            list.Add("csocode");
            list.Add("dlineclosedate");
            list.Add("farrnum");
            list.Add("farrqty");
            list.Add("fcreditmoney");
            list.Add("finnum");
            list.Add("finqty");
            list.Add("finvmoney");
            list.Add("finvoicenum");
            list.Add("finvoiceqty");
            list.Add("fnatcreditmoney");
            list.Add("fnatinvmoney");
            list.Add("fnatpaymoney");
            list.Add("fnatrefundmoney");
            list.Add("fpaymoney");
            list.Add("frefundmoney");
            list.Add("funarrnum");
            list.Add("funarrqty");
            list.Add("funinnum");
            list.Add("funinqty");
            list.Add("funinvmoney");
            list.Add("fnatuninvmoney");
            list.Add("funinvoicenum");
            list.Add("funinvoiceqty");
            list.Add("irowno_source");
            list.Add("objectid_source");
            list.Add("objectname_source");
            list.Add("sodid");
            list.Add("isorowno");

            list.Add("sotypeid");
            list.Add("sotype");
            list.Add("irowno");

            return list;
        }

        /// <summary>
        /// Copies values by column name from the source row's table into target, which must have
        /// every copied column name or the indexer throws. Afterwards autoid is reset to -1, guids
        /// gets a fresh value and irowno is set to i.
        /// </summary>
        private void CopyDetail(DataRow target, DataRow source, StringCollection noCopyConfig, int i)
        {
            foreach (DataColumn c in source.Table.Columns)
            {
                //受noCopyConfig控制，特殊列不做拷贝
                if (!noCopyConfig.Contains(c.ColumnName))
                {
                    target[c.ColumnName] = source[c];
                }
            }
            SelsaRo.U8.IM.Common.LogInfo.Log("ItemArray Copy End");
            //链接信息全部重置
            target["autoid"] = -1;
            target["guids"] = Guid.NewGuid().ToString();
            target["irowno"] = i;
        }
        #endregion

        #region 供应链获取询报价价格


        /// <summary>
        /// Passes the query parameters unchanged to the vendor inventory price DAC and returns the
        /// decimal it gives back.
        /// </summary>
        public decimal QueryVendorInventoryPrice(Hashtable param)
        {
            IVendorInventoryPriceDAC dac = DACFactory.CreateVendorInventoryPriceDAC();
            return dac.QueryVendorInventoryPrice(param);
        }
        #endregion

        #region ISubmitBO
        /// <summary>
        /// Submits the order to workflow, and refuses when iflowstate holds anything other than
        /// FlowState.NoCommit. When ireturncount is null or 0, the order goes through
        /// SubmitApplicationMessage and is marked with FlowTypes.Submit. Otherwise it goes through
        /// SubmitRejectedMessage and is marked with FlowTypes.Rejected. On failure, returnNodeName
        /// appears as n1 of DESCFROMOTHER.
        /// </summary>
        public void DoSubmit(DataSet data)
        {
            UFBizException ufe = new UFBizException();
            // Only SubmitApplicationMessage updates this through ref. On the rejected path it
            // stays true, so MarkWorkFlowField receives 1 there.
            bool isIntFlow = true;
            //流程中节点名称 
            string returnNodeName = "";
            bool success;
            Order order = data as Order;
            //单据状态为已提交，则不允许点击提交操作.
            if (!order.OrderHeader[0].IsiflowstateNull() && order.OrderHeader[0].iflowstate != (int)Enums.FlowState.NoCommit)
            {
                ufe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERCANNOTSUBMIT");
                ufe.Raise();
            }

            if (order.OrderHeader[0].IsireturncountNull() || order.OrderHeader[0].ireturncount == 0)
            {
                //1:提交申请 -100:申请
                success = BOService.SubmitApplicationMessage("IM23",
                    BOService.GetSubmitFlag("IM23"), order.OrderHeader[0].id.ToString(),
                    login.Context, ref isIntFlow, ref returnNodeName);
                if (!success)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", returnNodeName }, "", "");
                    ufe.Raise();
                }
                // Records the submission with the header's current ufts as text.
                BOService.MarkWorkFlowField("IM23", order.OrderHeader[0].id, (int)Enums.SubmitMethods.Submit,
                    (int)Enums.FlowTypes.Submit, Convert.ToInt32(isIntFlow), order.OrderHeader[0].ufts.ToString());
            }
            else
            {
                //锁定表头,修改工作流字段
                //1:提交申请 -1:驳回
                success = BOService.SubmitRejectedMessage("IM23",
                    BOService.GetSubmitFlag("IM23"), order.OrderHeader[0].id.ToString(), "IM23",
                    order.OrderHeader[0].ccode, login.Context, ref returnNodeName);
                if (!success)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", returnNodeName }, "", "");
                    ufe.Raise();
                }
                BOService.MarkWorkFlowField("IM23", order.OrderHeader[0].id, (int)Enums.SubmitMethods.Submit,
                    (int)Enums.FlowTypes.Rejected, Convert.ToInt32(isIntFlow), order.OrderHeader[0].ufts.ToString());
            }
        }

        /// <summary>
        /// Withdraws a submission. It is refused when iflowstate is null or NoCommit; otherwise
        /// RevokeAudition is asked to cancel it, and failure reports returnNodeName through
        /// DESCFROMOTHER.
        /// </summary>
        public void UnDoSubmit(DataSet data)
        {
            UFBizException ufe = new UFBizException();
            //流程中节点名称 
            string returnNodeName = "";
            bool success;
            Order order = data as Order;
            if (order.OrderHeader[0].IsiflowstateNull() || order.OrderHeader[0].iflowstate == (int)Enums.FlowState.NoCommit)
            {
                ufe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERCANNOTUNSUBMIT");
                ufe.Raise();
            }
            //锁定表头,修改工作流字段
            string opinion = "";
            success = BOService.RevokeAudition("IM23",
                BOService.GetSubmitFlag("IM23"), order.OrderHeader[0].id.ToString(),
                "IM23", order.OrderHeader[0].ccode, ref opinion, login.Context, ref returnNodeName);
            if (!success)
            {
                ufe.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", returnNodeName }, "", "");
                ufe.Raise();
            }
            // Marks the workflow fields with SubmitMethods.Unsubmit, FlowTypes.Submit, -100 and an
            // empty ufts string.
            BOService.MarkWorkFlowField("IM23", order.OrderHeader[0].id, (int)Enums.SubmitMethods.Unsubmit,
                       (int)Enums.FlowTypes.Submit, -100, "");
            IVoucherServiceDAC VoucherService = DACFactory.CreateVoucherServiceDAC();
            // Replaces the header's ufts with the value the voucher service now returns for this
            // id, so the DataSet carries the stored value after the workflow update.
            order.OrderHeader[0].ufts = VoucherService.QueryUfts("IM23", order.OrderHeader[0].id);
        }

        #endregion
    }
}
