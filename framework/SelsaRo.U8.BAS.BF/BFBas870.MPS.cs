/*
 * Serves plan code lookups and the lead time accumulation run through BOBas870, building each
 * service return by hand. Each method unwraps the parameter, calls the business object, sets
 * DataObject, and then calls _WrapObject with the same parameter.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The plan code references of the MPS screens ("Code", "ID").</summary>
    public partial class BFBAS870 : BFBasObject
    {
        /// <summary>
        /// Unlike BFBas's __NewBO, this one takes no parameter and does no unwrapping, so each
        /// caller must call _UnWrapObject itself first.
        /// </summary>
        private BOBas870 __NewBO()
        {
            BOBas870 bo = new BOBas870();
            UserContextHelper.TransUserContext(this, bo);
            return bo;
        }

        public IServiceReturn LoadPlanCodeRefByCode(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = __NewBO().LoadPlanCodeRefByCode((string)param["Code"]);
            return _WrapObject(param, serviceReturn);
        }

        public IServiceReturn LoadPlanCodeRefByID(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            IServiceReturn serviceReturn = new ServiceReturn();
            // "ID" is unboxed as int, so it must hold exactly an int.
            serviceReturn.Datas.DataObject = __NewBO().LoadPlanCodeRefById((int)param["ID"]);
            return _WrapObject(param, serviceReturn);
        }
    }

    /// <summary>The lead time accumulation of the items (MP03001).</summary>
    public partial class BFBasProcess : BFBasObject
    {
        /// <summary>
        /// Reads no entries but still unwraps before running, and returns whatever
        /// AccuLeadTimeProcess yields as DataObject.
        /// </summary>
        public IServiceReturn AccuLeadTimeProcess(IQueryParameterBase param)
        {
            _UnWrapObject(param);
            BOBas870 bo = new BOBas870();
            UserContextHelper.TransUserContext(this, bo);
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = bo.AccuLeadTimeProcess();
            return _WrapObject(param, serviceReturn);
        }
    }
}
