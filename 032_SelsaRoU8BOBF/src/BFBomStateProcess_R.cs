/*
 * Changes the state of a single BOM after checking the caller's permission for that change:
 * unaudit, audit, unabate, disuse, or a type named in the request. Every entry point unwraps its
 * parameter and funnels into __ChangeState. That method reads the BOM id and the "UFTS" bytes and
 * maps the state type to a permission level. It throws if the check fails and otherwise calls
 * BOStateProcess.ChangeState inside its own transaction scope.
 */
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.BO.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.BO.BF
{
    [ServiceVisible(true)]
    public class BFBomStateProcess_R : BFObject
    {
        public IServiceReturn Unauditing(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
            return this.__ChangeState(SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Unauditing
                , aPara);
        }

        public IServiceReturn Auditing(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
            return this.__ChangeState(SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Auditing
                , aPara);
        }

        public IServiceReturn Unabate(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
            return this.__ChangeState(SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Unabate
                , aPara);
        }

        public IServiceReturn Disuse(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
            return this.__ChangeState(SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.Disuse
                , aPara);
        }

        public IServiceReturn ChangeState(IPersistParameterBase aPara)
        {
            this._UnWrapObject(aPara);
            // The type comes from "ProcessType" in the request, so any value the enum cast accepts
            // reaches the mapping in __ChangeState, including ones that map to None.
            SelsaRo.U8.WELNOREN.Common.EnumStateProcessType type
                = (SelsaRo.U8.WELNOREN.Common.EnumStateProcessType)
                    aPara["ProcessType"];
            return this.__ChangeState(type
                , aPara);
        }

        private IServiceReturn __ChangeState(SelsaRo.U8.WELNOREN.Common.EnumStateProcessType aProType
            , IPersistParameterBase aPara)
        {
            // Both values are cast directly: "BomID" must hold an int, and "UFTS" must hold a byte
            // array or null. The bytes are handed to ChangeState unchanged.
            int id = (int)aPara["BomID"];
            byte[] ufts = (byte[])aPara["UFTS"];
            BOBomProcess _check = new BOBomProcess();
            UserContextHelper.TransUserContext(this, _check);
            EnumAuthControlType authType;
            // Same mapping as the batch service: Unauditing and Auditing check their own levels,
            // Unabate and Disuse check Delete, and anything else checks None.
            switch (aProType)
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
            // The batch path records a warning and moves on, but here a failed check throws a
            // business exception with the same permission resource, so ChangeState is never
            // reached.
            if (!_check.IsBomExistsByAuth(authType, id))
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(
                    SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BOM.1020019"));
            }
            BOStateProcess bo = new BOStateProcess();
            UserContextHelper.TransUserContext(this, bo);

            IServiceReturn result = new ServiceReturn();

            // The change runs in a scope created by CreateReuiresNewTransactionScope, and its
            // return value becomes the reply data. Complete is skipped if ChangeState throws.
            using (SelsaRo.U8.Framework.DBConnection.IU8TransactionScope ts = SelsaRo.U8.Framework.DBConnection.TransactionCreator.CreateReuiresNewTransactionScope())
            {
                result.Datas.DataObject
                    = bo.ChangeState(id, aProType, ufts);
                ts.Complete();
            }

            return this._WrapObject(aPara, result);
        }


    }
}
