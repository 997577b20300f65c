/*
 * Exposes BOM copy, variation saving and log clearing as service calls marked
 * EnterpriseServiceOption.Required. Each method unwraps its parameter and reads keyed values from
 * it. It then passes the caller's user context to a new BOBomProcess, calls that object, and puts
 * the result into a ServiceReturn that is wrapped back against the same parameter. The user
 * context is transferred before the business object is used, and each wrap follows the unwrap of
 * the same param.
 */
namespace SelsaRo.U8.BO.BF
{
	using System.Collections;

    using SelsaRo.U8.WELNOREN.BF;
	using SelsaRo.U8.WELNOREN.DAC;
	using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.BO;
    using SelsaRo.U8.WELNORENCommon.GSetup;
	using SelsaRo.U8.Framework;
	using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.DBConnection;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Common;
    using SelsaRo.U8.Framework.ServiceMarkable;
    using SelsaRo.U8.BO.BE;
    using SelsaRo.U8.BO.BO;

    [ServiceVisible(true)    
    ,EnterpriseService(EnterpriseServiceOption.Required)
    ]
    public class BFBomProcess :BFObject	
	{
		
        public IServiceReturn BomCopy(IQueryParameterBase param) {
            this._UnWrapObject(param);
            int iBomID=int.MinValue;
            StandardBomDs ds=null;

            // The direct cast needs the "BomId" entry to be a boxed int; a null or non-int value
            // makes it throw.
            iBomID = (int)param["BomId"];
            BOBomProcess bo = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bo);
            ds = bo.BomCopy(iBomID);

            IServiceReturn result = new ServiceReturn();
            result.Datas.DataObject = ds;

            return _WrapObject(param, result);
        }
		
		
        
        public IServiceReturn SaveVariation(IPersistParameterBase param)
        {
            this._UnWrapObject(param);

            EnumBomState bomStatus;
            int iBomID;
            int iStatus;
            int iMode;

            bomStatus = (EnumBomState)param["BomStatus"];
            iBomID = (int)param["BomId"];
            iStatus = (int)param["Status"];
            iMode = (int)param["Mode"];

            IServiceReturn result = new ServiceReturn();
            // Preset to 1 so the early returns below report 1 without calling the business object;
            // when the save runs, this is replaced by its return value.
            result.Datas.DataObject = 1;

            // Each of the three listed states reaches the save only when its matching option is
            // on. For example, a CLStatus request with BoLogCLStatus false returns 1 at once. Any
            // state not listed here always reaches the save.
            if (bomStatus == EnumBomState.CLStatus)
            {
                if (!MParameters.Instance.Options.BoLogCLStatus)
                {
                    return _WrapObject(param, result);
                }
            }
            else if (bomStatus == EnumBomState.NAStatus)
            {
                if (!MParameters.Instance.Options.BoLogNAStatus)
                {
                    return _WrapObject(param, result);
                }
            }
            else if (bomStatus == EnumBomState.OPStatus)
            {
                if (!MParameters.Instance.Options.BoLogOPStatus)
                {
                    return _WrapObject(param, result);
                }
            }

            BOBomProcess bo = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bo);
            int ret = bo.SaveVariation(iBomID, iStatus, iMode);
            result.Datas.DataObject = ret;

            return _WrapObject(param, result);
        }
		
		
		
		public IServiceReturn LogClear(IPersistParameterBase param)
		{
			this._UnWrapObject(param);

            // The "args" entry must hold a Hashtable; it is handed unchanged to LogClear, and that
            // call's integer result becomes the returned data.
            Hashtable hash = (Hashtable)param["args"];            

            BOBomProcess bo = new BOBomProcess();
            UserContextHelper.TransUserContext(this, bo);
            int intRef = bo.LogClear(hash);

            IServiceReturn result = new ServiceReturn();
            result.Datas.DataObject = intRef;

			return _WrapObject(param, result);
		}
	}
}
