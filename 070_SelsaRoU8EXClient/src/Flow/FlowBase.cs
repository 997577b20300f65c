/*
 * Gives flows a shared End step: it builds a voucher query facade, sets the current login context
 * on it and calls RemoveOption.
 */
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;


namespace SelsaRo.U8.EX.Client.Flow
{
    public class FlowBase
    {

        public static void RemoveOption()
        {
            VoucherQueryBF queryBF = new VoucherQueryBF();
            LoginProductContext.SetContext(queryBF);
            queryBF.RemoveOption();
        }

    }
}
