using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.MPS.BO;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MPS.BF
{
    /// <summary>What the MPS facades share: a business object with the call's context.</summary>
    public abstract class BFMpsObject : BFObject
    {
        protected T _BO<T>(T bo) where T : SelsaRo.U8.WELNOREN.BO.BusinessObject
        {
            UserContextHelper.TransUserContext(this, bo);
            return bo;
        }
    }

    /// <summary>
    /// The workflow audit of a forecast (MP21, the workflow plug-in's calls): the arguments of the
    /// audit ("Args": VoucherId, VerifyState, ...) go to the forecast's workflow state.
    /// </summary>
    public partial class BFForecast
    {
        /// <summary>Approved: verify state 2, the forecast's lines active.</summary>
        public IServiceReturn WFAudit(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            Hashtable args = (Hashtable)param["Args"];
            _BO(new BOForecast()).UpdateWorkFlowState(System.Convert.ToInt32(args["VoucherId"]), 2, true);
            return _Return(param, true);
        }

        /// <summary>Approval undone: verify state 1, the forecast's lines inactive.</summary>
        public IServiceReturn WFUnAudit(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            Hashtable args = (Hashtable)param["Args"];
            _BO(new BOForecast()).UpdateWorkFlowState(System.Convert.ToInt32(args["VoucherId"]), 1, false);
            return _Return(param, true);
        }

        /// <summary>Any other decision (disagreed, or its undoing): the verify state the arguments give.</summary>
        public IServiceReturn UpdateWorkFlowState(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            Hashtable args = (Hashtable)param["Args"];
            _BO(new BOForecast()).UpdateWorkFlowState(System.Convert.ToInt32(args["VoucherId"]), System.Convert.ToInt32(args["VerifyState"]), null);
            return _Return(param, true);
        }
    }
}
