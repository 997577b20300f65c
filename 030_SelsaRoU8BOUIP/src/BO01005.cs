/*
 * Checks the logic of component substitutions down to a set number of levels, as one batch call to
 * BOMExecutor. The depth starts from the LevelNo parameter when the object is created and can be
 * overridden through TotLevel. Process rejects a depth below 1, then runs the check and keeps
 * persistence errors for GetCheckError to return once.
 */
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.BO.UIP
{
    #region 物料替代逻辑检查

    public class BO01005 : DPProcess
    {
        private DataSet __errorDs;
        /// <summary>
        /// Read from the parameters once, when the object is built, so a later change to LevelNo
        /// does not reach an existing instance.
        /// </summary>
        private int __totLevel = MParameters.Instance.LevelNo;
        #region constructor

        public BO01005()
            : base("BO")
        { }

        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            schemaName = "BO01005";
            return true;
        }

        #endregion


        #region 属性

        public string ProcessDesc
        {
            get
            {
                CResource res = CResource.CreateResource("U8.BOM.1011221");

                return ResourceFormatter.Format(res);
            }
        }

        public string TotLevel
        {
            get
            {
                return __totLevel.ToString();
            }
            set
            {
                // Empty text keeps the current depth; other text is converted with
                // DataConvertor.ToInt32.
                if (value.Length > 0)
                {
                    __totLevel = DataConvertor.ToInt32(value);
                }
            }
        }
        #endregion

        #region base方法实现

        public override void Process()
        {
            this.__errorDs = null;
            #region 执行前操作
            // A depth of zero or below stops here; for example, TotLevel set to "0" throws before
            // the check runs.
            if (__totLevel < 1)
            {
                //替代层次数必须大于或等于1.
                throw new U8MUIPException(-1011222, CResource.CreateResource("U8.BOM.8710002"));
            }
            #endregion
            try
            {
                // The depth is passed as it is; persistence errors are caught and stored below.
                BOMExecutor.BFBomProcess_LogicCheckForComponentSub(__totLevel, this);
            }
            catch (WELNORENPersistenceError umpe)
            {
                this.__errorDs = umpe.ErrorDataSet;
            }
        }
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            errorDataSet = this.__errorDs;
            this.__errorDs = null;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
        }
        #endregion
    }
    #endregion


}
