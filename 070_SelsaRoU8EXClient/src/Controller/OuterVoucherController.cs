/*
 * Loads and displays one outer voucher, read-only, chosen by the "objectId" and "ID" properties of
 * the task result. Both Initialize and the Refresh task go through GetVoucherById. That method
 * queries the outer voucher query facade, pushes the data set to the result and adds an
 * "OuterInfo" recordset. For the object ids "EX30" and "EX31", it first calls GetData on a stockup
 * or packing query facade.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class OuterVoucherController : ComplexVoucherControllerBase
    {
        public OuterVoucherController()
        {
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        protected override void Initialize(TaskResult result)
        { 
            // The first load and the Refresh task share this one path.
            GetVoucherById(result);
        }

        public override object CreateBF()
        {
            return null;
        }

        public override object CreateQueryBF()
        {
            OuterVoucherQueryBF bf = new OuterVoucherQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        protected override string GetDetailTablename()
        {
            return "OuterDetail";
        }

        protected override string GetHeaderTableName()
        {
            return "OuterHeader";
        }

        /// <summary>
        /// 获取QueryBF
        /// </summary>
        private object GetQueryBF(string objectid)
        {
            object bf = null;
            // "EX30" selects the stockup query facade and any other id selects the packing one.
            // The only caller passes just "EX30" or "EX31".
            if (objectid == "EX30")
            {
                bf = new StockupQueryBF();
                LoginProductContext.SetContext(bf as SelsaRo.U8.Framework.BizBase.IContextContainer);
            }
            else
            {
                bf = new PackingQueryBF();
                LoginProductContext.SetContext(bf as SelsaRo.U8.Framework.BizBase.IContextContainer);
            }
            return bf;
        }

        /// <summary>
        /// 根据id获取数据
        /// </summary>
        private void GetVoucherById(TaskResult result)
        {
            // Both values come from task result properties. Convert.ToInt32 throws if "ID" is not
            // numeric, and turns a null value into 0.
            string objectid = Convert.ToString(result.GetProperty("objectId"));
            int id = Convert.ToInt32(result.GetProperty("ID"));

            SelsaRo.U8.EX.ServerInterface.BF.IQueryBF stockupqueryBF;
            // For these two ids only, GetData is called on the matching query facade. Its return
            // value is not kept.
            if (objectid == "EX30" || objectid == "EX31")
            {
                stockupqueryBF = GetQueryBF(objectid) as IQueryBF;
                stockupqueryBF.GetData(id);
            }

            OuterVoucherQueryBF queryBF = CreateQueryBF() as OuterVoucherQueryBF;
            // _data must be assigned before SetDataToResult and the OuterInfo conversion, because
            // both read it.
            _data = queryBF.GetData(objectid, id);
            SetDataToResult(_data);

            // The "OuterInfo" table of the loaded data is turned into an ADODB recordset and added
            // to the task result under the same name.
            ADODB.Recordset outerInfo = Common.UFVoucherListDisplayConvertor.GetVoucherListRecordSet(this._data, "OuterInfo");
            base.TaskResult.Add("OuterInfo", outerInfo);
        }

        /// <summary>
        /// 重新获取数据
        /// </summary>
        [TaskAttribute("Refresh")]
        public string ReGetData()
        {
            // Reloads using the object id and ID already stored in the current task result.
            GetVoucherById(base.TaskResult);
            return "OK";
        }
    }
}
