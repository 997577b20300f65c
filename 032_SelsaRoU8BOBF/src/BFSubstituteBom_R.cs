/*
 * Saves a standard BOM dataset and then runs the updates that depend on it. Save reads the first
 * StandardBom row to capture its row state, status, BOM id and parent id. It then marks the parent
 * part as having a BOM and persists the dataset through BOSubstituteBom. After that it adjusts
 * sharing or scrap data through BOBomProcess and records a variation. For new BOMs it also
 * generates item codes and returns any warning to the caller.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.BO.BO;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.BO.BF {


    #region 构造物料BOM

    /// <summary>
    /// 构造物料BOM
    /// </summary>
    [ServiceVisible(true)]
    [EnterpriseService(EnterpriseServiceOption.Required)] 
    public class BFSubstituteBom_R : BFObject {

        /// <summary>
        /// 保存物料BOM
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public IServiceReturn Save(IPersistParameterBase param) {
            base._UnWrapObject(param);

            StandardBomDs dataobj = (StandardBomDs)param.DataObject;
            // The row state is captured here, before the dataset is replaced by the save result,
            // and it drives every later branch.
            DataRowState _DataRowState = dataobj.StandardBom[0].RowState;
            EnumBomState _BomState;
            EnumVariationStatus _VaraionState;
            int _BomId, _ParentId;
            //先将父项物料状态修改
            if (_DataRowState == DataRowState.Deleted) {
                // A deleted row only exposes its Original version in ADO.NET, so status, BOM id
                // and parent id are read from DataRowVersion.Original.
                _BomState = (EnumBomState)(byte)dataobj.StandardBom[0]["Status", DataRowVersion.Original];
                _BomId = (int)dataobj.StandardBom[0]["BomId", DataRowVersion.Original];
                _ParentId = (int)dataobj.BomParent[0]["ParentId", DataRowVersion.Original];
                _VaraionState = EnumVariationStatus.Delete;
            } else {
                _BomState = (EnumBomState)dataobj.StandardBom[0].Status;
                _BomId = dataobj.StandardBom[0].BomId;
                _ParentId = dataobj.BomParent[0].ParentId;
                if (_DataRowState == DataRowState.Added)
                    _VaraionState = EnumVariationStatus.Insert;
                else
                    _VaraionState = EnumVariationStatus.Modify;
            }
            // 创建物料BOM时修改partision表PartBomStaus状态为’有’BOM
            BASExecutor.BFBasProcess_UpdBomPart(_ParentId, this);

            BOSubstituteBom BoSubstituteBom = new BOSubstituteBom();
            UserContextHelper.TransUserContext(this, BoSubstituteBom);

            dataobj = BoSubstituteBom.Save(dataobj);
            // For an added row the BOM id is taken from the dataset returned by the save, since
            // that is where the assigned id is read.
            if (_DataRowState == DataRowState.Added)
                _BomId = dataobj.StandardBom[0].BomId;

            BOBomProcess BomProcess = new BOBomProcess();
            UserContextHelper.TransUserContext(this, BomProcess);

            // Other row states, such as Unchanged, match no case and skip the sharing update.
            switch (_DataRowState) {
                case DataRowState.Added:
                    /// 增加Bom需要更新坯料数量
                    try {
                        // Add and delete failures are wrapped in a business exception with
                        // resource U8.BOM.1011046; the Modified branch is not wrapped, so its
                        // exceptions propagate unchanged.
                        BomProcess.AddSharingBom(_BomId);
                    }
                    catch (Exception exp) {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011046"), exp);
                    }
                    break;
                case DataRowState.Deleted:
                    /// 删除Bom需要更新坯料数量
                    try {
                        BomProcess.DeleteSharingBom(_BomId);
                    }
                    catch (Exception exp) {
                        throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011046"), exp);
                    }
                    break;
                case DataRowState.Modified:
                    /// 更新Bom需要更新坯料数量
                    BomProcess.UpdCommonBomPScrapByBomId(_BomId);
                    break;
            }

            IServiceReturn _1 = new ServiceReturn();
            // A deleted BOM returns -1 instead of an id.
            if (_DataRowState == DataRowState.Deleted)
                _1.Datas.DataObject = -1;
            else
                _1.Datas.DataObject = dataobj.StandardBom[0].BomId;

            // The variation uses the status captured before the save and, for added rows, the
            // newly assigned id.
            WELNOREN.BFDispatcher.BOMExecutor.BFBomProcess_SaveVariation(_BomState, _BomId, _VaraionState, EnumVariationMode.Standard, this);

            // 构造物料时根据设置自动产生物料件号
            if (_DataRowState == DataRowState.Added) {
                BOBomItemCode bi = new BOBomItemCode();
                UserContextHelper.TransUserContext(this, bi);
                CResource res = bi.InsertItemCode(_BomId);
                // The item-code result is added under the key ItemCodeWarning alongside the BOM
                // id, so the front end can show it.
                _1.Datas.Add("ItemCodeWarning", res);  // 将警告通过返回参数返回前台
            }

            return base._WrapObject(param, _1);
        }

        #endregion

    }
}
