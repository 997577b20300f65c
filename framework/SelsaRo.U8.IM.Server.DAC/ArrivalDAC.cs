/*
 * Ties the shared voucher data access of VoucherDAC to the arrival by overriding its object id,
 * header and detail tables, header and detail views, the SharedTables flag, and the typed DataSet
 * that loads are read into.
 */
using System.Data;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of arrivals (IM25).</summary>
    public class ArrivalDAC : VoucherDAC, IArrivalWriteBackDAC
    {
        public ArrivalDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM25"; } }
        protected override string HeaderTable { get { return "pu_arrivalvouch"; } }
        protected override string DetailTable { get { return "pu_arrivalvouchs"; } }
        protected override string HeaderView { get { return "v_im_arrival"; } }
        protected override string DetailView { get { return "v_im_arrivaldetail"; } }

        /// <summary>
        /// Returns true; how this flag changes reading and writing is decided in VoucherDAC.
        /// </summary>
        protected override bool SharedTables { get { return true; } }

        /// <summary>
        /// A new Arrival on each call, so each load gets its own typed DataSet.
        /// </summary>
        protected override DataSet NewDataSet()
        {
            return new Arrival();
        }
    }
}
