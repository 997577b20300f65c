/*
 * Loads customers split into distributed and undistributed lists, and assigns customers to a
 * person or removes that assignment. Init fills the shared view with the two tables named by the
 * constants. The other two tasks turn the strCustArr code array from task into CustomeViewData
 * items, each carrying a person code, and pass them to CustomerBF after binding it with
 * LoginProductContext.SetContext. Warnings and exceptions end up in TaskResult through
 * ResourceConvert.Converse and the tasks return OK; a null or empty code array instead returns
 * null before any business call.
 */
using System;
using System.Collections;

using log4net;

using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.ViewDO.Customer;

using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.BF.Customer;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
	/// 客户分配流程控制类 
	/// </summary>
	public class CusDistributeController:ControllerBase
	{
        /// <summary>
        /// Table names under which Init places the two customer lists in view.
        /// </summary>
        private static string DISTRIBUTE_TABLE = "Distribute";
        private static string UNDISTRIBUTE_TABLE = "UnDistribute";

        SelsaRo.U8.Framework.UIP.Model.DataView view;
        private static readonly ILog log = LogManager.GetLogger(typeof(CusDistributeController));
        public CusDistributeController()
		{
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
		}

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <returns></returns>
        [Task("Init")]
        protected string Init()
        {
            try
            { 
                CustomerQuery cusQuery = new CustomerQuery();

                LoginProductContext.SetContext(cusQuery);
                CustomeViewData distributeItem = new CustomeViewData();

                // Index 0 of the result is read as the distributed customers and index 1 as the
                // undistributed ones. When the result is null, both tables are built from null
                // lists.
                ArrayList queryResult = cusQuery.QueryBothDisAndUndis(distributeItem);
                ArrayList lstCoproration = null;
                ArrayList lstUndistribute = null;

                if (queryResult != null)
                {
                    lstCoproration = (ArrayList)queryResult[0];
                    lstUndistribute = (ArrayList)queryResult[1];
                }

                EntityTable entityDistribute = new EntityTable(lstCoproration, typeof(CustomeViewData));
                EntityTable entityUndistribute = new EntityTable(lstUndistribute, typeof(CustomeViewData));

               
                // Init only fills view; nothing is added to TaskResult here.
                view.AddTable(DISTRIBUTE_TABLE, entityDistribute);
                view.AddTable(UNDISTRIBUTE_TABLE, entityUndistribute);
            }
            catch (Exception ex)
            {
                // Every failure, business or not, is wrapped into a new BizException here, and the
                // method still returns OK.
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }

            return "OK";
        }

        #region 客户取消分配
        /// <summary>
        /// 客户取消分配
        /// </summary>
        /// <returns></returns>
        [Task("UnDistributeCust")]
        public string UnDistributeCust()
        {
            try
            {
                log.Debug("Enter into undis");
                string[] sarrCus = (string[])task["strCustArr"];

                string sNewPerson = (string)task["strPersonCode"];

                if (sarrCus == null||sarrCus.Length==0) return null;

                int iCusNumber = 0;
                // Customer codes count up to the first empty string: ["A","B","","C"] gives a
                // count of 2, so only A and B are processed. Null entries do not stop this count.
                for (iCusNumber=0;iCusNumber<sarrCus.Length;iCusNumber++)
                {
                    if (sarrCus[iCusNumber]=="")
                    {
                        break;
                    }
                }
                int iCusCount = iCusNumber;
                ArrayList lstCus = new ArrayList();
                CustomeViewData item=new CustomeViewData();
                for (iCusNumber =0 ;iCusNumber<iCusCount;iCusNumber++)
                {
                    if (sarrCus[iCusNumber]=="")
                    {
                        break;
                    }
                    item = new CustomeViewData();
                    item.cCusCode = sarrCus[iCusNumber];
                    // Both branches give sNewPerson's value: an empty code stays empty and null
                    // stays null.
                    if (sNewPerson == "")
                    {
                        item.cCusPPerson = "";
                    }
                    else
                    {
                        item.cCusPPerson = sNewPerson;
                    }
                    lstCus.Add(item);
                }

                CustomerBF cusBF = new CustomerBF();

                LoginProductContext.SetContext(cusBF);

                // Every item carries the same person code from strPersonCode.
                cusBF.UnDistributeCust(lstCus);

                if (cusBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(cusBF.context.warnings[0] as BizException, TaskResult, "");
                }

            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
                log.Debug("UnDistributeCust");
            }

            return "OK";
        }
        #endregion

        #region 客户分配
        /// <summary>
        /// 客户分配
        /// </summary>
        /// <returns></returns>
        [Task("DistributeCust")]
        public string DistributeCust()
        {
            try
            {
                string[] sarrCus = (string[])task["strCustArr"];

                string sNewPerson = (string)task["strPersonCode"];

                // bIsByAll must be present as a boxed bool; otherwise the unboxing cast fails and
                // the generic catch reports it.
                bool bIsByAll = (bool)task["bIsByAll"];

                string[] arrNewPerson = (string[])task["strPersonCodeArr"];

                if (arrNewPerson == null)
                    log.Debug("Error");
                if(arrNewPerson!=null)
                  log.Debug(arrNewPerson.Length);

                if (sarrCus == null|| sarrCus.Length==0) return null;

                int iCusNumber = 0;
                for (iCusNumber=0;iCusNumber<sarrCus.Length;iCusNumber++)
                {
                    if (sarrCus[iCusNumber]=="")
                    {
                        break;
                    }
                }
                int iCusCount = iCusNumber;
                ArrayList lstCus = new ArrayList();
                CustomeViewData item=new CustomeViewData();
                for (iCusNumber =0 ;iCusNumber<iCusCount;iCusNumber++)
                {
                    // Here a null entry also stops the loop, so the codes used are those before
                    // the first null or empty string.
                    if (sarrCus[iCusNumber] == null || sarrCus[iCusNumber].Equals(""))
                    {
                        break;
                    }
                    item = new CustomeViewData();
                    item.cCusCode = sarrCus[iCusNumber];

                    // With bIsByAll, person codes pair with customers by position, so
                    // strPersonCodeArr needs at least as many entries as the codes used; otherwise
                    // the single strPersonCode applies to every customer.
                    if (bIsByAll)
                    {
                        item.cCusPPerson = arrNewPerson[iCusNumber];
                    }
                    else
                    {
                        item.cCusPPerson = sNewPerson;
                    }
                    lstCus.Add(item);
                }

                CustomerBF cusBF = new CustomerBF();

                LoginProductContext.SetContext(cusBF);

                string strMsg = cusBF.DistributeCust(lstCus); 

                // A non-empty message returned by DistributeCust is turned into a BizException
                // under the RetablePowerError key and thrown, so it reaches TaskResult through the
                // catch below like any other business error.
                if (strMsg != null && !strMsg.Equals(""))
                {
                    MessageErrors error = new MessageErrors();
                    MessageError errorMes = new MessageError(strMsg);
                    error.AddError("RetablePowerError", errorMes);                   
                    throw new BizException(error);
                }

                // The first warning is rethrown instead of converted directly, taking the same
                // catch path.
                if (cusBF.context.warnings.Count > 0)
                {
                    throw (cusBF.context.warnings[0] as BizException);
                }
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, TaskResult, "");
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("DistributeCust" + ex.ToString());
                }
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");
            }

            return "OK";
        }

        #endregion
    }
}
