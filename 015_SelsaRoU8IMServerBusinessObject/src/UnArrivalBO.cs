/*
 * Reuses ArrivalBO entirely and changes only the object id it reports, so inherited operations
 * that consult GetObjectID run under "IM26".
 */
using System;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Data.Common;
using SelsaRo.U8.IM.Server.BusinessObject;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    public class UnArrivalBO : ArrivalBO
    {
        public UnArrivalBO(SelsaRo.U8.IM.Framework.LoginService.LoginService login)
            : base(login)
        {
        }

        /// <summary>
        /// 获取当前的单据类型
        /// </summary>
        /// <returns></returns>
        protected override String GetObjectID()
        {
            return "IM26";
        }
    }
}
