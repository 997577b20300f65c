/*
 * Receives the workflow's calls to apply an approval step, undo one, or handle a business
 * exception for an import voucher. Each public method reads the voucher type, id and timestamp
 * from the primBizData key set through ServiceFunc.GetFlowXmlInfo. It then asks FlowFactory for
 * the AuditPluginBase subclass that matches the type and forwards the call to that object's method
 * for the action. On success the refreshed timestamp is written back into primBizData, so the next
 * step's timestamp check matches the row. The class keeps no state: every call builds its own
 * login service and plugin object.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using System.Resources.Tools;
using System.Reflection;
using UFIDA.U8.Audit.Interface;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.WorkFlowPlugins.Common;

namespace SelsaRo.U8.IM.WorkFlowPlugins
{
	public class AuditPlugin : IAuditPlugin
	{
		/// <summary>
		/// Returns true only when the chosen action succeeded. Failures from the action method and
		/// exceptions raised here both come back as false with errMsg set. For example, text that
		/// is not a key set makes GetFlowXmlInfo return "", and Convert.ToInt32("") throws
		/// FormatException.
		/// </summary>
		public bool DoAudition(ref string primBizData,string auditAction,ref string bizdata,
			object calledCtx, ref string errMsg)
		{
			LogLocation("DoAudition");
			Logger.Log("DoAudition-Begin ");	
			Logger.Log("primBizData =" +primBizData);
			Logger.Log("auditAction =" +auditAction);
			Logger.Log("bizdata =" +bizdata);
			Logger.Log("calledCtx =" +calledCtx.ToString());
			Logger.Log("errMsg =" +errMsg);
			try
			{
				bool bSuccess = false;
				Logger.Log("DoAudition-Get LoginService Begin ");
				// The context must really be a CalledContext; any other object makes the cast
				// throw, and the catch turns that into errMsg.
				LoginService login = ServiceFunc.GetLoginService((CalledContext)calledCtx);
				Logger.Log("DoAudition-Get Para Info Begin");
				string vouchType = ServiceFunc.GetFlowXmlInfo(primBizData,FlowConstResource.Para_VoucherType);
				int id = Convert.ToInt32(ServiceFunc.GetFlowXmlInfo(primBizData,FlowConstResource.Para_VoucherId));
				// Ufts is the timestamp text the caller last saw. It goes by ref to the action
				// method, which replaces it with the value read back after its update.
				string Ufts = ServiceFunc.GetFlowXmlInfo(primBizData,FlowConstResource.Para_Ufts);
				string actionType = GetActionType(auditAction);
				AuditPluginBase audit;
				Logger.Log("DoAudition-Get Para Info End. VouchType="+vouchType+",VouchId"+id+",ActionType="+actionType+",Ufts="+Ufts);
				Logger.Log("DoAudition-New AuditPluginBase Begin");
				audit = FlowFactory.CreateAuditPlugin(vouchType);
				Logger.Log("DoAudition-New AuditPluginBase End");
				// The action constants are lowercase, so ToLower makes this match
				// case-insensitive.
				switch(actionType.ToLower())
				{ 
					case FlowConstResource.Action_Agree:
						Logger.Log("audit.DoAudition_Agree Begin");
						bSuccess = audit.DoAudition_Agree(login,id,ref Ufts,ref errMsg); 
						break;			
					case FlowConstResource.Action_DisAgree:
						Logger.Log("audit.DoAudition_DisAgree Begin");
						bSuccess = audit.DoAudition_DisAgree(login,id,ref Ufts,ref errMsg);
						break;			
					case FlowConstResource.Action_Reject:
						Logger.Log("audit.DoAudition_Reject Begin");
						bSuccess = audit.DoAudition_Reject(login,id,ref Ufts,ref errMsg);
						break;			
					// Any other action name, including "" from a key set that fails to parse, is
					// handled as agree.
					default:					
						Logger.Log("audit.DoAudition_default Begin");
						bSuccess = audit.DoAudition_Agree(login,id,ref Ufts,ref errMsg);
						break;
				}				
				// The key set is rewritten only on success; on failure primBizData keeps the
				// timestamp the caller sent.
				if(bSuccess)
					primBizData = ServiceFunc.SetFlowXmlInfo(primBizData,FlowConstResource.Para_Ufts,Ufts);
				Logger.Log("DoAudition-End in Success and Return "+bSuccess.ToString() + ".errMsg = "+errMsg);
				return bSuccess;
			
			}
			catch (Exception e)
			{
				Logger.Log("DoAudition-End in Failure Exception = "+e.Message );
				errMsg = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Maps the raw action to an action constant. Empty text, "agree" and "1" give agree;
		/// "disagree" and "2" give disagree. Anything else is parsed as a key set, and the value of
		/// its Action key is returned unchanged. Example: " 2 " lowers and trims to "2" and yields
		/// "disagree".
		/// </summary>
		private string GetActionType(string auditAction)
		{
			try
			{
				string action = auditAction.ToLower().Trim();	//_clsAudit传进来的auditAction 为空字符串。
				if(action == "" || action == FlowConstResource.Action_Agree || action == FlowConstResource.Action_Agree_Int)
					return FlowConstResource.Action_Agree;
				else if(action == FlowConstResource.Action_DisAgree || action == FlowConstResource.Action_DisAgree_Int)
					return FlowConstResource.Action_DisAgree;
				else     
					return ServiceFunc.GetFlowXmlInfo(auditAction,FlowConstResource.Action_Name);
			}
			catch(Exception e)
			{
				// GetFlowXmlInfo catches its own errors, so in practice this is reached when
				// auditAction is null and ToLower throws; that case counts as agree.
				Logger.Log("DoAudition-GetActionType--End in falure e.Message = " +e.Message);
				return FlowConstResource.Action_Agree;
			}
		}

		/// <summary>
		/// Mirrors DoAudition but calls the Undo methods. Each of those puts the voucher's flow
		/// state back to in-audit, and undoing an agree also reverses the business audit.
		/// </summary>
		public bool UndoAudition(ref string primBizData,string auditAction, ref string bizdata,
			object calledCtx, ref string errMsg)
		{
			LogLocation("UndoAudition");
			Logger.Log("UndoAudition-Begin");
			Logger.Log("primBizData =" +primBizData);
			Logger.Log("auditAction =" +auditAction);
			Logger.Log("bizdata =" +bizdata);
			Logger.Log("calledCtx =" +calledCtx.ToString());
			Logger.Log("errMsg =" +errMsg);
			try
			{
				bool bSuccess = false;
				Logger.Log("DoAudition-Get Login Begin");
				LoginService login = ServiceFunc.GetLoginService((CalledContext)calledCtx);
				Logger.Log("DoAudition-Get Para Info Begin");
				string vouchType = ServiceFunc.GetFlowXmlInfo(primBizData,FlowConstResource.Para_VoucherType);
				int id = Convert.ToInt32(ServiceFunc.GetFlowXmlInfo(primBizData,FlowConstResource.Para_VoucherId));
				string Ufts = ServiceFunc.GetFlowXmlInfo(primBizData,FlowConstResource.Para_Ufts);
				string actionType = GetActionType(auditAction);
				AuditPluginBase audit;
				Logger.Log("DoAudition-Get Para Info End. VouchType="+vouchType+",VouchId"+id+",ActionType="+actionType+",Ufts="+Ufts);
				Logger.Log("DoAudition-New AuditPluginBase Begin");
				audit = FlowFactory.CreateAuditPlugin(vouchType);
				Logger.Log("DoAudition-New AuditPluginBase End ");
				switch(actionType.ToLower())
				{ 
					case FlowConstResource.Action_Agree:
						Logger.Log("DoAudition-audit.UndoAudition_Agree Begin"); 
						bSuccess = audit.UndoAudition_Agree(login,id,ref Ufts,ref errMsg); 
						break;			
					case FlowConstResource.Action_DisAgree:
						Logger.Log("DoAudition-audit.UndoAudition_DisAgree Begin");
						bSuccess =  audit.UndoAudition_DisAgree(login,id,ref Ufts,ref errMsg);
						break;			
					case FlowConstResource.Action_Reject:
						Logger.Log("DoAudition-audit.UndoAudition_Reject Begin");
						bSuccess =  audit.UndoAudition_Reject(login,id,ref Ufts,ref errMsg);
						break;			
					default:					
						Logger.Log("audit.UnDoAudition_default Begin");
						bSuccess =  audit.UndoAudition_Agree(login,id,ref Ufts,ref errMsg);
						break;
				}				
				if(bSuccess)
					primBizData = ServiceFunc.SetFlowXmlInfo(primBizData,FlowConstResource.Para_Ufts,Ufts);
				
				Logger.Log("AuditPlugin.UnDoAudition end with Success and Return "+bSuccess.ToString());
				return bSuccess;
			}
			
			catch(Exception e)
			{
				errMsg = e.Message;
				Logger.Log("AuditPlugin.UnDoAudition end with Failure . errMsg=" + errMsg);
				return false;
			}
		}
        //如果有错误或警告消息，首先弹出，提示用户。
        public bool HandleBizException(ref string primBizData,string auditAction,ref string handleResult,ref string bizdata,
            object calledCtx,ref string errMsg)
        {
            // primBizData goes to the plugin by value, so the plugin cannot change the caller's
            // key set. Only handleResult, bizdata and errMsg flow back.
            LogLocation("HandleBizException");
            string voutype = "";
            //此处不能catch异常，由调用方处理
            voutype = ServiceFunc.GetFlowXmlInfo(primBizData,FlowConstResource.Para_VoucherType);
            AuditPluginBase audit = FlowFactory.CreateAuditPlugin(voutype);
            return audit.HandleBizException(primBizData,auditAction,ref handleResult,ref bizdata,calledCtx, ref errMsg);
        }

        /// <summary>
        /// Records which file this plugin was loaded from, using the CodeBase of the assembly that
        /// defines the runtime type.
        /// </summary>
        public void LogLocation(string str)
		{
			Logger.Log("Load Assembly Info : "+str+" Load From"+this.GetType().Assembly.CodeBase.ToString());
		}
	}
}
