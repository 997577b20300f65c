/*
 * Turns each service call for the MRP, BRP and SRP runs and the order-list queries into one
 * business call. Every method first passes its parameter to _UnWrapObject, then reads typed values
 * from the parameter's named entries or its DataObject, runs the matching method on a new business
 * object given to _BO, and passes the business result to _Return, or true for the runs that return
 * nothing. The named entries are unboxed by cast, so each must hold exactly the type the cast
 * names.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.MPS.BF;
using SelsaRo.U8.MRP.BO;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MRP.BF
{
    // The facades of MRPExecutor's calls: a call BF<name>_<method> is the method of BF<name>.

    public class BFMrpProcess : BFMpsObject
    {
        public IServiceReturn MrpProcess(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            // MpsFlag is unboxed straight to EnumPlanType, which also accepts a boxed value of the
            // enum's underlying type.
            _BO(new BOMrpProcess()).MrpProcess((int)param["ProjectId"], (EnumPlanType)param["MpsFlag"]);
            return _Return(param, true);
        }

        public IServiceReturn RefreshOnlineOrder(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            _BO(new BOMrpProcess()).RefreshOnlineOrder();
            return _Return(param, true);
        }

        public IServiceReturn SrpProcess(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            _BO(new BOMrpProcess()).SrpProcess((DataSet)param.DataObject, (int)param["MpsProjId"], (int)param["MrpProjId"]);
            return _Return(param, true);
        }
    }

    public class BFBrpProcess : BFMpsObject
    {
        public IServiceReturn MQ04002GetSODs(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, _BO(new BOBrpProcess()).MQ04002GetSODs((Hashtable)param["paras"]));
        }

        public IServiceReturn IsExistMPSInInventory(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, _BO(new BOBrpProcess()).IsExistMPSInInventory());
        }

        public IServiceReturn IsExistMRPInInventory(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, _BO(new BOBrpProcess()).IsExistMRPInInventory());
        }

        public IServiceReturn BrpProcess(IPersistParameterBase param)
        {
            _UnWrapObject(param);
            // The BRP run itself is a method of BOMrpProcess; BOBrpProcess serves only the queries
            // above.
            _BO(new BOMrpProcess()).BrpProcess((DataSet)param.DataObject, (Hashtable)param["paras"]);
            return _Return(param, true);
        }
    }

    public class BFMrp : BFMpsObject
    {
        public IServiceReturn MQ04010GetSODs(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            return _Return(param, _BO(new BOBrpProcess()).MQ04010GetSODs((Hashtable)param["paras"]));
        }
    }
}
