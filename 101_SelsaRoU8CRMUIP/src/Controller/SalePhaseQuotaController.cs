/*
 * Drives the edit screen for a sales phase quota: a header that names a sales mode, a monthly
 * sales target and a quota object, plus a list of phase item rows. Load, Add, Modify and Delete
 * are task entry points that call the business objects and bind the header and items as HeadData
 * and BodyData in one shared view. They turn caught exceptions into a result instead of letting
 * them escape. Header edits go through headData_PropertyChanging, which looks up matches,
 * recalculates the item rows and sends a Refresh result, while body edits are echoed back as
 * RefreshBody. The quota view data field is the state these methods share.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.ViewDO.SalesMode;
using SelsaRo.U8.CRM.ViewDO.Department;
using SelsaRo.U8.CRM.ViewDO.Person;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.SalesPhaseQuota;
using SalesModeBF = SelsaRo.U8.CRM.BF.SalesModeBF;
using OpptQueryBF = SelsaRo.U8.CRM.BF.OpptQueryBF;
using SalesModeQuery = SelsaRo.U8.CRM.BF.Query.SalesModeQuery;
using log4net;
using System.Data.SqlClient;
using System.Data;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    ///<summary>
    /// 销售配额控制器
    ///</summary>
    public class SalePhaseQuotaController : ControllerBase
    {
        /// <summary>
        /// The single view holds HeadData and BodyData. Load, Add and the handlers keep adding to
        /// this same instance under the same keys, and it is published in TaskResult under the key
        /// DataView.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;
        /// <summary>
        /// One logger is shared by all instances, and every message in this controller is written
        /// at debug level.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(typeof(SalePhaseQuotaController));
        //销售配额视图
        SalesPhaseQuotaViewData quotaViewData;
        /// <summary>
        /// Ticket value per bill taken from the matched sales mode; it feeds Calculate
        /// together with the monthly target; the monthly-target edit sets it to 0 when no mode matches.
        /// </summary>
        private decimal mSaleroomPerBill = 0;

        ///<summary>
        /// 构造器.
        ///</summary>
        public SalePhaseQuotaController()
        {
            // The view is created once per controller, so every later AddStructure or AddTable
            // call targets this same instance.
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();

            
        }

        #region Load 初始化数据

        /// <summary>
        /// 初始化数据
        /// </summary>
        [TaskAttribute("Load")]
        string Load()
        {
            // The task's ID picks the data source: a missing or empty ID means a new quota built
            // from defaults, and any other value loads the saved quota with that OID. Any failure,
            // including a warning rethrown as a BizException, lands in the catch blocks below and
            // is converted into TaskResult. The method returns OK in every case.
            try
            {
                string ID = (string)task["ID"];
                // A null ID and an empty string are treated the same way, as a new quota.
                if (ID == null || ID.Equals(""))
                {
                    SalesModeBF sbf = new SalesModeBF();

                    // The business object receives the login product context before its first
                    // call.
                    LoginProductContext.SetContext(sbf);


                    if (log.IsDebugEnabled)
                    {
                        log.Debug("Enter into saleModeBF.GetDefaultSalePhaseQuotaViewData!");
                    }

                    quotaViewData = sbf.GetDefaultSalePhaseQuotaViewData();

                    if (log.IsDebugEnabled)
                    {
                        log.Debug("Exit saleModeBF.GetDefaultSalePhaseQuotaViewData!");
                    }

                    // Business calls report problems through context.warnings instead of throwing.
                    // Only the first warning is rethrown, so the catch below converts just that
                    // one into TaskResult.
                    if (sbf.context.warnings.Count > 0)
                    {
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("Find error!");
                        }
                        throw (BizException)sbf.context.warnings[0];
                    }

                    // When the defaults already carry a sales mode id, only the header is bound
                    // here and this method returns early. QueryQuotaByData then fills the item
                    // rows and itself adds BodyData and DataView, so the common binding path below
                    // is skipped. A null header or an empty mode id falls through to that path
                    // instead.
                    if ((quotaViewData.Header != null) && (quotaViewData.Header.SalesModeID != null) &&                        !quotaViewData.Header.SalesModeID.Equals(""))
                    {
                        EntityStructure headEntity = new EntityStructure(quotaViewData.Header);
                        // Attaching the header handler routes later edits of the mode name, quota
                        // object, monthly target and code to headData_PropertyChanging.
                        headEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);
                        this.view.AddStructure("HeadData", headEntity);

                        if(log.IsDebugEnabled)
                        {
                            log.Debug("Enter into QueryQuotaByData!");
                        }
                        return QueryQuotaByData();
                    }
                }
                else
                {
                    SalesModeQuery SalesModebf = new SalesModeQuery();

                    LoginProductContext.SetContext(SalesModebf);
                    //从界面接受销售配额OID，并根据该OID查询出所选销售配额
                    quotaViewData = SalesModebf.QueryQuotaByOID(ID);
                    // A warning from the OID lookup stops loading before anything is bound to the
                    // view.
                    if (SalesModebf.context.warnings.Count > 0)
                        throw (BizException)SalesModebf.context.warnings[0];
                }

                //修改的情况执行如下
                SalesPhaseQuotaHeaderViewData headData = null;
                ArrayList bodyData = null;
                // A null result still gives a usable screen, because an empty header object and an
                // empty item list are bound instead.
                if (quotaViewData == null)
                {
                    headData = new SalesPhaseQuotaHeaderViewData();
                    bodyData = new ArrayList();
                }
                else
                {
                    headData = quotaViewData.Header;
                    bodyData = quotaViewData.Items;
                }

                //处理界面表头
                EntityStructure headEntity1 = new EntityStructure(headData);
                headEntity1.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);

                //处理界面表体
                EntityTable bodyEntity = new EntityTable(bodyData, typeof(SalesPhaseQuotaItemViewData));
                // Body edits go to bodyData_PropertyChanging, which only echoes them back.
                bodyEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(bodyData_PropertyChanging);

                //组装界面视图
                this.view.AddStructure("HeadData", headEntity1);
                this.view.AddTable("BodyData", bodyEntity);

                // The view is published only when no exception occurred before this point.
                this.TaskResult.Add("DataView", this.view);
            }

            catch (BizException e)
            {
                // A BizException is converted as it is, while any other exception is first wrapped
                // in a new BizException below.
                ResourceConvert.Converse(e, this.TaskResult, "");
            }


            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }
            return "OK";
        }

        #endregion
        #region Add 增加销售配额
        /// <summary>
        /// 增加销售配额
        /// </summary>
        [TaskAttribute("Add")]
        public string Add()
        {
            // Builds a blank quota from the business object's defaults and binds it the same way
            // as the common path of Load, then writes the header to the debug log. Unlike Load, it
            // binds the header even when the defaults carry a sales mode id, and it never queries
            // item rows.
            try
            {
                SalesModeBF sbf = new SalesModeBF();
                //得到默认的界面视图
                quotaViewData =  sbf.GetDefaultSalePhaseQuotaViewData();

                SalesPhaseQuotaHeaderViewData headData = null;
                ArrayList bodyData = null;
                // As in Load, a null default gives an empty header and an empty item list.
                if (quotaViewData == null)
                {
                    headData = new SalesPhaseQuotaHeaderViewData();
                    bodyData = new ArrayList();
                }
                else
                {
                    headData = quotaViewData.Header;
                    bodyData = quotaViewData.Items;
                }
                //处理界面表头
                EntityStructure headEntity = new EntityStructure(headData);
                headEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);

                //处理界面表体
                EntityTable bodyEntity = new EntityTable(bodyData, typeof(SalesPhaseQuotaItemViewData));
                bodyEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(bodyData_PropertyChanging);

                this.view.AddStructure("HeadData", headEntity);
                this.view.AddTable("BodyData", bodyEntity);

                // Writes the main header fields to the log, but only when debug logging is on.
                LogViewData();

                this.TaskResult.Add("DataView", this.view);
            }

            catch (Exception e)
            {
                // There is only one catch here, so business warnings and other errors alike are
                // wrapped in a new BizException.
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }

            return "OK";
        }
        #endregion

        #region Delete 删除
        /// <summary>
        /// 删除
        /// </summary>
        [TaskAttribute("Delete")]
        public string Delete()
        {
            // Deletion uses the OID alone. A view data object is built whose header carries only
            // the task's OID, and that object is what DeleteSalePhaseQuota receives.
            try
            {
                String OID = (String)task["OID"];

                SalesModeBF sbf = new SalesModeBF();

                LoginProductContext.SetContext(sbf);

                SalesPhaseQuotaHeaderViewData shead = new SalesPhaseQuotaHeaderViewData();//销售配额表头

                SalesPhaseQuotaViewData sview = new SalesPhaseQuotaViewData();

                shead.OID = OID;
                sview.Header = shead;

                if (log.IsDebugEnabled)
                {
                    log.Debug("Before delete");
                }

                sbf.DeleteSalePhaseQuota(sview);

                if (log.IsDebugEnabled)
                {
                    log.Debug("After delete");
                }

                // Warnings are checked after the delete call, so a reported problem ends up
                // converted in TaskResult instead of reaching the caller.
                if (sbf.context.warnings.Count > 0)
                    throw (BizException)sbf.context.warnings[0];
            }

            catch (BizException e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(".delete:" + e.ToString());
                }
                ResourceConvert.Converse(e,this.TaskResult, "");
            }

            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(".delete:" + e.ToString());
                }
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }

            return "OK";
        }
        #endregion
        #region Modify 编辑销售配额
        /// <summary>
        /// 编辑销售配额
        /// </summary>
        [TaskAttribute("Modify")]
        public string Modify()
        {
            // Saves the quota view data this instance already holds, so it depends on Load or Add
            // having set it first. Header edits handled below, such as the mode code and name or
            // recalculated items, change that same object before it is sent here.
            try
            {
                log.Debug("Enter into modify");
                SalesModeBF sbf = new SalesModeBF();

                LoginProductContext.SetContext(sbf);

                sbf.UpdateSalePhaseQuota(this.quotaViewData);

                // A warning from the update is rethrown, and the catch below turns it into
                // TaskResult.
                if (sbf.context.warnings.Count > 0)
                    throw (BizException)sbf.context.warnings[0];
            }

            catch (BizException e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(".Modify:" + e.ToString());
                }
                ResourceConvert.Converse(e,this.TaskResult, "");
            }

            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(".Modify:" + e.ToString());
                }
                ResourceConvert.Converse(new BizException(e), this.TaskResult, "");
            }

            return "OK";
        }
        #endregion
        #region VoucherSchema 单据结构
        /// <summary>
        /// Binds the current quota header and items into the view under the same keys and handlers
        /// that Load uses.
        /// </summary>
        private void VoucherSchema()
        {
            //处理界面表头
            EntityStructure headEntity = new EntityStructure(quotaViewData.Header);
            headEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(headData_PropertyChanging);

            //处理界面表体
            EntityTable bodyEntity = new EntityTable(quotaViewData.Items, typeof(SalesPhaseQuotaHeaderViewData));
            bodyEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(bodyData_PropertyChanging);

            //组装界面视图
            this.view.AddStructure("HeadData", headEntity);
            this.view.AddTable("BodyData", bodyEntity);
        }
        #endregion
        #region headData_PropertyChanging 表头数据
        /// <summary>
        /// Handles an edit to one header field, chosen by its name. It builds a Refresh result
        /// whose HeadItem entries carry the values to display and whose HeadBody marker is Head,
        /// then sends it with OnNotify. The lookup cases set e.Cancel so the typed text itself is
        /// not kept, while the monthly target, the code and all other fields keep the edit and echo
        /// it back. Business warnings go into the refresh result instead of being thrown, so the
        /// screen still receives a refresh.
        /// </summary>
        private void headData_PropertyChanging(object sender, SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventArgs e)
        {
            try
            {
                log.Debug("Enter into headData_PropertyChanging:" + e.Name);
                //构造刷新结果集
                TaskResult result = new TaskResult("Refresh");
                NamedValue namedValueResult = result.AddNamedValue("HeadItem");
                NamedValue namedValueResult1 = result.AddNamedValue("HeadBody");
                namedValueResult1.Add("HeadBody", "Head");
                EntityTable bodyEntity ;

                OpptQueryBF obf = new OpptQueryBF();

                LoginProductContext.SetContext(obf);



                // The name is upper-cased before matching, so the field names match in any letter
                // case.
                switch (e.Name.ToUpper())
                {
                    //调用取销售模式函数
                    case "SALMODENAME":
                        // The typed text is matched against sales modes. The edit is cancelled
                        // whether or not a match is found, as long as the lookup itself does not
                        // throw.
                        SalesModeRefViewData newMode = obf.GetMatchSalesMode((String)e.NewValue);
                        e.Cancel = true;

                        if (obf.context.warnings.Count > 0)
                            ResourceConvert.Converse((BizException)(obf.context.warnings[0]), result, "");
                        // With no match, the refresh still goes out carrying any converted warning
                        // but no new values, and neither the header nor the items change.
                        if (newMode == null)
                        {
                            OnNotify(result);
                            break;
                        }
                        //添加销售模式参照编码
                        if (newMode.cSalModeCode !=null)
                            quotaViewData.Header.SalModeCode = newMode.cSalModeCode;
                        //添加销售模式参照名称
                        if (newMode.cSalModeName!=null)
                        quotaViewData.Header.SalModeName = newMode.cSalModeName;
                        // Null fields of the matched mode are sent as empty strings through
                        // ReplaceNull.
                        namedValueResult.Add("CSALMODENAME", ReplaceNull(newMode.cSalModeName, ""));
                        //设置销售模式id
                        namedValueResult.Add("SALESMODEID", ReplaceNull(newMode.SalesModeID, ""));
                        namedValueResult.Add("CSALPHASENAME", ReplaceNull(newMode.cSalPhaseName, ""));

                        
                        namedValueResult.Add("CSALESPHASEID", ReplaceNull(newMode.SalesPhaseID, ""));
                        namedValueResult.Add("FSUCCEEDRATE", ReplaceNull(newMode.fSucceedRate, ""));
                        
                        // The mode's per-bill value is stored for later use. The items are then
                        // recalculated against the header's current monthly target and rebound as
                        // a fresh BodyData table with the body handler attached.
                        mSaleroomPerBill = newMode.mSaleroomPerBill;
                        quotaViewData.Calculate(quotaViewData.Header.mSaleroomPerMonth,mSaleroomPerBill, quotaViewData.Items);
                         bodyEntity = new EntityTable(quotaViewData.Items, typeof(SalesPhaseQuotaItemViewData));
                        bodyEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(bodyData_PropertyChanging);
                        this.view.AddTable("BodyData", bodyEntity);
                        OnNotify(result);
                        break;
                    //销售任务对象
                    case "CQUOTAOBJECTNAME":

                        log.Debug("Enter into CQUOTAOBJECTNAME");
                        //如果任务对象是部门，则执行下列语句
                        if (quotaViewData.Header != null && quotaViewData.Header.cQuotaTag.Equals("D"))
                        {
                            // Quota tag D: the typed text is matched to a department, whose code
                            // is sent as the quota object and whose name is shown.
                            SalesModeQuery sbf = new SalesModeQuery();

                            LoginProductContext.SetContext(sbf);

                            DepartmentRefViewData newDep = new DepartmentRefViewData();
                            newDep = sbf.GetMatchDepartment(e.NewValue.ToString());
                            e.Cancel = true;

                            if (sbf.context.warnings.Count > 0)
                                ResourceConvert.Converse((BizException)(sbf.context.warnings[0]), result, "");
                            // The code and the name are each sent as an empty string when null.
                            namedValueResult.Add("CQUOTAOBJECT", ReplaceNull(newDep.cDepCode, ""));
                            namedValueResult.Add("CDEPTNAME", ReplaceNull(newDep.cDepName, ""));

                            OnNotify(result);
                        }

                        //如果任务对象是销售人员，则执行下列语句
                        if (quotaViewData.Header != null && quotaViewData.Header.cQuotaTag.Equals("P"))
                        {
                            // Quota tag P: the same flow runs for a person, whose name is sent as
                            // CPERSONNAME and whose code as the quota object.
                            SalesModeQuery sbf = new SalesModeQuery();

                            LoginProductContext.SetContext(sbf);

                            PersonViewData newPer = sbf.GetMatchPerson((String)e.NewValue);
                            
                            e.Cancel = true;

                            if (sbf.context.warnings.Count > 0)
                                ResourceConvert.Converse((BizException)(sbf.context.warnings[0]), result, "");
                            namedValueResult.Add("CPERSONNAME", newPer.cPersonName != null?newPer.cPersonName:"");
                            namedValueResult.Add("CQUOTAOBJECT", newPer.cPersonCode != null?newPer.cPersonCode:"");
                            OnNotify(result);
                        }
                        // For any other tag or a null header, nothing is looked up, no refresh is
                        // sent and the edit is not cancelled.
                        break;
                    case "MSALEROOMPERMONTH":
                        log.Debug("Enter into Saletask");

                        // The per-bill value is looked up again from the header's current mode
                        // name instead of being read from the stored field.
                        SalesModeRefViewData mode = obf.GetMatchSalesMode(quotaViewData.Header.SalModeName);

                        if (obf.context.warnings.Count > 0)
                            ResourceConvert.Converse((BizException)(obf.context.warnings[0]), result, "");
                        // No matching mode gives 0. For example, a new target of 50000 with a
                        // matched mode whose per-bill value is 2000 leads to Calculate(50000,
                        // 2000, items). With no match it leads to Calculate(50000, 0, items).
                        mSaleroomPerBill = mode != null ? mode.mSaleroomPerBill : 0;
                        // Text that is not a number makes decimal.Parse throw FormatException. The
                        // outer catch converts that into TaskResult, so no recalculation or
                        // refresh happens.
                        decimal saleroom = decimal.Parse(e.NewValue.ToString());

                        if (log.IsDebugEnabled)
                        {
                            log.Debug("月销售任务:"+saleroom);
                            log.Debug("平均每单金额:" + mSaleroomPerBill);
                            log.Debug("销售天数:"+((SalesPhaseQuotaItemViewData)quotaViewData.Items[0]).fSalesDays);
                            log.Debug("成功概率:"+((SalesPhaseQuotaItemViewData)quotaViewData.Items[0]).fSucceedRate);
                        }

                        // Calculate receives the newly typed target directly, not the header's
                        // stored value.
                        quotaViewData.Calculate(saleroom,mSaleroomPerBill, quotaViewData.Items);
                        
                        
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("配额因子:"+quotaViewData.Header.fSPQuotaGene);
                            log.Debug("理想客户数量:"+ ((SalesPhaseQuotaItemViewData)quotaViewData.Items[0]).fPerfectCusQuan);
                            log.Debug("理想销售额"+((SalesPhaseQuotaItemViewData)quotaViewData.Items[0]).mPerfectSaleroom);
                        }
                        bodyEntity = new EntityTable(quotaViewData.Items, typeof(SalesPhaseQuotaItemViewData));
                        bodyEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(bodyData_PropertyChanging);
                        this.view.AddTable("BodyData", bodyEntity);
                        // Unlike the lookup cases, this edit is not cancelled, and the new value
                        // is echoed back under its own field name.
                        namedValueResult.Add(e.Name, e.NewValue);
                        OnNotify(result);


                        break;
                    case "CSPQUOTACODE":
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("Enter into cSPQuotaCode");
                        }


                        SalesModeBF salesmode = new SalesModeBF();

                        LoginProductContext.SetContext(salesmode);

                        String oid;

                        // A quota that has not been saved yet has no OID, so the duplicate check
                        // runs with an empty string.
                        if (quotaViewData == null || quotaViewData.Header == null || quotaViewData.Header.OID == null)
                            oid = "";
                        else
                            oid = quotaViewData.Header.OID;

                        log.Debug("oid:"+oid);
                        log.Debug("编码:"+e.NewValue.ToString());
                        if (quotaViewData != null && quotaViewData.Header != null)
                        {
                            log.Debug("ctag"+quotaViewData.Header.cQuotaTag);
                            log.Debug("cQuotaObject"+quotaViewData.Header.cQuotaObject);
                        }
                        

                        // A duplicate is reported through the warnings list, not as an exception.
                        // The edit is still echoed and not cancelled, and the warning travels in
                        // the same refresh result.
                        salesmode.ValidDuplicatePhaseCode(oid, e.NewValue.ToString());

                        if (salesmode.context.warnings.Count > 0)
                        {
                            log.Debug("Has error!");
                            ResourceConvert.Converse((BizException)(salesmode.context.warnings[0]), result, "");
                        }
                        
                        namedValueResult.Add(e.Name, e.NewValue);
                        OnNotify(result);

                        

                        break;                       
                   

                    // Any other header field is echoed back unchanged.
                    default:
                        namedValueResult.Add(e.Name, e.NewValue);
                        OnNotify(result);
                        break;
                        

                }
            }

            catch (BizException e1)
            {
                // Exceptions in this handler go to the controller's TaskResult, not to the refresh
                // result, and no refresh is sent for them.
                ResourceConvert.Converse(e1, this.TaskResult, "");
            }

            catch (Exception e2)
            {
                log.Debug(e2.ToString());
                ResourceConvert.Converse(new BizException(e2), this.TaskResult, "");
            }
        }
        #endregion
        #region ReplaceNull 替换null值
        /// <summary>
        /// 替换null值
        /// </summary>
        private Object ReplaceNull(Object value, Object replaceValue)
        {
            // Only null is replaced; an empty string or zero passes through unchanged.
            if (value == null)
                return replaceValue;
            else return value;
        }
        #endregion
        #region QueryQuotaByData 根据数据查询销售配额
        /// <summary>
        /// 根据数据查询销售配额
        /// </summary>
        [TaskAttribute("QueryQuotaByData")]
        string QueryQuotaByData()
        {
            //构造刷新结果集
            TaskResult result = new TaskResult("Refresh");

            // Reloads the item rows that match the current header. The Refresh result built here
            // is sent only on failure, and on success the new BodyData table and the DataView go
            // into TaskResult instead. It reads quotaViewData.Header, which Load sets before
            // calling it.
            NamedValue namedValueResult = result.AddNamedValue("HeadItem");
            NamedValue namedValueResult1 = result.AddNamedValue("HeadBody");
            namedValueResult1.Add("HeadBody", "Head");

            try
            {
                SalesModeQuery opptqueryBF = new SalesModeQuery();

                LoginProductContext.SetContext(opptqueryBF);

                ArrayList oList = null;

                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into saleModeBF.QuerySalesPhaseQuotaByCondition");
                }
                // The whole header object serves as the query condition.
                oList = opptqueryBF.QuerySalesPhaseQuotaByCondition(quotaViewData.Header);

                if (log.IsDebugEnabled)
                {
                    log.Debug("Exit saleModeBF.QuerySalesPhaseQuotaByCondition");
                }

                // On a warning, the mode name is cleared on screen and the list the query returned
                // is still bound and published. The warning is then thrown so that the catch below
                // sends it in the refresh.
                if (opptqueryBF.context.warnings.Count > 0)
                {
                    //销售阶段参照字段表头赋空，为了后继联级参照时能起到清空作用
                    
                    namedValueResult.Add("CSALMODENAME", "");
                    quotaViewData.Items = oList;
                    EntityTable bodyEntityempty = new EntityTable(oList, typeof(SalesPhaseQuotaItemViewData));
                    bodyEntityempty.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(bodyData_PropertyChanging);
                    this.view.AddTable("BodyData", bodyEntityempty);
                    this.TaskResult.Add("DataView", this.view);
                    throw (BizException)opptqueryBF.context.warnings[0];
                }

                // The query result replaces the items, so later Calculate and Modify calls work on
                // these rows.
                quotaViewData.Items = oList;
                EntityTable bodyEntity = new EntityTable(quotaViewData.Items, typeof(SalesPhaseQuotaItemViewData));
                bodyEntity.PropertyChanging += new SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventHandler(bodyData_PropertyChanging);
                this.view.AddTable("BodyData", bodyEntity);
                this.TaskResult.Add("DataView", this.view);
                
               
            }

            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(ex.ToString());
                }
                // Errors are pushed through OnNotify in the refresh result and the method still
                // returns OK. As a result, Load, which returns this method's result, never sees
                // them in its own catch blocks.
                ResourceConvert.Converse(ex, result, "");
                OnNotify(result);
            }

            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), result, "");
                OnNotify(result);
            }
            return "OK";
        }
        #endregion
        #region bodyData_PropertyChanging 表体改变
        /// <summary>
        /// 表体数据改变
        /// </summary>
        private void bodyData_PropertyChanging(object sender, SelsaRo.U8.CRM.UIP.DataView.PropertyChangingEventArgs e)
        {
            // Any body field edit is echoed back unchanged in a RefreshBody result whose HeadBody
            // marker is Body. Nothing is recalculated or cancelled.
            log.Debug("Enter into bodyData_PropertyChanging");
            TaskResult result = new TaskResult("RefreshBody");
            NamedValue namedValueResult = result.AddNamedValue("HeadItem");
            NamedValue namedValueResult1 = result.AddNamedValue("HeadBody");
            namedValueResult1.Add("HeadBody", "Body");
            
            namedValueResult.Add(e.Name, e.NewValue);

            OnNotify(result);
        }
        #endregion

        #region test 测试
        /// <summary>
        /// Writes the main header fields to the log, and writes nothing unless debug logging is
        /// enabled.
        /// </summary>
        private void LogViewData()
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(">>>>>>>>>>>>>>>>销售配额信息>>>>>>>>>>>>");
                log.Debug("OID:" + this.quotaViewData.Header.OID);
                log.Debug("编码:" + this.quotaViewData.Header.cSPQuotaCode);
                log.Debug("每月销售任务:" + this.quotaViewData.Header.mSaleroomPerMonth);
                log.Debug("配额因子:"+this.quotaViewData.Header.fSPQuotaGene);
                log.Debug("销售模式名称:" + this.quotaViewData.Header.SalModeName);
                log.Debug(">>>>>>>>>>>>>>>>销售配额信息结束>>>>>>>>>>>>");
            }
        }
        #endregion
    }
}
