/*
 * Manages sales opportunity records: it fills in defaults for new or copied records, checks them,
 * saves them with their product lines, deletes them, and moves them between the Closed and Succeed
 * states. Every public method works on the current record in _opptData, so a record must be set
 * first, through the constructor, GetOpptData, Create or Copy, or loaded by Open, Close or Remove.
 * Save runs Validate, gets a bill number from the COM bill component, checks for concurrent edits
 * and writes the header. After that it deletes removed lines and saves the remaining lines. The
 * persistence helpers are built lazily from context.calledContext and cached for the life of the
 * instance.
 */
using System;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist.Document;
using SelsaRo.U8.CRM.DO.Document;
using SelsaRo.U8.CRM.DO.Customer;
using SelsaRo.U8.CRM.Persist.Customer;
using SelsaRo.U8.CRM.DO.Inventory;
using SelsaRo.U8.CRM.BO.Customer;
using SelsaRo.U8.CRM.BO.Inventory;
using SelsaRo.U8.CRM.BO.Auth;
using UFBillComponent;
using System.Xml;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.CRM.BO.Oppt
{
    /// <summary>
    /// 机会管理，提供基本的CRUD操作
    /// </summary>
    public class OpptBO : BOBase
    {
        //单据缺省ID标识
        private string voucherType = "CS01";
        /// <summary>
        /// The record every method reads and changes; most methods read _opptData.Header without a
        /// null check, so it must be set before they are called.
        /// </summary>
        private OpptData _opptData;
        private OpptPersist _opptPersist;
        /// <summary>
        /// Cache fields for the lazy properties below; each stays null until its property is first
        /// read.
        /// </summary>
        private SelsaRo.U8.CRM.Persist.Inventory.InventoryPersist _invPersist;
        private OpptInvPersist _oppInvPersist;
        private OpptTeamPersist _teamPersist;
        private OpptContactPersist _contactPersist;
        private OpptCompetPersist _competPersist;
        private OpptCoursePersist _coursePersist;
        private OpptEvaluationPersist _evalPersist;
        private DocumentPersist _docPersist;
        private CustomerPersist _custPersist;
        /// <summary>
        /// COM bill component, created in Save and read by GetOppBillNumber, so bill numbers can
        /// only be produced while Save is running.
        /// </summary>
        clsBillComponentClass bill = null;

        public OpptBO() { }

        /// <summary>
        /// Wraps an existing record, for example one edited on a form, so that Validate or Save can
        /// be called on it straight away.
        /// </summary>
        public OpptBO(SelsaRo.U8.CRM.DO.Oppt.OpptData opptData)
        {
            _opptData = opptData;
        }
        /// <summary>
        /// Gets or replaces the current record without any checks; replacing it affects every later
        /// call on this instance.
        /// </summary>
        public SelsaRo.U8.CRM.DO.Oppt.OpptData GetOpptData
        {
            get { return _opptData; }
            set { _opptData = value; }
        }
        /// <summary>
        /// Built on first read from the current context and reused afterwards; this and the other
        /// persistence properties below all follow the same cache-on-first-use pattern.
        /// </summary>
        private SelsaRo.U8.CRM.Persist.Inventory.InventoryPersist InventoryPersist
        {
            get
            {
                if (_invPersist == null)
                {
                    // context.calledContext is read at first use, so context must be set before
                    // any property here is read.
                    _invPersist = new SelsaRo.U8.CRM.Persist.Inventory.InventoryPersist(context.calledContext);
                }
                return _invPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Oppt.OpptInvPersist OpptInvPersist
        {
            get
            {
                if (_oppInvPersist == null)
                {
                    _oppInvPersist = new OpptInvPersist(context.calledContext);
                }
                return _oppInvPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Oppt.OpptTeamPersist OpptTeamPersist
        {
            get
            {
                if (_teamPersist == null)
                {
                    _teamPersist = new OpptTeamPersist(context.calledContext);
                }
                return _teamPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Customer.CustomerPersist CustomerPersist
        {
            get
            {
                if (_custPersist == null)
                {
                    _custPersist = new CustomerPersist(context.calledContext);
                }
                return _custPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Oppt.OpptPersist OpptPersist
        {
            get
            {
                if (_opptPersist == null)
                {
                    _opptPersist = new OpptPersist(context.calledContext);
                }
                return _opptPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Oppt.OpptCompetPersist OpptCompetPersist
        {
            get
            {
                if (_competPersist == null)
                {
                    _competPersist = new OpptCompetPersist(context.calledContext);
                }
                return _competPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Document.DocumentPersist DocumentPersist
        {
            get
            {
                if (_docPersist == null)
                {
                    _docPersist = new DocumentPersist(context.calledContext);
                }
                return _docPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Oppt.OpptContactPersist OpptContactPersist
        {
            get
            {
                if (_contactPersist == null)
                {
                    _contactPersist = new OpptContactPersist(context.calledContext);
                }
                return _contactPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Oppt.OpptEvaluationPersist OpptEvaluationPersist
        {
            get
            {
                if (_evalPersist == null)
                {
                    _evalPersist = new OpptEvaluationPersist(context.calledContext);
                }
                return _evalPersist;
            }
        }
        private SelsaRo.U8.CRM.Persist.Oppt.OpptCoursePersist OpptCoursePersist
        {
            get
            {
                if (_coursePersist == null)
                {
                    _coursePersist = new OpptCoursePersist(context.calledContext);
                }
                return _coursePersist;
            }
        }

        /// <summary>
        /// 创建机会
        /// </summary>
        /// <returns>创建好的机会数据包</returns>
        public SelsaRo.U8.CRM.DO.Oppt.OpptData Create()
        {
            // The previous record is thrown away; callers get a fresh header that still needs its
            // required fields filled before Save will pass ValidateValues.
            _opptData = new SelsaRo.U8.CRM.DO.Oppt.OpptData();
            try
            {
                _opptData.Header = new OpptHeaderData();
                // Base code IDs are looked up by type and code; the record keeps the numeric ID,
                // and GetState later maps it back to the code string.
                _opptData.Header.bcOppState = OpptPersist.GetBaseCodeID("OpptState", "Excutive");
                _opptData.Header.bcOppGrade = OpptPersist.GetBaseCodeID("ImportantGrade", "0002");
                _opptData.Header.bcOppSource = OpptPersist.GetBaseCodeID("OppSource", "0001");
                // The operation date is a string in the login info and must parse as a date, or
                // Create throws.
                _opptData.Header.dPreStartDate = DateTime.Parse(LoginInfo.operDate);
                _opptData.Header.cCreator = LoginInfo.UserName;
                // The creator and creation date set here feed the User permission checks and the
                // dcreatdate prefix seed used in GetOppBillNumber.
                _opptData.Header.dCreatDate = DateTime.Parse(LoginInfo.operDate);
            }
            catch (BizException biz) { throw biz; }
            catch (Exception e) { throw e; }
            return _opptData;
        }

        /// <summary>
        /// 打开关闭的机会
        /// </summary>
        /// <param name="oid">机会ID</param>
        public void Open(String oid)
        {
            // A fresh container is built and only the header is loaded; the lines are not loaded.
            _opptData = new OpptData();
            _opptData.Header = OpptPersist.LoadByID(oid);
            // A missing ID gives a header that is null or has no OID; both cases throw
            // OpptNotExsit instead of continuing.
            if (_opptData == null || _opptData.Header == null || _opptData.Header.OID == null)
            {
                throw new BizException("OpptNotExsit", "U8.CRM.BO.opptbo.00530"); //机会不存在
            }
            // Only Closed records can be reopened, and reopening sets them to Succeed rather than
            // to the initial state.
            if (!GetState().Equals("Closed"))
            {
                throw new BizException("OpptStatus", "U8.CRM.BO.opptbo.00531"); //只有关闭的机会才可以打开
            }
            int newState = OpptPersist.GetBaseCodeID("OpptState", "Succeed");
            // The check runs against the record's creator under the User permission with the "C"
            // flag; users without it are rejected before anything is written.
            PermissionEntity entity = new PermissionEntity(_opptData.Header.cCreator);
            Permission perm = new Permission("User", "C", entity);
            if (!AuthService.HasAuth(perm))
            {
                throw new BizException("UserAuthFailed", "U8.CRM.BO.opptbo.00532");//没有创建人权限不能操作
            }
            // The concurrency check compares the ufts timestamp of the header just loaded with the
            // database, so it only catches changes made between the load and this point.
            if (ValidateIntercurrent())
            {
                throw new BizException("OpptIntercurrent", "U8.CRM.BO.opptbo.00533");   //数据己被别人改变
            }
            // The database row is updated first and the in-memory header is then set to match, so
            // GetState on this instance reports the new state.
            OpptPersist.UpdateStatus(oid, newState);
            _opptData.Header.bcOppState = newState;
        }

        /// <summary>
        /// 关闭成单的机会
        /// </summary>
        /// <param name="oid">机会ID</param>
        public void Close(String oid)
        {
            // Works like Open in reverse: it loads the header, requires state Succeed and moves
            // the record to Closed.
            _opptData = new OpptData();
            _opptData.Header = OpptPersist.LoadByID(oid);
            if (_opptData == null || _opptData.Header == null || _opptData.Header.OID == null)
            {
                throw new BizException("OpptNotExsit", "U8.CRM.BO.opptbo.00530"); //机会不存在
            }
            if (!GetState().Equals("Succeed"))
            {
                throw new BizException("OpptStatus", "U8.CRM.BO.opptbo.00535"); //只有成单的机会才可以关闭
            }
            // The target state ID is looked up before the permission and concurrency checks, but
            // nothing is written until both pass.
            int newState = OpptPersist.GetBaseCodeID("OpptState", "Closed");
            PermissionEntity entity = new PermissionEntity(_opptData.Header.cCreator);
            Permission perm = new Permission("User", "C", entity);
            if (!AuthService.HasAuth(perm))
            {
                throw new BizException("UserAuthFailed", "U8.CRM.BO.opptbo.00536");//没有创建人权限不能操作
            }
            if (ValidateIntercurrent())
            {
                throw new BizException("OpptIntercurrent", "U8.CRM.BO.opptbo.00533");   //数据己被别人改变
            }
            OpptPersist.UpdateStatus(oid, newState);
            _opptData.Header.bcOppState = newState;
        }

        /// <summary>
        /// 复制机会
        /// </summary>
        /// <returns>机会数据包</returns>
        public SelsaRo.U8.CRM.DO.Oppt.OpptData Copy()
        {
            // With no current record there is nothing to copy, so null is returned.
            if (_opptData == null)
            {
                return _opptData;
            }

            try
            {
                // The current record is changed in place and returned; clearing OID makes it count
                // as a new row, so ValidateUnique checks the code against the whole table and Save
                // inserts it.
                _opptData.Header.OID = null;
                _opptData.Header.bcOppState = OpptPersist.GetBaseCodeID("OpptState", "Excutive");
                // If the source code cannot be resolved, or is "0005" or "0006", the copy falls
                // back to source "0001"; any other source is kept.
                String source = OpptPersist.GetBaseCodeCode(_opptData.Header.bcOppSource);
                if (source == null || source.Trim().Equals("0005") || source.Trim().Equals("0006"))
                {
                    _opptData.Header.bcOppSource = OpptPersist.GetBaseCodeID("OppSource", "0001");
                }
                // The source link, revisor and end date are cleared. With the end date at
                // DateTime.MinValue, ValidateValues reports it as missing until the user enters a
                // new one.
                _opptData.Header.SourceID = null;
                _opptData.Header.bcOppGrade = OpptPersist.GetBaseCodeID("ImportantGrade", "0002");
                _opptData.Header.dPreStartDate = DateTime.Parse(LoginInfo.operDate);
                _opptData.Header.dPreEndDate = DateTime.MinValue;
                _opptData.Header.cCreator = LoginInfo.UserName;
                _opptData.Header.cRevisor = null;
                _opptData.Header.dCreatDate = DateTime.Parse(LoginInfo.operDate);
                if (_opptData.Details != null && _opptData.Details.Count > 0)
                {
                    // Line IDs and parent links are cleared so the copied lines no longer point at
                    // the original rows; Save later sets OppID to the new header's OID.
                    foreach (OpptDetailData detail in _opptData.Details)
                    {
                        detail.OID = null;
                        detail.OppID = null;
                    }
                }
            }
            catch (BizException biz) { throw biz; }
            catch (Exception e) { throw e; }
            return _opptData;
        }

        /// <summary>
        /// 验证机会
        /// </summary>
        public void Validate()
        {
            // 如果当前机会是空的则不验证
            if (_opptData == null || _opptData.Header == null)
            {
                // An empty record passes Validate without error; Save reads Header before calling
                // Validate, so this early return is only reached when Validate is called directly.
                return;
            }
            // 如果不是新增的机会，则检查机会是否已经被删除，即机会ID应该在数据库中存在
            if (!_opptData.Header.IsNew)
            {
                // Existing records must still be in the table; a closed record is rejected with
                // the concurrency message.
                if (!ValidateExsit())
                {
                    throw new BizException("OpptNotExsit", "U8.CRM.BO.opptbo.00538");//机会不存在
                }
                if (GetState().Equals("Closed"))
                {
                    throw new BizException("OpptIntercurrent", "U8.CRM.BO.opptbo.00539");   //数据己被别人改变
                }
            }

            ////  1. 验证必须输入的字段
            MessageErrors errors = ValidateValues();
            // ValidateValues gathers every missing field before this throws, so one exception can
            // report several fields.
            if (errors != null && errors.Count > 0)
            {
                throw new BizException(errors);
            }
            // Each reference is checked for existence in its table. The sales phase check adds a
            // filter so the phase must belong to the chosen sales mode, and EscapeSql doubles
            // quotes so the value fits inside the N'...' literal.
            if (!OpptPersist.ValidateExsit("Customer", "cCusCode", _opptData.Header.cCusCode))
            {
                throw new BizException("CustNotExsit", "U8.CRM.BO.opptbo.00540"); //客户不存在
            }
            if (!OpptPersist.ValidateExsit("ForeignCurrency", "cexch_name", _opptData.Header.cExchName))
            {
                throw new BizException("CurrencyNotExsit", "U8.CRM.BO.opptbo.00541"); //币种不存在
            }
            if (!OpptPersist.ValidateExsit("Crm_SalesMode", "OID", _opptData.Header.SalesModeID))
            {
                throw new BizException("SalesModeNotExsit", "U8.CRM.BO.opptbo.00542");  //销售模式不存在
            }
            if (!OpptPersist.ValidateExsit("Crm_SalesPhase", "OID", _opptData.Header.SalesPhaseID, " SalesModeID=N'" + EscapeSql(_opptData.Header.SalesModeID) + "'"))
            {
                throw new BizException("SalesPhaseNotExist", "U8.CRM.BO.opptbo.00543");  //销售阶段不存在
            }

            ////  2. 验证数据权限
            ////  检查客户是否受部门控制
            PermissionEntity entity = new PermissionEntity(_opptData.Header.cDepCode);
            Permission perm = new Permission("Department", "W", entity);
            if (!AuthService.HasAuth(perm))
            {
                throw new BizException("DeptNotAuthed", "U8.CRM.BO.opptbo.00544"); //部门数据权限未授权
            }
            ////  检查客户是否受客户授权控制
            entity = new PermissionEntity(_opptData.Header.cCusCode);
            perm = new Permission("Customer", "W", entity);
            if (!AuthService.HasAuth(perm))
            {
                throw new BizException("CustNotAuthed", "U8.CRM.BO.opptbo.00545");//客户数据权限未授权
            }
            ////  检查合法性
            CustomerData data = CustomerPersist.QueryCustomerByCustCode(_opptData.Header.cCusCode);
            CustomerBO cbo = new CustomerBO(data);
            cbo.context = this.context;
            if (cbo.IsSealed(_opptData.Header.dPreStartDate))
            {
                throw new BizException("CustIsSealed", "U8.CRM.BO.opptbo.00546");
            }
            // The creator permission is only checked for records that already have an OID, because
            // new records have no stored creator yet.
            if (_opptData.Header.OID != null && _opptData.Header.OID.Trim().Length > 0)
            {
                entity = new PermissionEntity(_opptData.Header.cCreator);
                perm = new Permission("User", "W", entity);
                if (!AuthService.HasAuth(perm))
                {
                    throw new BizException("UserNotAuthed", "U8.CRM.BO.opptbo.00547");//用户数据权限未授权
                }
            }

            ////  前后日期
            if (!ValidatePreDate())
            {  
                throw new BizException("OpptValuesErr", "U8.CRM.BO.opptbo.00548");//有些数据值不合法
            }
            ////  3. 验证计划销售产品字段是否输入合法
            MessageErrors invErrors = ValidateInv();
            if (invErrors != null && invErrors.Count > 0)
            {
                throw new BizException(invErrors);
            }
            ////  4. 指定了币种的情况下要求汇率、折本币必须存在且合法
            if (!ValidateExchCal())
            {
                throw new BizException("OpptExchCalErr", "U8.CRM.BO.opptbo.00549");//计算本币与折本币不统一
            }
            ////  5.必须指定产品或明细销售额
            if (!ValidateIntendSalesroom())
            {
                throw new BizException("OpptIntendSalesroomErr", "U8.CRM.BO.opptbo.00550");//折本币计划销售额及计算本币计划销售额必须填写
            }
        }

        #region 存储机会数据
        /// <summary>
        /// 存储机会数据
        /// </summary>
        /// <returns>机会ID</returns>
        public String Save()
        {
            #region 编码问题
            try
            {
                // IsNew is read before Validate so the numbering logic below sees the record's
                // original new-or-existing status.
                bool isNew = _opptData.Header.IsNew;

                Validate();
                if (!isNew)
                {
                    // Only edits of existing records record the current user as revisor.
                    _opptData.Header.cRevisor = LoginInfo.UserName;
                }
                // The bill component is set up with the login connection string and voucherType,
                // which is passed by ref, so InitBill may write it back.
                bill = new clsBillComponentClass();
                bill.InitBill(CommonService.GetLoginInfo().ConnString, ref voucherType);

                //前提：编号唯一，
                //循环，检查编号唯一
                for (int i = 0; i <= context.RepeatTimes; i++)
                {
                    // Only new records get a number up front; existing records keep their code
                    // unless another row already uses it.
                    if (isNew && i == 0)
                    {
                        _opptData.Header.cOppCode = GetOppBillNumber(_opptData.Header, true, i);
                    }
                    if (!ValidateUnique() && i < context.RepeatTimes)
                    {
                        string cOppCode = GetOppBillNumber(_opptData.Header, true, i + 1);
                        _opptData.Header.cOppCode = cOppCode;
                    }
                    else
                    {
                        if (i == context.RepeatTimes)
                        {
                            throw new BizException("OpptCodeNotUnique", "U8.CRM.BO.opptbo.00551");
                        }

                        ////  数据己被别人改变
                        if (ValidateIntercurrent())
                        {
                            throw new BizException("OpptIntercurrent", "U8.CRM.BO.opptbo.00552");//数据己被别人改变
                        }
                        // The returned header replaces the in-memory one, so its OID is available
                        // to the line saves below.
                        _opptData.Header = OpptPersist.Save(_opptData.Header);
                        break;
                    }
                }
                //1. 处理明细被删除的项目
                if (_opptData.RemovedList != null && _opptData.RemovedList.Count > 0)
                {
                    String id = null;
                    for (int i = 0; i < _opptData.RemovedList.Count; i++)
                    {
                        id = ((OpptDetailData)_opptData.RemovedList[i]).OID;
                        if (id != null && id.Trim().Length > 0)
                        {
                            OpptInvPersist.Remove(id);
                        }
                    }
                }
                //2. 处理明细数据
                if (_opptData.Details != null && _opptData.Details.Count > 0)
                {
                    OpptDetailData detail = null;
                    // One OpptInvBO is reused and pointed at each line in turn, only to run its
                    // blank check.
                    OpptInvBO bo = new OpptInvBO();
                    for (int i = 0; i < _opptData.Details.Count; i++)
                    {
                        detail = (OpptDetailData)_opptData.Details[i];
                        bo.GetOpptInvData = detail;
                        if (bo.IsBlank())
                        {
                            continue; //如果是空的不进行保存
                        }
                        else
                        {
                            // A non-blank line whose product code was cleared is deleted by its
                            // OID instead of being saved.
                            if (detail.cInvCode == null || detail.cInvCode.Trim().Length == 0)
                            {
                                //如果用户清除了产品，需要走删除
                                OpptInvPersist.Remove(detail.OID);
                            }
                            else
                            {
                                // Each line is tied to the saved header's OID before saving, which
                                // also covers new headers whose OID only exists after the header
                                // save.
                                detail.OppID = _opptData.Header.OID;
                                detail = OpptInvPersist.Save(detail);
                            }
                        }
                    }
                }
            }
            catch (BizException biz) { throw biz; }
            catch (Exception e)
            {
                // Database errors raised by custom code are mapped by number: "50009" is reported
                // as OpptCodeNotUnique, and any other error is wrapped as a general BizException.
                if (e != null && Communal.IsCustomDBErr(e))
                {
                    string errNumber=Communal.GetCustomDBErrNumber(e);
                    if ("50009".Equals(errNumber))
                        throw new BizException("OpptCodeNotUnique", "U8.CRM.BO.opptbo.00551");
                    else 
                        throw new BizException(e);
                }
                else
                {
                    throw new BizException(e);
                }
            }
            // Releases the COM bill component once the header and lines have been written.
            if (bill != null)
            {
                Marshal.ReleaseComObject(bill);
            }
            #endregion

            // Returns the OID the persistence layer assigned or kept for the header.
            return _opptData.Header.OID;
        }
        #endregion

        #region 删除机会数据
        /// <summary>
        /// 删除机会数据
        /// </summary>
        /// <param Name="oid">机会ID</param>
        public void Remove(String oid)
        {
            try
            {
                _opptData = new OpptData();
                // Deletion loads the header by ID; an ID that is not found returns quietly, unlike
                // Open and Close, which throw.
                _opptData.Header = OpptPersist.LoadByID(oid);
                if (_opptData == null || _opptData.Header == null || _opptData.Header.OID == null)
                {
                    return;
                }
                // Permission is checked on the opportunity ID itself with Opportunity write
                // access, not on the creator.
                PermissionEntity entity = new PermissionEntity(oid);
                Permission perm = new Permission("Opportunity", "W", entity);
                if (!AuthService.HasAuth(perm))
                {
                    throw new BizException("OpptNotAuthed", "U8.CRM.BO.opptbo.00553");//用户数据权限未授权
                }
                // Only records still in state "Excutive" can be deleted.
                if (!GetState().Equals("Excutive"))
                {
                    throw new BizException("OpptStateErr", "U8.CRM.BO.opptbo.00554"); //机会己处于成单，放弃或关闭状态不能删除
                }
                // Reference errors are joined into one comma-separated string for the message
                // argument; if joining fails, an empty string is used so the OpptRefErr exception
                // is still thrown.
                MessageErrors errors = ValidateReferenced();
                if (errors != null && errors.Count > 0)
                {
                    String refres = null;
                    try
                    {
                        refres = Communal.GetRefStrBizException(new BizException(errors), ",");
                    }
                    catch
                    {
                        refres = "";
                    }
                    throw new BizException("OpptRefErr", "U8.CRM.BO.opptbo.00555", new object[]{refres});
                }
                if (ValidateIntercurrent())
                {
                    throw new BizException("OpptIntercurrent", "U8.CRM.BO.opptbo.00533");   //数据己被别人改变
                }
                // All data for the opportunity is removed through one RemoveAll call, and only
                // after the state, reference and concurrency checks pass.
                OpptPersist.RemoveAll(oid);
            }
            catch (BizException biz) { throw biz; }
            catch (Exception e) { throw new BizException(e); }
        }
        #endregion
        
        #region 查询
        /// <summary>
        /// 返回机会的当前状态，只有激活的机会才允许修改
        /// </summary>
        /// <returns>机会的当前状态</returns>
        public String GetState()
        {
            // Maps the stored state ID back to its base code string, which callers compare with
            // "Excutive", "Succeed" and "Closed"; it needs a loaded header.
            return OpptPersist.GetBaseCodeCode(_opptData.Header.bcOppState);
        }

        #endregion

        #region 检查相关的引用情况

        /// <summary>
        /// 销售订单是否引用了当前机会
        /// </summary>
        public bool HasSalesOrder()
        {
            // Looks in SO_SOMain for a row whose cOppCode equals the current code.
            return OpptPersist.ValidateExsit("SO_SOMain", "cOppCode", _opptData.Header.cOppCode);
        }

        /// <summary>
        /// Runs the same three reference checks as ValidateReferenced but stops at the first hit
        /// and returns a boolean; records without an OID count as unreferenced.
        /// </summary>
        public bool IsBizRefrenced()
        {
            if (_opptData == null || _opptData.Header.OID == null)
            {
                return false;
            }

            //  检查是否被其它单据引用
            MessageErrors errors = ValidateCourseReferenced();
            if (errors != null && errors.Count > 0)
            {
                return true;
            }
            errors = ValidateInnerReferenced(false);
            if (errors != null && errors.Count > 0)
            {
                return true;
            }
            errors = ValidateOuterReferenced(false);
            if (errors != null && errors.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否自引用
        /// </summary>
        public bool IsSelfRefrenced()
        {
            if (_opptData == null || _opptData.Header.OID == null)
            {
                return false;
            }
            // A team row counts only when bPrincipal=0, so an opportunity whose only team member
            // is the principal is not self-referenced; any contact, competitor or
            // opportunity-sourced document does count.
            if (OpptPersist.ValidateExsit("Crm_OppTeam", "OppID", _opptData.Header.OID, "bPrincipal=0"))
            {
                return true;
            }
            if (OpptPersist.ValidateExsit("Crm_OppContact", "OppID", _opptData.Header.OID, null))
            {
                return true;
            }
            if (OpptPersist.ValidateExsit("Crm_OppCompetitor", "OppID", _opptData.Header.OID, null))
            {
                return true;
            }
            // Documents are matched by SourceID together with the numeric Opportunity source type,
            // so documents from other sources with the same ID are ignored.
            if (OpptPersist.ValidateExsit("Crm_Document", "SourceID", _opptData.Header.OID, "bcSourceType=" + (int)SourceType.Opportunity))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查业务规定

        /// <summary>
        /// A missing header or OID throws instead of returning false; otherwise only records in
        /// state "Excutive" are editable.
        /// </summary>
        public bool IsEditable()
        {
            if (_opptData.Header == null || _opptData.Header.OID == null)
            {
                throw new BizException("OpptNotExsit", "U8.CRM.BO.opptbo.00530"); //机会不存在
            }
            return GetState().Equals("Excutive");
        }
        #endregion

        #region 检查规定字段是否输入
        /// <summary>
        /// Checks every field and collects all problems instead of stopping at the first, and
        /// always returns a collection that may be empty. Zero base code IDs and DateTime.MinValue
        /// dates count as not entered.
        /// </summary>
        public MessageErrors ValidateValues()
        {
            MessageErrors errors = new MessageErrors();
            MessageError err = null;
            if (_opptData.Header.bcOppState == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00560"); //状态未指定
                errors.AddError("OpptStateIsNull", err);
            }
            if (_opptData.Header.cOppCode == null || _opptData.Header.cOppCode.Trim().Length == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00561"); //机会代码未输入
                errors.AddError("OpptCodeIsNull", err);
            }
            if (_opptData.Header.cOppName == null || _opptData.Header.cOppName.Trim().Length == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00562"); //机会名称未输入
                errors.AddError("OpptNameIsNull", err);
            }
            if (_opptData.Header.cCusCode == null || _opptData.Header.cCusCode.Trim().Length == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00563");//客户代码未输入
                errors.AddError("OpptCustIsNull", err);
            }
            if (_opptData.Header.SalesModeID == null || _opptData.Header.SalesModeID.Trim().Length == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00564"); //销售模式未指定
                errors.AddError("OpptSalesModeIsNull", err);
            }
            if (_opptData.Header.SalesPhaseID == null || _opptData.Header.SalesPhaseID.Trim().Length == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00565");//销售阶段未指定
                errors.AddError("OpptSalesPhaseIsNull", err);
            }
            if (_opptData.Header.dPreStartDate.CompareTo(DateTime.MinValue) == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00566"); //预计开工日未输入
                errors.AddError("OpptStartDateIsNull", err);
            }
            if (_opptData.Header.dPreEndDate.CompareTo(DateTime.MinValue) == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00567"); //预计完工日期未输入
                errors.AddError("OpptPreEndDateIsNull", err);
            }
            // Rates must be above zero, so a rate of 0 or a negative rate is reported as missing.
            if (_opptData.Header.fSucceedRate == Double.NaN || _opptData.Header.fSucceedRate <= 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00568"); //成单率未输入
                errors.AddError("OpptSucceedRateIsNull", err);
            }
            if (_opptData.Header.cExchName == null || _opptData.Header.cExchName.Trim().Length == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00569"); //币种未输入
                errors.AddError("OpptExchNameIsNull", err);
            }
            if (_opptData.Header.fExchRate == Double.NaN || _opptData.Header.fExchRate <= 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00570"); //汇率未输入
                errors.AddError("OpptExchRateIsNull", err);
            }
            // Both planned amounts must be positive; if either is zero or below, one shared error
            // is reported.
            if (_opptData.Header.mIntendSaleroom <= 0 || _opptData.Header.mIntendNatSaleroom <= 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00571"); //折本币额及计本币额未输入
                errors.AddError("OpptIntendSaleroomIsNull", err);
            }
            if (_opptData.Header.bcOppSource == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00572"); //机会来源未指定
                errors.AddError("OpptSourceIsNull", err);
            }
            if (_opptData.Header.bcOppGrade == 0)
            {
                err = new MessageError("U8.CRM.BO.opptbo.00573"); //机会等级未指定
                errors.AddError("OpptGradeIsNull", err);
            }
            return errors;
        }

        /// <summary>
        /// Passes when the end date is on or after the start date; for example a start and end of
        /// the same day passes, and an end one day earlier fails.
        /// </summary>
        public bool ValidatePreDate()
        {
            return _opptData.Header.dPreEndDate.CompareTo(_opptData.Header.dPreStartDate) >= 0;
        }
        
        /// <summary>
        /// Returns true whether or not there are lines, so Validate's final check does not reject
        /// records at present.
        /// </summary>
        public bool ValidateIntendSalesroom()
        {
            if (_opptData.Details == null || _opptData.Details.Count == 0)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true in every case, so the exchange check in Validate never throws at present.
        /// </summary>
        private bool ValidateExchCal()
        {
            return true;
        }

        /// <summary>
        /// Returns null when there are no lines. Otherwise it stops at the first failing line and
        /// returns its errors plus a row-number entry.
        /// </summary>
        public MessageErrors ValidateInv()
        {
            MessageErrors errors = null;
            MessageError err = null;
            if (_opptData.Details == null || _opptData.Details.Count == 0)
            {
                return errors;
            }
            OpptInvBO oppbo = new OpptInvBO();
            oppbo.context = this.context;
            InventoryBO bo = new InventoryBO();
            bo.context = context;
            InventoryData invData = null;
            // i is a 1-based row counter raised before the blank check, so blank rows still count.
            // For example, with lines blank then X, a failure on X is reported as row 2.
            int i = 0;
            foreach (OpptDetailData ddata in _opptData.Details)
            {
                oppbo.GetOpptInvData = ddata;
                ++i;
                if (oppbo.IsBlank())
                {
                    continue;  //如果明细记录是空的，则不处理
                }
                // A missing product gives a new error list containing only InvNotExsits, with no
                // row-number entry.
                invData = InventoryPersist.LoadByID(ddata.cInvCode);
                if (invData == null || invData.cInvCode == null)
                {
                    err = new MessageError("U8.CRM.BO.custleadbo.00257", new object[]{ddata.cInvCode}); //产品 {0} 信息不存在         
                    errors = new MessageErrors();
                    errors.AddError("InvNotExsits", err);
                    break;
                }
                bo.GetInvData = invData;
                // The product must be usable as of the planned start date; the same shared
                // InventoryBO is repointed at each product.
                errors = bo.IsUsable(Communal.ToDate(_opptData.Header.dPreStartDate));
                if (errors != null && errors.Count > 0)
                {
                    errors.AddError("OppInvRowNumber", new MessageError("U8.CRM.BO.opptbo.00576", new object[] { i }));
                    break;
                }
                // The line's own checks run last; after a passing line, errors holds that line's
                // possibly empty result, which callers see as Count 0.
                errors = oppbo.Validate();
                if (errors != null && errors.Count > 0)
                {
                    errors.AddError("OppInvRowNumber", new MessageError("U8.CRM.BO.opptbo.00576", new object[] { i }));
                    break;
                }
            }
            return errors;
        }
        #endregion

        #region 数据规则判断
        /// <summary>
        /// 检查指定的id是否存在
        /// </summary>
        /// <returns>是否存在</returns>
        public bool ValidateExsit()
        {
            // Looks the current OID up in Crm_Opportunity; Validate uses it only for records that
            // are not new.
            return OpptPersist.ValidateExsit("Crm_Opportunity", "OID", _opptData.Header.OID);
        }

        public bool ValidateUnique()
        {
            // New records check the code against the whole table; existing ones exclude their own
            // OID so that keeping their own code still counts as unique.
            if (_opptData.Header.OID == null)
            {
                return OpptPersist.ValidateUnique("Crm_Opportunity", "cOppCode", _opptData.Header.cOppCode);
            }
            return OpptPersist.ValidateUnique("Crm_Opportunity", "cOppCode", _opptData.Header.cOppCode, " OID<>N'" + EscapeSql(_opptData.Header.OID) + "'");
        }

        /// <summary>
        /// The inner check matches references to the OID and the outer check matches references to
        /// the code; the showall flag is passed to the persistence layer unchanged.
        /// </summary>
        private MessageErrors ValidateInnerReferenced(bool showall)
        {
            return OpptPersist.ValidateReferenced("Crm_Opportunity", "OID", _opptData.Header.OID, showall);
        }

        private MessageErrors ValidateOuterReferenced(bool showall)
        {
            return OpptPersist.ValidateReferenced("Crm_Opportunity", "cOppCode", _opptData.Header.cOppCode, showall);
        }

        /// <summary>
        /// 检查是否被领料单引用
        /// </summary>
        private MessageErrors ValidateCourseReferenced()
        {
            // Returns an empty list when there is no reference, so callers can rely on Count
            // without a null check. The message text is resolved in the login language.
            MessageErrors errors = new MessageErrors();
            if (OpptPersist.ValidateCourseReferenced(_opptData.Header.OID))
            {
                String msg = ResourceBroker.GetResource("U8.CRM.BO.opptbo.00580", null, LoginInfo.LanguageID);
                MessageError m = new MessageError(msg);
                errors.AddError("CourseReferenced", m);
            }
            return errors;
        }

        /// <summary>
        /// 检测销售机会是否发生了引用
        /// </summary>
        public MessageErrors ValidateReferenced()
        {
            MessageErrors errors = new MessageErrors();

            //  检查是否被领料单引用
            MessageErrors submsgs = ValidateCourseReferenced();
            if (submsgs != null && submsgs.Count > 0)
            {
                for (int i = 0; i < submsgs.Count; i++)
                {
                    for (int j = 0; j < submsgs.GetError(i).Length; j++)
                    {
                        errors.AddError("OpptIsRefrenced", submsgs.GetError(i)[j]);
                    }
                }
                return errors;
            }

            //  检查是否有子机会
            submsgs = ValidateInnerReferenced(false);
            if (submsgs != null && submsgs.Count > 0)
            {
                for (int i=0;i<submsgs.Count;i++)
                {
                    for (int j=0;j<submsgs.GetError(i).Length;j++)
                    {
                        errors.AddError("OpptIsRefrenced", submsgs.GetError(i)[j]);
                    }
                }
                return errors;
            }

            //  检查是否被其它单据引用
            submsgs = ValidateOuterReferenced(false);
            if (submsgs != null && submsgs.Count > 0)
            {
                for (int i = 0; i < submsgs.Count; i++)
                {
                    for (int j = 0; j < submsgs.GetError(i).Length; j++)
                    {
                        errors.AddError("OpptIsRefrenced", submsgs.GetError(i)[j]);
                    }
                }
                return errors;
            }
            // With no references found, the empty list is returned and callers treat it as "not
            // referenced".
            return errors;
        }

        public bool ValidateIntercurrent()
        {
            // Compares the header's ufts timestamp with the stored row; true means the row changed
            // since it was read, and every caller then throws OpptIntercurrent.
            return OpptPersist.ValidateIntercurrent("Crm_Opportunity", "OID", _opptData.Header.OID, _opptData.Header.ufts, true);
        }
        #endregion

        #region 数据操作相关的验证
        /// <summary>
        /// Uniqueness is limited to rows of the same opportunity; when editing, the row's own OID
        /// is excluded so an unchanged member passes. A null argument returns true without a query.
        /// </summary>
        public bool ValidateTeamMemberUnique(OpptTeamData teamdata)
        {
            if (teamdata == null)
            {
                return true;
            }
            String filter = "OppID=N'" + EscapeSql(teamdata.OppID) + "'";
            if (!teamdata.IsNew)
            {
                filter += " AND OID<>N'" + EscapeSql(teamdata.OID) + "'";
            }
            return OpptPersist.ValidateUnique("Crm_OppTeam", "cTeamMember", teamdata.cTeamMember, filter);
        }

        /// <summary>
        /// Returns true if another row of the same opportunity already has bPrincipal set to 1,
        /// leaving out the row being edited; a null argument returns true.
        /// </summary>
        public bool ValidatePrincipalExsit(OpptTeamData teamdata)
        {
            if (teamdata == null)
            {
                return true;
            }
            String filter = "OppID=N'" + EscapeSql(teamdata.OppID) + "'";
            if (!teamdata.IsNew)
            {
                filter += " AND OID<>N'" + EscapeSql(teamdata.OID) + "'";
            }
            return OpptPersist.ValidateExsit("Crm_OppTeam", "bPrincipal", "1", filter);
        }

        public bool ValidateCompetitorUnique(OpptCompetData compdata)
        {
            if (compdata == null)
            {
                return true;
            }
            // Competitors must be unique per opportunity, with the same self-exclusion used for
            // team members.
            String filter = " OppID=N'" + EscapeSql(compdata.OppID) + "' ";
            if (!compdata.IsNew)
            {
                filter += " AND OID<>N'" + EscapeSql(compdata.OID) + "'";
            }
            return OpptPersist.ValidateUnique("Crm_OppCompetitor", "CompID", compdata.CompID, filter);
        }

        public bool ValidateContactUnique(OpptContactData contactdata)
        {
            if (contactdata == null)
            {
                return true;
            }
            // Contacts must be unique per opportunity, with the same self-exclusion used for team
            // members.
            String filter = " OppID=N'" + EscapeSql(contactdata.OppID) + "' ";
            if (!contactdata.IsNew)
            {
                filter += " AND OID<>N'" + EscapeSql(contactdata.OID) + "'";
            }
            return OpptPersist.ValidateUnique("Crm_OppContact", "ContactID", contactdata.ContactID, filter);
        }

        public bool ValidateDocumentUnique(DocumentData documentdata)
        {
            if (documentdata == null)
            {
                return true;
            }
            // Document subjects must be unique among opportunity-sourced documents of the same
            // SourceID; the source type goes in as a number without quotes.
            String filter = " bcSourceType= " + (int)SourceType.Opportunity 
                + " AND SourceID=N'" + EscapeSql(documentdata.SourceID) 
                + "' ";
            if (!documentdata.IsNew)
            {
                filter += " AND OID<>N'" + EscapeSql(documentdata.OID) + "'";
            }
            return OpptPersist.ValidateUnique("Crm_Document", "cSubject", documentdata.cSubject, filter);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside an N'...' filter literal; for
        /// example O'Neil becomes O''Neil. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 単据编码生成相关

        /// <summary>
        /// 获取成功单后的编号
        /// </summary>
        private string GetOppBillNumber(OpptHeaderData opptheader, bool saveAndValidate,int times)
        {
            // Builds the record's bill number from the component's format XML. When manual editing
            // is off, prefix seeds are filled from the header and the component issues a number;
            // when it is on, the header's own code is used. Any failure inside the try, including
            // the errors thrown there, comes out as GetVoucherCodeErr.
            string m_cOppCode = null;
            try
            {
                string xmlstr = bill.GetBillFormat();
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xmlstr);
                XmlNode attr = xmldoc.SelectSingleNode("/单据编号/@允许手工修改");
                // The format XML must have all three attributes read here; a missing one causes a
                // null reference, which the catch turns into GetVoucherCodeErr.
                string manualEdit = attr.InnerText; // 是否允许手动修改
                XmlNode attrRemove = xmldoc.SelectSingleNode("/单据编号/@重号自动重取");
                string removeRepeat = attrRemove.InnerText; // 是否自动重号
                XmlNode atrLen = xmldoc.SelectSingleNode("/单据编号/@编号长度");
                string len = atrLen.InnerText;

                // The length limit comes from the format and is used after numbering to reject
                // codes longer than it.
                int lenInt = int.Parse(len == null ? "0" : len);
                if (manualEdit.ToLower().Equals("false"))
                {
                    XmlNodeList prenodes = xmldoc.SelectNodes("/单据编号/前缀");
                    // Each prefix seed is filled from the matching header field: department,
                    // creation date or principal.
                    foreach (XmlNode prenode in prenodes)
                    {
                        XmlNode attrvalue = prenode.SelectSingleNode("@种子");
                        XmlNode attrcolumn = prenode.SelectSingleNode("@源表字段名");
                        if (attrcolumn.InnerText.ToLower().Equals("cdepcode"))
                        {
                            attrvalue.InnerText = opptheader.cDepCode;
                            if (opptheader.cDepCode == null)
                            {
                                // A missing department or principal ends numbering early with an
                                // empty string, which Save stores as the code without requesting a
                                // number.
                                return "";
                            }
                        }
                        else if (attrcolumn.InnerText.ToLower().Equals("dcreatdate"))
                        {
                            attrvalue.InnerText = opptheader.dCreatDate.Date.ToShortDateString();
                        }
                        else if (attrcolumn.InnerText.ToLower().Equals("coppprincipal"))
                        {
                            attrvalue.InnerText = opptheader.cOppPrincipal;
                            if (opptheader.cOppPrincipal == null)
                            {
                                return "";
                            }
                        }
                    }
                    // When the format allows automatic renumbering on the first attempt, the
                    // header's current code is kept and the component is still called, with its
                    // result discarded. Retries, or formats without renumbering, use the number
                    // the component returns.
                    if (removeRepeat.ToLower().Trim().Equals("true") && times == 0)
                    {
                        m_cOppCode = (opptheader == null ? null : opptheader.cOppCode);
                        bill.GetNumberWithOutMTS(xmldoc.InnerXml, saveAndValidate); //保存至服务器
                    }
                    else
                    {
                        m_cOppCode = bill.GetNumberWithOutMTS(xmldoc.InnerXml, saveAndValidate); //保存至服务器
                    }
                    if (m_cOppCode == null || m_cOppCode.Trim().Equals(""))
                    {
                        throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                    }
                }
                else
                {
                    m_cOppCode = (opptheader == null ? null : opptheader.cOppCode);
                }
                // A code longer than the format's length is rejected; for example a limit of 10
                // rejects an 11-character code.
                if (m_cOppCode != null && lenInt < m_cOppCode.Length)
                {
                     throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                }
            }
            catch  
            {
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }
            // Covers the manual-edit path, where the header may have no code; a null or blank code
            // throws instead of being returned.
            if (m_cOppCode == null || m_cOppCode.Trim().Equals(""))
            {
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }
            return m_cOppCode;
        }
        #endregion
    }
}
