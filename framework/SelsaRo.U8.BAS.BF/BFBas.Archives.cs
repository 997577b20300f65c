/*
 * Serves BOM and routing loads and the database date and date-time. Loads go by single id, by
 * order id or by an id array. Each call goes through __NewBO, which unwraps the parameter and
 * gives the user context to a fresh BOBas before the named entries are read.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>The BOMs ("BomId", "MoId", "BomIds"), routings ("PRoutingId", "MoId", "RoutingIds") and the database date.</summary>
    public partial class BFBas
    {
        /// <summary>
        /// Takes no entries from the parameter, though the parameter is still passed to __NewBO and
        /// _Return.
        /// </summary>
        public IServiceReturn LoadAllCommonBomInfo(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadAllCommonBomInfo());
        }

        public IServiceReturn LoadBomById(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadBomById((int)param["BomId"]));
        }

        public IServiceReturn LoadBomByMoId(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadBomByMoId((int)param["MoId"]));
        }

        public IServiceReturn LoadBomByBomIds(IQueryParameterBase param)
        {
            // The entry must hold an int[] itself: a List<int> or an object[] throws
            // InvalidCastException, while null passes through as null.
            return _Return(param, __NewBO(param).LoadBomByBomIds((int[])param["BomIds"]));
        }

        public IServiceReturn LoadRoutingById(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadRoutingById((int)param["PRoutingId"]));
        }

        public IServiceReturn LoadRoutingByMoId(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadRoutingByMoId((int)param["MoId"]));
        }

        public IServiceReturn LoadRoutingByRoutingIds(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).LoadRoutingByRoutingIds((int[])param["RoutingIds"]));
        }

        /// <summary>
        /// GetDataBaseDate and GetDataBaseDateTime read nothing from the parameter and only return
        /// the business object's answer.
        /// </summary>
        public IServiceReturn GetDataBaseDate(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).GetDataBaseDate());
        }

        public IServiceReturn GetDataBaseDateTime(IQueryParameterBase param)
        {
            return _Return(param, __NewBO(param).GetDataBaseDateTime());
        }
    }
}
