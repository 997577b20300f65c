/*
 * Runs batch operations over a list of selected BOMs: adding, deleting, modifying and replacing
 * components, deleting BOMs, setting substitutes and changing state. Each public entry point
 * unwraps its parameter and hands __Execute a method of one shared BomBatchProcess instance, two
 * description resources, an operation-specific argument and the permission level to check.
 * __Execute walks the "SelectedBom" ids and checks permission for each one. It then calls the
 * operation and sorts the id into the success, warning or error list of a BatchProcessResult,
 * which is wrapped as the reply, so a failure on one BOM does not stop the rest.
 */
using System;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BO.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.BO.BF
{
    [ServiceVisible(true)]
    public class BFBomBatch_R : BFObject
    {
        #region private
        /// <summary>
        /// Resource recorded as the warning for any BOM that fails the permission check in
        /// __Execute.
        /// </summary>
        private SelsaRo.U8.Framework.Resource.CResource __authResource = CResource.CreateResource("U8.BOM.1020019");
        /// <summary>
        /// Backing field for _BatchProcess, created on first use.
        /// </summary>
        private BomBatchProcess __process;
        /// <summary>
        /// Signature every batch operation passed to __Execute must match: a single BOM id plus the
        /// operation-specific argument. __Execute never reads the bool return.
        /// </summary>
        private delegate bool DelegateBatchExecute(int aBomIDs, object aExecParam);
        #endregion

        /// <summary>
        /// 批量新增构件
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn BatchComponentAdd(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
           
            // "AddComponentDefine" is cast to BatchComponentDs and wrapped in AddComponentDefine
            // here. A value of another type makes the cast throw before any BOM is processed.
            return this.__Execute(_BatchProcess.ComponentAdd, aPara,
                CResource.CreateResource("U8.BOM.1020100")
                ,CResource.CreateResource("U8.BOM.1020101")
                , new AddComponentDefine((BatchComponentDs)aPara["AddComponentDefine"])
                , EnumAuthControlType.Modify);
        }

        /// <summary>
        /// 批量删除构件
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn BatchComponentDelete(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            // The delete filter goes through as a raw object, unlike the add and modify
            // definitions, which are wrapped first.
            return this.__Execute(_BatchProcess.ComponentDelete, aPara,
                 CResource.CreateResource("U8.BOM.1020102")
                 , CResource.CreateResource("U8.BOM.1020103"), aPara["ComponentDeleteFilter"]
                 , EnumAuthControlType.Modify);
        }

        /// <summary>
        /// 批量修改构件
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn BatchComponentModify(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            return this.__Execute(_BatchProcess.ComponentModify, aPara,
                 CResource.CreateResource("U8.BOM.1020104")
                 , CResource.CreateResource("U8.BOM.1020105"),
 new ModifyComponentDefine((BatchComponentDs)aPara["ModifyComponentDefine"])
                 , EnumAuthControlType.Modify);
        }

        /// <summary>
        /// 批量替代
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn BatchComponentReplace(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            return this.__Execute(_BatchProcess.ComponentReplace, aPara
                , CResource.CreateResource("U8.BOM.1020106")
                , CResource.CreateResource("U8.BOM.1020107")
            , aPara["ComponentReplaceFilter"]
            , EnumAuthControlType.Modify);
        }

        /// <summary>
        /// 批量删除bom
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn BatchBomDelete(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            // BOM deletion takes no extra argument and is checked against Delete permission rather
            // than Modify.
            return this.__Execute(_BatchProcess.BomDelete, aPara
                , CResource.CreateResource("U8.BOM.1020108")
                , CResource.CreateResource("U8.BOM.1020109")
                , null
                , EnumAuthControlType.Delete);
        }

        /// <summary>
        /// 批量设置替代
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn BatchSubstitutes(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            return __Execute(_BatchProcess.BatchSubstitutes, aPara,
                CResource.CreateResource("U8.BOM.1020110"),
                CResource.CreateResource("U8.BOM.1020110"),
                new SelsaRo.U8.BO.BE.BatchSubstitutesDefine((BatchComponentDs)aPara["BatchSubstitutesDefine"]),
                EnumAuthControlType.Modify);
            
        }

        /// <summary>
        /// 批量状态变更
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn BatchBomStateChange(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            // The state type is passed to StateProcess as its argument, and it also decides the
            // permission level checked for each BOM.
            SelsaRo.U8.WELNOREN.Common.EnumStateProcessType type
                = (SelsaRo.U8.WELNOREN.Common.EnumStateProcessType)aPara["ProcessType"];
            EnumAuthControlType authType;
            // Unabate and Disuse both require Delete permission, while Auditing and Unauditing
            // check their own levels. Any other type falls back to None.
            switch (type)
            {
                case SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Unauditing:
                    authType = EnumAuthControlType.Unauditing;
                    break;
                case SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Auditing:
                    authType = EnumAuthControlType.Auditing;
                    break;
                case SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Unabate:
                case SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Disuse:
                    authType = EnumAuthControlType.Delete;
                    break;
                default:
                    authType = EnumAuthControlType.None;
                    break;
            }
            return this.__Execute(_BatchProcess.StateProcess, aPara
                , CResource.CreateResource("U8.BOM.1020112") ,
                CResource.CreateResource("U8.BOM.1020113"),type, authType);
        }

        private IServiceReturn __Execute(DelegateBatchExecute aDelegate, IPersistParameterBase aPara
            ,CResource aProcessDesc, CResource aSuccessDesc, object aExecParm
            ,EnumAuthControlType authType)
        {
            // The keep-buffer flag stays on for the whole loop. It is switched off and ClearAll is
            // called once every id has been handled.
            SelsaRo.U8.BAS.BE.BASReferenceObject.SetKeepBufferBoxFlag(true);

            SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult result = new SelsaRo.U8.WELNOREN.Exceptions.BatchProcessResult(aProcessDesc);

            // Ids are processed in array order. An empty array yields a wrapped result with no
            // entries.
            int[] boms = (int[])aPara["SelectedBom"];

            // One permission checker, carrying this service's user context, is reused for every
            // id.
            BOBomProcess _check = new BOBomProcess();

            UserContextHelper.TransUserContext(this, _check);
            
            foreach (int b in boms)
            {
                try
                {
                    // Example: with SelectedBom {5, 7, 9}, suppose 7 fails this check and 9 throws
                    // inside the operation. Then 7 lands in WarningResult with the permission
                    // resource, 5 succeeds into SuccessResult, and 9 lands in ErrorResult. All
                    // three are returned together.
                    if (!_check.IsBomExistsByAuth(authType, b))
                    {
                        result.WarningResult.Add(b, __authResource);
                        continue;
                    }

                    // The delegate's target is the shared BomBatchProcess from _BatchProcess, and
                    // the user context is copied onto it before each call.
                    UserContextHelper.TransUserContext(this, aDelegate.Target as BomBatchProcess);

                    aDelegate(b, aExecParm);

                    result.SuccessResult.Add(b, aSuccessDesc);
                }
                catch (Exception ex)
                {
                    // Any exception is recorded against its id instead of propagating, so the
                    // remaining ids are still processed.
                    result.ErrorResult.Add(b, ex);
                }
            }

            SelsaRo.U8.BAS.BE.BASReferenceObject.SetKeepBufferBoxFlag(false);
            SelsaRo.U8.BAS.BE.BASReferenceObject.ClearAll();

            // The BatchProcessResult becomes the reply's data object, with its success, warning
            // and error entries keyed by BOM id.
            IServiceReturn ret = new ServiceReturn();
            ret.Datas.DataObject = result;

            return this._WrapObject(aPara, ret);
        }

        /// <summary>
        /// Lazily creates one BomBatchProcess per service object and returns that same instance
        /// afterwards, so every delegate built from it shares one target.
        /// </summary>
        protected BomBatchProcess _BatchProcess
        {
            get
            {
                if (this.__process == null)
                {
                    __process = new BomBatchProcess();
                }
                return __process;
            }
        }
    }
}
