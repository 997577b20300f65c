/*
 * Abstract base for refer (source-selection) forms. Initialize records a fixed filter from the
 * incoming result and publishes the form key. GetData combines the user's filter with that fixed
 * filter, fetches rows through the subclass's GetSourceData, and caches them in data. Generate in
 * each subclass then reads from that cached data.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Server.BusinessFacade;

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    public abstract class ReferBase: IMControllerBase
    {
        private DataSet _data;
        protected string FixedFilterString;//默认查询条件，一般从单据发起的过滤条件，该条件恒定不变，与过滤的交集作为查询条件

        protected abstract string getMckey();

        SelsaRo.U8.IM.Server.BusinessFacade.OrderBF BF { get { SelsaRo.U8.IM.Server.BusinessFacade.OrderBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.OrderBF(); LoginProductContext.SetContext(bf); return bf; } }

        /// <summary>
        /// 数据集
        /// </summary>
        protected DataSet data
        {
            set { _data = value; }
            get { return _data; }
        }

        /// <summary>
        /// 按照参照类型获取参照源数据
        /// </summary>
        /// <returns></returns>
        protected abstract DataSet GetSourceData(string filterString, bool showStyle);

        /// <summary>
        /// Initializes the specified result.
        /// </summary>
        /// <param name="result">The result.</param>
        protected override void Initialize(TaskResult result)
        {
            // The filter is reset to empty first, so GetData's Trim call never meets null when no
            // FixedFilterString was supplied.
            FixedFilterString = "";
            if (result.Contains("FixedFilterString"))
                FixedFilterString = result.GetProperty("FixedFilterString").ToString();
            result.Add("M_CKEY", getMckey());
        }

        /// <summary>
        /// 插件菜单中通用的GetData
        /// </summary>
        /// <returns>Task's Status</returns>
        [Task("GetData")]
        public virtual string GetData()
        {
            ///取得私有过滤条件
            string filterString = " 1=1 ";
            // " 1=1 " gives every later clause something to join to. With FILTERSTRING "a=1" and
            // fixed "b=2", the result is " 1=1  and a=1 and b=2".
            if (Task.Contains("FILTERSTRING"))
            {
                 filterString = filterString + " and " + task.GetProperty("FILTERSTRING").ToString();
            }

            ///取得固定私有过滤条件
            if (FixedFilterString.Trim() != "")
                filterString +=" and "+FixedFilterString;

            bool showStyle = Convert.ToBoolean(task.GetProperty("SHOWALL"));
            // The result is kept in data because Generate selects the chosen rows from
            // data.Tables[0] without querying again.
            data = GetSourceData(filterString, showStyle);
            //处理列表数据
            ADODB.Recordset rd = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(data, "table");
            TaskResult.Add("LISTDATA", rd);
            return ("OK");
        }

        public abstract string Generate();
    }
}
