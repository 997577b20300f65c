/*
 * Runs the low-level code calculation for BOMs as one batch call to BOMExecutor, passing false as
 * its flag. Persistence errors from that call are kept as a dataset instead of thrown.
 * GetCheckError returns them once and then clears them.
 */
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.BO.UIP
{
    #region 低层码计算

    public class BO01004 : DPProcess
    {
        private DataSet __errorDs;
        #region constructor

        public BO01004()
            : base("BO")
        { }

        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            schemaName = "BO01002";
            return true;
        }

        #endregion


        #region 属性

        public string ProcessDesc
        {
            get
            {
                CResource res = CResource.CreateResource("U8.BOM.UIP.BO01004.LowLevelCodeProcessDesc");

                return ResourceFormatter.Format(res);
            }
        }
        #endregion

        #region base方法实现

        public override void Process()
        {
            try
            {
                // No inputs are needed; any persistence error ends up in __errorDs.
                BOMExecutor.BFBomProcess_CalLowLevelCode(false, this);
            }
            catch (WELNORENPersistenceError umpe)
            {
                this.__errorDs = umpe.ErrorDataSet;
            }
        }
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // Reading the errors clears them, so a second call returns null until another run
            // fails.
            errorDataSet = this.__errorDs;
            this.__errorDs = null;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
        }
        #endregion

    }
    #endregion
}
