/*
 * Serves operation and resource loads by id or by code for BFBas, and defines __NewBO, which the
 * other BFBas parts also use.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The standard operation and resource references of the shop-floor screens ("OperationId", "ResId", "Code").</summary>
    public partial class BFBas
    {
        /// <summary>
        /// Unwraps the parameter, then gives this facade's user context to a new BOBas. Callers
        /// write __NewBO(param).Method(param[...]), and because C# evaluates the receiver before
        /// the arguments, the unwrap always comes before the entry reads.
        /// </summary>
        private BOBas __NewBO(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            BOBas bo = new BOBas();
            UserContextHelper.TransUserContext(this, bo);
            return bo;
        }

        public IServiceReturn LoadOperationById(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadOperationById((int)param["OperationId"]));
        }

        public IServiceReturn LoadOperationByCode(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadOperationByCode((string)param["Code"]));
        }

        public IServiceReturn LoadResourceById(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadResourceById((int)param["ResId"]));
        }

        public IServiceReturn LoadResourceByCode(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadResourceByCode((string)param["Code"]));
        }
    }
}
