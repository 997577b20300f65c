/*
 * Part lookups. Each method reads one or two named values from the parameter, calls one BOPart
 * method and returns the answer. GetIdByInvFree builds its business object and ServiceReturn by
 * hand, unwrapping before it reads and wrapping with _WrapObject. The other methods go through
 * _NewBO and _Return.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>
    /// The part facade: the part of an inventory code and its free items ("InvCode", "Free"), the
    /// parts by id ("PartId", "PartIds"), inventory codes ("InvCodes"), BOM ("BomId"), order
    /// ("MoId", "MoDId") and drawing number ("EngineerFigNo").
    /// </summary>
    public class BFPart : BFBasObject
    {
        public IServiceReturn GetIdByInvFree(IQueryParameterBase param)
        {
            // Unwraps first, as _NewBO would, so that InvCode and Free are read from the unwrapped
            // parameter.
            _UnWrapObject(param);
            BOPart bo = new BOPart();
            // Passes the user context to the business object the same way _NewBO does.
            UserContextHelper.TransUserContext(this, bo);
            IServiceReturn serviceReturn = new ServiceReturn();
            // Free is cast to string[]; null passes as null, and any other array or list type
            // throws.
            serviceReturn.Datas.DataObject = bo.GetIdByInvFree((string)param["InvCode"], (string[])param["Free"]);
            return _WrapObject(param, serviceReturn);
        }

        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOPart>(param).LoadById((int)param["PartId"]));
        }

        public IServiceReturn IsPartIdExist(IQueryParameterBase param)
        {
            // Reads the same PartId key as LoadById but asks only whether the part exists.
            return _Return(param, _NewBO<BOPart>(param).IsPartIdExist((int)param["PartId"]));
        }

        public IServiceReturn GetPartDsByInvFree(IQueryParameterBase param)
        {
            // Same keys as GetIdByInvFree, but it returns the part data set instead of the id, and
            // through _Return.
            return _Return(param, _NewBO<BOPart>(param).GetPartDsByInvFree((string)param["InvCode"], (string[])param["Free"]));
        }

        public IServiceReturn GetPartDsByInvCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOPart>(param).GetPartDsByInvCode((string)param["InvCode"]));
        }

        public IServiceReturn RetrieveByPartIds(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOPart>(param).RetrieveByPartIds((int[])param["PartIds"]));
        }

        public IServiceReturn RetrieveByInvCodes(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOPart>(param).RetrieveByInvCodes((string[])param["InvCodes"]));
        }

        public IServiceReturn RetrieveByBomId(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOPart>(param).RetrieveByBomId((int)param["BomId"]));
        }

        public IServiceReturn RetrieveByEcnBomId(IQueryParameterBase param)
        {
            // Reads the same BomId key as RetrieveByBomId; only the business-object method
            // differs.
            return _Return(param, _NewBO<BOPart>(param).RetrieveByEcnBomId((int)param["BomId"]));
        }

        public IServiceReturn RetrieveByMoId(IQueryParameterBase param)
        {
            // MoId and MoDId are separate keys, both boxed ints, read by this method and
            // RetrieveByMoDId.
            return _Return(param, _NewBO<BOPart>(param).RetrieveByMoId((int)param["MoId"]));
        }

        public IServiceReturn RetrieveByMoDId(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOPart>(param).RetrieveByMoDId((int)param["MoDId"]));
        }

        public IServiceReturn LoadByEngineerFigNo(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOPart>(param).LoadByEngineerFigNo((string)param["EngineerFigNo"]));
        }
    }
}
