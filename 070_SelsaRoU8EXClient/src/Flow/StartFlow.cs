/*
 * Entry flow that installs the product context handed in by the host and, when it ends, clears
 * cached enumeration data and releases resources through a VoucherQueryBF. Start reads
 * task["PRODUCTCONTEXT"], casts it to ProductContext and stores it in the static
 * LoginProductContext.ProductContext. It returns null instead of a TaskResult.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.Rule;
using EnumData = SelsaRo.U8.EX.Framework.Rule.EnumData;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Client;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class StartFlow : IFlow
    {
        public StartFlow()
        {
            LogInfo.Log("create StartFlow...");
        }
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            LogInfo.Log2("Flow Start...");
            // The cast throws InvalidCastException if the entry holds another type.
            LoginProductContext.ProductContext = (ProductContext)task["PRODUCTCONTEXT"];
            LogInfo.Log2("end Flow Start...");
            return null;
        }

        public void End()
        {
            // Any exception from clearing or releasing is caught and dropped, so End does not
            // throw from these steps.
            try
            {
                EnumData.ClearStaticCache();
                VoucherQueryBF queryBf = new VoucherQueryBF();

                // The context is set on the facade before ReleaseResource is called on it.
                LoginProductContext.SetContext(queryBf);
                queryBf.ReleaseResource();
            }
            catch (Exception)
            {

            }
        }

        #endregion IFlow 成员
    }
}
