using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Data access of rejects (IM27): the arrival tables and views.</summary>
    public class RejectDAC : ArrivalDAC
    {
        public RejectDAC(LoginService login) : base(login)
        {
        }

        protected override string ObjectId { get { return "IM27"; } }
    }
}
