/*
 * Handles the customer care page's tasks: loading care definitions and their records, saving or
 * deleting a definition, deleting records, and generating records from a query. Each task reads
 * its inputs from task, creates a query or business object and binds it to the login context with
 * LoginProductContext.SetContext before calling it. The first warning or any exception is turned
 * into TaskResult messages through ResourceConvert.Converse instead of propagating. The shared
 * view holds the HeadData and BodyData tables that Load builds. Save reads HeadData back by row
 * index, so it depends on Load having filled the view of the same instance, and HeadData row adds
 * and deletes arrive through the RowChanging handler wired in Load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.ViewDO.CustCare;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.UIP.DataView;

using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
	/// 客户关怀页面流程控制类 
	/// </summary>
	public class CusCareController : ControllerBase 
	{
        public CusCareController()
        {
        }

        #region 成员变量
        /// <summary>
        /// Both IDs are kept between tasks. Load and ShowCareRecord overwrite them only when task
        /// carries the key, so a missing key reuses the previous value, or null on a fresh
        /// instance.
        /// </summary>
        private string _cusCareID;    //客户关怀OID
        private string _careType;    //关怀类别

        /// <summary>
        /// One view per controller instance; tables added to it by Load stay available to later
        /// tasks such as Save through CustCareList.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        private static readonly ILog log = LogManager.GetLogger(typeof(CusCareController));
        #endregion

        #region 属性

        protected string CustCareID
        {
            get { return this._cusCareID; }
            set { this._cusCareID = value; }
        }

        protected string CareType
        {
            get { return this._careType; }
            set { this._careType = value; }
        }
        #endregion

        #region Load
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        [Task("Load")]
		protected string Load()
		{
            try
            {
                if (task.Contains("CustCareID"))
                {
                    CustCareID = (string)task["CustCareID"];
                }
                if (task.Contains("CareType"))
                {
                    CareType = (string)task["CareType"];
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("Beginning the CustCare! Executing CustCareController.Load()");
                    log.Debug("CustCareID =: " + CustCareID);
                    log.Debug("CareType =:" + CareType);
                }

                CustCareQueryBF custCare = new CustCareQueryBF();

                // The query object is bound to the login context before any query runs on it.
                LoginProductContext.SetContext(custCare);

                ArrayList careTypes = new ArrayList();
                ArrayList careRecords = new ArrayList();

                if (log.IsDebugEnabled)
                {
                    log.Debug("Beginning GetBasicCustCares()");
                }

                // HeadData is built from the basic care definitions, while BodyData holds the
                // records selected by the current CustCareID and CareType.
                careTypes = custCare.GetBasicCustCares();

                if (log.IsDebugEnabled)
                {
                    log.Debug("Beginning GetCustCareRecords()");
                }

                careRecords = custCare.GetCustCareRecords(CustCareID, CareType);

                // Only the first warning is reported; later warnings in the context are not
                // converted.
                if (custCare.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(custCare.context.warnings[0] as BizException, TaskResult, "");
                }
          
                if (log.IsDebugEnabled)
                {
                    log.Debug("Ending GetCustCareRecords()");
                }

                EntityTable entityTable = new EntityTable(careTypes, typeof(CustCareBasicViewData));

                EntityTable entityTable2 = new EntityTable(careRecords, typeof(CustCareRecordViewData));

                // The handlers are attached only to HeadData, so adding or deleting a definition
                // row reaches the business layer, while BodyData changes raise nothing here.
                entityTable.RowChanging += new RowChangingEventHandler(this.CustCareTable_RowChanging);
                entityTable.PropertyChanging += new PropertyChangingEventHandler(this.CustCareTable_PropertyChanging);

                view.AddTable("HeadData", entityTable);
                view.AddTable("BodyData", entityTable2);

                TaskResult.Add("DataView", view);
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.Load()" + biz.Message);
                }

            }
            catch (Exception ex)
            {
                // Any other exception is wrapped in a BizException so the page gets it in the same
                // form. The task still returns OK, so callers must look at TaskResult to detect
                // failure.
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");
                
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.Load()" + ex.Message);
                }

            }

            return "OK";
        }

        #endregion 

        #region ShowCareRecord
        /// <summary>
        /// Refreshes only the records for the current definition and type, without reloading the
        /// definition list or wiring any handlers.
        /// </summary>
        [Task("ShowCareRecord")]
        protected string ShowCareRecord()
        {
            try
            {
                if (task.Contains("CustCareID"))
                {
                    CustCareID = (string)task["CustCareID"];
                }
                if (task.Contains("CareType"))
                {
                    CareType = (string)task["CareType"];
                }

                if (log.IsDebugEnabled)
                {
                    log.Debug("Executing CustCareController.ShowCareRecord()");
                    log.Debug("CustCareID =: " + CustCareID);
                    log.Debug("CareType =:" + CareType);
                }

                CustCareQueryBF custCare = new CustCareQueryBF();

                LoginProductContext.SetContext(custCare);

                ArrayList careRecords = new ArrayList();

                if (log.IsDebugEnabled)
                {
                    log.Debug("Beginning GetCustCareRecords()");
                }

                careRecords = custCare.GetCustCareRecords(CustCareID, CareType);

                if (custCare.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(custCare.context.warnings[0] as BizException, TaskResult, "");
                }

                if (log.IsDebugEnabled)
                {
                    log.Debug("Ending GetCustCareRecords()");
                }

                EntityTable entityTable = new EntityTable(careRecords, typeof(CustCareRecordViewData));

                // BodyData is added to the same view that Load filled, and the view is placed in
                // TaskResult again under DataView.
                view.AddTable("BodyData", entityTable);

                TaskResult.Add("DataView", view);
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.ShowCareRecord()" + biz.Message);
                }

            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.ShowCareRecord()" + ex.Message);
                }

            }
            return "OK";
        }
        #endregion

        #region Save

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
		[Task("Save")]
        protected string Save()
        {
            try
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Starting the method of SAVE: ");
                }

                // CustCareIndex is a row position in HeadData, and the entity at that position is
                // what CustCareBF.Save receives.
                int idx = Convert.ToInt32(Task["CustCareIndex"]);

                CustCareBasicViewData custCare = (CustCareBasicViewData)this.CustCareList[idx];

                if (log.IsDebugEnabled)
                {
                    log.Debug("cCusCareCode =; " + custCare.cCusCareCode);
                    log.Debug("bcCusCareType =; " + custCare.bcCusCareType);
                    log.Debug("cCusCareTopic =; " + custCare.cCusCareTopic);
                    log.Debug("cCusCareDesc =; " + custCare.cCusCareDesc);
                }

                CustCareBF custCareBF = new CustCareBF();

                LoginProductContext.SetContext(custCareBF);

                custCareBF.Save(custCare);

                // Save can report problems as warnings in the business object's context as well as
                // by exception, so both are checked.
                if (custCareBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(custCareBF.context.warnings[0] as BizException, TaskResult, "");
                }

            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CusCareController.Save()" + biz.Message);
                }

            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CusCareController.Save()" + ex.Message);
                }

            }

            return "OK";

        }
        #endregion

        /// <summary>
        /// Reads HeadData from view; within this class only Load adds that table.
        /// </summary>
        protected EntityTable CustCareList
        {
            get { return (EntityTable)this.view.GetTable("HeadData"); }
        }
        private void CustCareTable_RowChanging(object sender,RowChangingEventArgs e)
		{
            try
            {
                CustCareBF custCareBF = new CustCareBF();

                LoginProductContext.SetContext(custCareBF);

                // Only AddRow and DeleteRow are handled; other row actions fall through and do
                // nothing beyond creating the business object.
                switch (e.RowAction)
                {
                    case RowActionEnum.AddRow:

                        #region AddRow

                        if (log.IsDebugEnabled)
                        {
                            log.Debug("Starting the method of ADD: ");
                        }

                        // Replacing e.Entity gives the new row the entity built by Create instead
                        // of the one the table supplied.
                        e.Entity = custCareBF.Create();

                        if (custCareBF.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse(custCareBF.context.warnings[0] as BizException, TaskResult, "");
                        }
                        // TaskResult, with any converted warning, is passed to OnNotify after each
                        // handled row change.
                        this.OnNotify(base.TaskResult);

                        break;
                        #endregion

                    case RowActionEnum.DeleteRow:

                        #region DeleteRow

                        // DeleteCustCare catches its own errors, so OnNotify still runs when
                        // removal fails.
                        DeleteCustCare(e.Entity);

                        this.OnNotify(base.TaskResult);
                        break;
                        #endregion
                }
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.CustCareTable_RowChanging()" + biz.Message); 
                }

            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.CustCareTable_RowChanging()" + ex.Message);
                }
            }
		}

        /// <summary>
        /// 删除客户关怀
        /// </summary>
        /// <param name="entity"></param>
        private void DeleteCustCare(object entity)
        {
            try
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Starting the method of DELETE CustCare: ");
                }

                CustCareBF custCareBF = new CustCareBF();

                LoginProductContext.SetContext(custCareBF);

                // Removal goes by the entity's OID. The entity must be a CustCareBasicViewData;
                // any other type fails the cast and lands in the generic catch below.
                custCareBF.Remove(((CustCareBasicViewData)entity).OID);

                if (custCareBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse( custCareBF.context.warnings[0] as BizException, TaskResult, "");

                }
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.DeleteCustCare()" + biz.Message); 
                }
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.DeleteCustCare()" + ex.Message);
                }
            }
        }

        #region 删除关怀记录
        /// <summary>
        /// 删除客户关怀记录
        /// </summary>
        /// <returns></returns>
		[Task("DelCareRecord")]
        private string DelCareRecord()
        {
            try
            {
                //删除的关怀记录ID
                string recordID = (string)task["CareRecordID"];

                if (log.IsDebugEnabled)
                {
                    log.Debug("Starting the method of DELETE CareRecord: ");
                }

                CustCareBF custCareBF = new CustCareBF();

                LoginProductContext.SetContext(custCareBF);

                custCareBF.RemoveRecord(recordID);

                if (custCareBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(custCareBF.context.warnings[0] as BizException, TaskResult, "");
                }

                this.OnNotify(base.TaskResult);
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.DeleteCareRecord()" + biz.Message); 
                }
                // Unlike the other tasks, this one returns Error when an exception occurs; a
                // converted warning alone still ends in OK.
                return "Error";
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.DeleteCareRecord()" + ex.Message);
                }
                return "Error";
            }

            return "OK";
        }

        #endregion

		private void CustCareTable_PropertyChanging(object sender, PropertyChangingEventArgs e)
		{
			TaskResult result=new TaskResult("RefreshCustCare");
        }

        #region Filter

        /// <summary>
        /// Returns OK without reading task or changing view.
        /// </summary>
        [Task("Filter")]
        private string Filter()
        {
            return "OK";
        } 
        #endregion

        #region ShowCareFilter

        /// <summary>
        /// Like Filter, it returns OK with no other effect.
        /// </summary>
        [Task("ShowCareFilter")]
        private string ShowCareFilter()
        {
            return "OK";
        }
        #endregion
        /// <summary>
		/// 手工生成客户关怀
		/// </summary>
		/// <returns></returns>
		[Task("GenerateCustCare")]
		private string GenerateCustCare()
		{
			//序列化得到的客户关怀查询条件QueryXML

			try
			{
				if (log.IsDebugEnabled)
				{
					log.Debug("Starting the mothed of GenerateCustCare()");
				}

				// QueryXML and CustCareOID are passed unchanged to CreateRecord, which does the
				// generation.
				string queryXml = (string)task["QueryXML"];

                string custCareOID = (string)task["CustCareOID"];

                if (log.IsDebugEnabled)
                {
                    log.Debug("custCareOID =: " + custCareOID);
                }

                CustCareBF custCareBF = new CustCareBF();

                LoginProductContext.SetContext(custCareBF);

                custCareBF.CreateRecord(queryXml, custCareOID);

                if (log.IsDebugEnabled)
                {
                    log.Debug("Ending GenerateCustCare()");
                }

                if (custCareBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(custCareBF.context.warnings[0] as BizException, TaskResult, "");
                }
			
                // Listeners are notified even when a warning was converted; when an exception
                // occurs, the catch blocks convert it and OnNotify is skipped.
                this.OnNotify(base.TaskResult);
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.GenerateCustCare()" + biz.Message);
                }

            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");

                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.UIP.Controller.CustCareController.GenerateCustCare()" + ex.Message);
                }
            }

            return "OK";
		}
		

    }
}
