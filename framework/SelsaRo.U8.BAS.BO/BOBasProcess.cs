using System.Collections;
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>
    /// The processes of the basic archives: the parts and order lines queued for the recount of
    /// their accumulated lead times, the stock of a lot, and whether a workflow controls an event.
    /// </summary>
    public class BOBasProcess : BusinessObject
    {
        private DACBasProcess __NewDAC()
        {
            return _DAC<DACBasProcess>();
        }

        /// <summary>Queues the part for the recount of its routing's accumulated lead time.</summary>
        public bool UpdSfcPart(int partId)
        {
            __NewDAC().Execute("UpdSfcPart", "@PartId", partId);
            return true;
        }

        /// <summary>Queues the part for the recount of its BOM's accumulated lead time.</summary>
        public bool UpdBomPart(int partId)
        {
            __NewDAC().Execute("UpdBomPart", "@PartId", partId);
            return true;
        }

        /// <summary>Queues the order line for the recount of its accumulated lead time.</summary>
        public bool UpdSfcMOrder(int moDId)
        {
            __NewDAC().Execute("UpdSfcMOrder", "@MoDId", moDId);
            return true;
        }

        public int GetCntByLotNo(string invCode, string[] freeItems, string whCode, string lotNo)
        {
            return __NewDAC().GetCntByLotNo(invCode, freeItems, whCode, lotNo);
        }

        /// <summary>Whether a workflow controls the event ("BizEventId") of the business object ("BizObjectId").</summary>
        public bool ControlByWF(Hashtable args)
        {
            return __NewDAC().ControlByWF((string)args["BizObjectId"], (string)args["BizEventId"]);
        }
    }

    /// <summary>What follows the removal of an entity (a work centre, shift, resource, operation, routing, order type, ...).</summary>
    public class BOEntityRemover : BusinessObject
    {
        /// <summary>Removes what depends on the entity; 0, or -1 when a reference of another kind keeps it.</summary>
        public int Remove(EnumEntityRemoverType type, int id)
        {
            return _DAC<DACEntityRemover>().Remove(((int)type).ToString(), id).Length == 0 ? 0 : -1;
        }
    }
}
