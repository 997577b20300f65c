/*
 * Credit voucher version of the shared audit logic. It binds the base actions to ObjectId "im28"
 * and the credit header and detail tables. It answers the warning-type business exception with
 * true and does nothing else, leaving handleResult as UnHandle.
 */
using System.Data.SqlClient;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.WorkFlowPlugins.Common;

namespace SelsaRo.U8.IM.WorkFlowPlugins
{
	internal class CreditAuditPlugin : AuditPluginBase
	{
		protected override string ObjectId
		{
			get
			{
				return "im28" ;
			}
		}

		protected override string HeaderTableName
		{
			get
			{
				return FlowConstResource.DBTable_CreditHeader;
			}
		}

		protected override string DetailTableName
		{
			get
			{
				return FlowConstResource.DBTable_CreditDetail;
			}
		}

        protected override bool HandleBizExceptionVoucher(string primBizData, string auditAction, ref string handleResult, ref string bizdata,
            object calledCtx, ref string errMsg)
        {
            return true;
        }
	}
}
