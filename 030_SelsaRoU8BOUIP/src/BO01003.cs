/*
 * Deletes one part from BOMs as a batch process. The caller picks the part by inventory code and
 * free items, then calls Process. Process refuses to run when no part is chosen, when
 * BFBom_IsSubBomExist reports true for the part, or when common BOM parents share it; only then
 * does it ask BOMExecutor to delete the part. Persistence errors are stored instead of thrown and
 * are read once through GetCheckError.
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
using SelsaRo.U8.WELNOREN.BR;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.BO.UIP
{
    #region 物料删除

    public class BO01003 : DPProcess
    {
        private DataSet __errorDs;
        private PartRefItem part;
        /// <summary>
        /// -1 means no part is chosen; Process will not run while the id stays at -1.
        /// </summary>
        private int __delPartId = -1;

        #region constructor

        public BO01003()
            : base("BO")
        { }

        protected override bool _ApplyProcessXmlSchema(out string schemaName)
        {
            schemaName = "BO01003";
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

        public void SetOldPartId(string invCode, string[] freeItem)
        {

            this.__errorDs = null;
            // The id is reset before any check, so if the reference check throws, the process is
            // left with no part id rather than the previous one.
            this.__delPartId = -1;

            if (invCode.Length == 0)
            {
                this.__delPartId = -1;
                part = null;
                return;
            }

            //1.物料状态 2.物料模型 3.未进行批号配置 于此集中检查.
            BRReferenceBEChecker.PartCheck(invCode, freeItem);
            // The lookup runs only if the reference check above returns without throwing.
            part = PartRef.Instance.GetPartRefItem(invCode, freeItem);
            this.__delPartId = part.PartId;
        }

        public string InvAddCode
        {
            get
            {
                // Shows empty text when no valid part is chosen.
                if (PartRef.Instance.IsValidRefItem(this.part))
                {
                    return this.part.Inventory.InvAddCode;
                }
                return string.Empty;
            }

        }

        public string InvName
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(this.part))
                {
                    return this.part.Inventory.InvName;
                }
                return string.Empty;
            }
        }

        public string InvStd
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(this.part))
                {
                    return this.part.Inventory.InvStd;
                }
                return string.Empty;
            }
        }
        #endregion

        #region base方法实现

        public override void Process()
        {
            this.__errorDs = null;

            #region 执行前操作
            // Checks run in order: a part must be chosen, then BFBom_IsSubBomExist must be false,
            // then no common BOM parents may exist. The first failure throws, and nothing is
            // deleted.
            if (this.__delPartId == -1)
            {
                //物料(存货)不能为空!
                throw new U8MUIPException(-1011222, CResource.CreateResource("U8.BOM.1011222"));
            }

            //检查是否被用作子耆成本物料.
            if (BOMExecutor.BFBom_IsSubBomExist(this.__delPartId, this))
            {
                //物料被用作子耆成本物料，物料清单不能作废！
                throw new U8MUIPException(-1011224, CResource.CreateResource("U8.BOM.1011224"));
            }
            //检查是否被用作公用件(包含父级公用件)
            int[] parentIDs = BOMExecutor.BFBom_GetCmnBomParentIdBySharingId(this.__delPartId, this);

            // A null array and an empty array both let the deletion go ahead; a result such as [7]
            // blocks it.
            if (parentIDs != null && parentIDs.Length > 0)
            {
                //物料清单中的物料为公用件，作废不成功!
                throw new U8MUIPException(-1011224, CResource.CreateResource("U8.BOM.1011050"));
            }
            #endregion

            try
            {
                // A persistence failure here is kept as an error dataset instead of being thrown.
                BOMExecutor.BFBomProcess_BomPartDelete(this.__delPartId, this);
            }
            catch (WELNORENPersistenceError umpe)
            {
                this.__errorDs = umpe.ErrorDataSet;
            }
        }
        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // Errors are handed out once: the field is cleared after it is read.
            errorDataSet = this.__errorDs;
            this.__errorDs = null;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BO01003.Error");
        }
        #endregion
    }
    #endregion
}
