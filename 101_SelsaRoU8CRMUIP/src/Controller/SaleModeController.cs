/*
 * Serves the sales mode screens through task methods that list, create, show and delete sales
 * modes, using the SalesModeQuery and SalesModeBF business objects. Each loading task fills the
 * single per-instance view with EntityTables, HeadData for sales mode headers and BodyData for
 * phases, and adds it to TaskResult as "DataView". Add and LoadByOID first set saleModeViewData
 * and then call VoucherSchema, which builds BodyData from it. Every task returns "OK", and
 * failures, including the first warning reported by a business object, are converted into
 * TaskResult entries.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.Error;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.ViewDO.SalesMode;


namespace SelsaRo.U8.CRM.UIP.Controller
{
	/// <summary>
	/// 项目名:UIP
	/// 类名称:SaleModeController
	/// 文件名:SaleModeController
	/// 类说明:销售屡度类
	/// </summary>
	public class SaleModeController:ControllerBase
	{
        #region log
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SaleModeController));
        #endregion

		/// <summary>
		/// Shared by all tasks of this instance; each call adds its tables to the same object.
		/// </summary>
		private SelsaRo.U8.Framework.UIP.Model.DataView view;
		/// <summary>
		/// Holds the last result of Load's QueryAllSalesMode.
		/// </summary>
		private System.Collections.ArrayList salesModeArrList;
        /// <summary>
        /// The current sales mode that VoucherSchema reads; it is set by Add or LoadByOID.
        /// </summary>
        protected SalesModeViewData saleModeViewData;
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public SaleModeController()
		{
			view = new SelsaRo.U8.Framework.UIP.Model.DataView();
		}	

		[TaskAttribute("Load")]
		protected String Load()
		{
            try
            {
                SalesModeQuery queryBF = new SalesModeQuery();
                LoginProductContext.SetContext(queryBF);

                if (log.IsDebugEnabled) log.Debug("Enter into queryBF.QueryAllSalesMode");
                salesModeArrList = queryBF.QueryAllSalesMode();
                if (log.IsDebugEnabled) log.Debug("Exit queryBF.QueryAllSalesMode");
				// The first warning is raised as the error so that it reaches the BizException
				// catch below.
				if(queryBF.context.warnings.Count>0)
					throw (BizException)queryBF.context.warnings[0];
                if (salesModeArrList != null) log.Debug("salesModeArrList is not null");
                System.Collections.ArrayList headers = new ArrayList();
                // With no sales modes, Load returns early and adds no DataView to TaskResult.
                if (salesModeArrList == null || salesModeArrList.Count == 0)
                {
                    return "OK";
                }
                foreach (SalesModeViewData salesMode in salesModeArrList)
                {
                    SalesModeHeaderViewData svdHeader = salesMode.Header;
                    headers.Add(svdHeader);
                }
                // Only the first sales mode's phases fill BodyData, while HeadData lists the
                // headers of all modes. Example: three modes give three header rows and the phase
                // rows of mode 0.
                ArrayList arr = GetSalesPhases((SalesModeViewData)salesModeArrList[0]);
                log.Debug(arr.Count);
                EntityTable et1 = new EntityTable(headers, typeof(SalesModeHeaderViewData));
                EntityTable et2 = new EntityTable(arr, typeof(SalesPhaseViewData));
                view.AddTable("HeadData", et1);
                view.AddTable("BodyData", et2);

                base.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled) log.Debug("SaleModeController.Load:" + e.ToString());
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled) log.Debug("SaleModeController.Load:" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
		}

        public System.Collections.ArrayList GetSalesPhases(SalesModeViewData saleMode)
        {
            System.Collections.ArrayList phases = null;
            try
            {
                phases = new ArrayList();
                // phases is created before the loop. A failure while iterating Details therefore
                // returns the phases added so far, with the error converted into TaskResult,
                // rather than null.
                foreach (SalesPhaseViewData spd in saleMode.Details)
                {
                    phases.Add(spd);
                }
            }
            catch(BizException e)
            {
                if (log.IsDebugEnabled)
                    log.Debug("SaleModeController.GetSalesPhases:" + e.ToString());
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch(Exception e)
            {
                if (log.IsDebugEnabled)
                    log.Debug("SaleModeController.}:" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return phases;
        }

        [TaskAttribute("Add")]
        protected String Add()
        {
            try
            {
                // A new sales mode has an empty header and no details, so VoucherSchema produces
                // an empty BodyData table.
                saleModeViewData = new SalesModeViewData();
                SalesModeHeaderViewData headerViewData = new SalesModeHeaderViewData();
                ArrayList detailsViewData = new ArrayList();
                saleModeViewData.Header = headerViewData;
                saleModeViewData.Details = detailsViewData;
                VoucherSchema();
                base.TaskResult.Add("DataView", view);
            }
            catch(BizException e)
            {
                if (log.IsDebugEnabled)
                    log.Debug("SaleModeController.Add:" + e.ToString());
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch(Exception e)
            {
                if (log.IsDebugEnabled)
                    log.Debug("SaleModeController.Add" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
        }

        [TaskAttribute("Modify")]
        protected String Modify()
        {
            // Modify does no work and returns "OK".
            return "OK";
        }

        [TaskAttribute("LoadByOID")]
        private String LoadByOID()
        {
            try
            {
                // The sales mode is identified by the task's "OID" value, whereas delete reads
                // "SalesModeOID".
                string saleModeOID = (string)((NamedValue)task)["OID"];
                SalesModeQuery queryBF = new SalesModeQuery();
                LoginProductContext.SetContext(queryBF);
                if (log.IsDebugEnabled) log.Debug("Enter into salesModeBF.QuerySalesModeByOID");
                saleModeViewData = queryBF.QuerySalesModeByOID(saleModeOID);
                if (log.IsDebugEnabled) log.Debug("Exit salesModeBF.QuerySalesModeByOID");
                if(queryBF.context.warnings.Count>0)
					throw (BizException)queryBF.context.warnings[0];
                // VoucherSchema reads saleModeViewData exactly as it was just loaded.
                VoucherSchema();
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled)
                    log.Debug("SaleModeController.Modify:" + e.ToString());
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                    log.Debug("SaleModeController.Modify" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
        }

        [TaskAttribute("Delete")]
        protected String delete()
        {
            try
            {
                string saleModeOID = (string)((NamedValue)task)["SalesModeOID"];
                // Only the header OID is set, so the sales mode to delete is identified by that
                // OID alone.
                SalesModeViewData svd = new SalesModeViewData();
                SalesModeHeaderViewData headerData = new SalesModeHeaderViewData();
                headerData.OID = saleModeOID;
                svd.Header = headerData;
                SelsaRo.U8.CRM.BF.SalesModeBF bf = new SelsaRo.U8.CRM.BF.SalesModeBF();
                LoginProductContext.SetContext(bf);
                if (log.IsDebugEnabled) log.Debug("Enter SalesModeBF.DeleteSaleMode");
                bf.DeleteSaleMode(svd);
                if (log.IsDebugEnabled) log.Debug("after SalesModeBF.DeleteSaleMode");
                //若存在错误，导出
                if (bf.context.warnings.Count > 0)
                {
                    for (int i = 0; i < bf.context.warnings.Count; i++)
                        log.Debug("SalesMOdeBF Err:" + bf.context.warnings.ToString());
                    // Deletion errors arrive as the BF's warnings. The first one is raised so the
                    // catch converts it into TaskResult.
                    throw (BizException)bf.context.warnings[0];
                }
                if (log.IsDebugEnabled) log.Debug("Err num:" + bf.context.warnings.Count);
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled) log.Debug("SaleModeController.delete:" + e.ToString());
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled) log.Debug("SaleModeController.delete:" + e.ToString());
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            return "OK";
        }

        private void VoucherSchema()
        {
            // Relies on saleModeViewData having been set by Add or LoadByOID; while it is still
            // null, reading Details throws a NullReferenceException.
            EntityTable BodyTable = new EntityTable(saleModeViewData.Details, typeof(SalesPhaseViewData));
            view.AddTable("BodyData", BodyTable);
        }

      
        /// <summary>
        /// Returns replaceValue only when a is null. Example: ReplaceNull(null, "") returns "", and
        /// ReplaceNull("x", "") returns "x".
        /// </summary>
        private object ReplaceNull(object a, object replaceValue)
        {
            if (a == null)
                return replaceValue;
            else
                return a;

        }
    }
}
