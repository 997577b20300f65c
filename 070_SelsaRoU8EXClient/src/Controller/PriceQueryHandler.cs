/*
 * Answers price queries for document rows. GetInventoryPrice passes a VoucherInfo and the system
 * price option to the price-management facade. SetFreeItemsInfoVoucherInfo fills that
 * VoucherInfo's free items from a source row.
 */
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common.PriceManagement;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Client;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.SystemInfo;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// <para>各种单据询价调用处理类</para>
    /// </summary>
    internal class PriceQueryHandler
    {
        /// <summary>
        /// 查询参照存货的价格
        /// </summary>
        /// <param name="info">产生价格的存货信息</param>
        /// <returns>价格查询结果</returns>
        public static PriceQueryResult GetInventoryPrice(VoucherInfo info)
        {
            PriceManagementBF pmBf = new PriceManagementBF();
            // The context is set on this facade before the price call; GetSysPriceOption,
            // evaluated as the call's argument, also reads LoginProductContext.
            LoginProductContext.SetContext(pmBf);
            return pmBf.GetPriceAcorrdingToPriceOption(info, GetSysPriceOption());
        }

        /// <summary>
        /// 为VoucherInfo设置自由项信息
        /// </summary>
        /// <param name="info">VoucherInfo</param>
        /// <param name="current">来源行</param>
        public static void SetFreeItemsInfoVoucherInfo(VoucherInfo info, UFDataRow current)
        {
            int count = 10;
            string freePrefix = "cfree";
            // Clearing first makes repeated calls replace the list rather than append, so it
            // always ends with exactly ten entries.
            info.FreeItems.Clear();
            for (int i = 1; i <= count; i++)
            {
                // Column names run from cfree1 to cfree10, so i = 3 reads the row's "cfree3"
                // value.
                string freeName = freePrefix + i.ToString();
                info.FreeItems.Add(current[freeName]);
            }
        }

        /// <summary>
        /// 获取系统的询价选项
        /// </summary>
        /// <returns>询价选项</returns>
        private static PriceOpt GetSysPriceOption()
        {
            // The option is read again on every query from the login context's calledContext.
            return OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).priceOpt;
        }
    }
}
