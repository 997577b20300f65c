/*
 * Maps a voucher type code to the objects that carry out an audit: the AuditPluginBase subclass
 * and the business objects that load and audit the voucher. Codes are compared after lowercasing,
 * so "IM28" also selects credit, and any other code throws. One business object class serves as
 * both query and audit object, but each role gets its own instance.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using System.Resources.Tools;
using UFIDA.U8.Audit.Interface;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;


namespace SelsaRo.U8.IM.WorkFlowPlugins
{
	internal class FlowFactory
	{
		public static AuditPluginBase CreateAuditPlugin (string ObjectId)
		{
			// A null code makes ToLower throw NullReferenceException rather than the
			// not-implemented message.
			switch(ObjectId.ToLower())
			{
				case "im28":
					return new CreditAuditPlugin();
				case "im23":
					return new OrderAuditPlugin();
				default:
					throw new Exception("The Class "+ObjectId+" is not implemented.");
			}
		}

		public static IQueryBO CreateQueryBO(LoginService login,string ObjectId)
		{
			try
			{
				Logger.Log("CreateQueryBO Begin.login="+login.ToString()+"ObjectId="+ObjectId);
				IQueryBO bo;
				switch(ObjectId.ToLower())
				{
					case "im28":
						bo = new CreditBO(login);
						break;
					case "im23":
						bo = new OrderBO(login);
						break;
					default:
						throw new Exception("The Class "+ObjectId+" is not implemented.");
				}
				Logger.Log("CreateQueryBO Success");
				return bo;
			}
			catch(Exception e)
			{
				Logger.Log("CreateQueryBO Error e.Message: "+e.Message);
				throw e;
			}
		}

		public static IAuditBO CreateAuditBO(LoginService login,string ObjectId)
		{
			switch(ObjectId.ToLower())
			{
				case "im28":
					return new CreditBO(login);
				case "im23":
					return new OrderBO(login);
				default:
					throw new Exception("The Class "+ObjectId+" is not implemented.");
			}
		}
	}
}
