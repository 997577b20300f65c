/*
 * Reuses all of ArrivalBO's behaviour unchanged, overriding only GetObjectID so that this business
 * object reports IM27 instead.
 */
using System.Data.SqlClient;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    public class RejectBO:ArrivalBO  
    {
        public RejectBO(LoginService login):base(login) { }
        protected override string GetObjectID()
        {
            return "IM27";
        }
    }
}
