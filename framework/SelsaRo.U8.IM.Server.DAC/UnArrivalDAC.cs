using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of unarrivals (returns) (IM26): the arrival tables, read through its own views.</summary>
    public class UnArrivalDAC : ArrivalDAC
    {
        public UnArrivalDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM26"; } }
        protected override string HeaderView { get { return "v_im_unarrival"; } }
        protected override string DetailView { get { return "v_im_unarrivaldetail"; } }
    }
}
