/*
 * Client-side proxy for gathering plan queries, with one method for the customer side and one for
 * the vendor side, both forwarded to a remote object created in the constructor. Each method
 * stores the current user context under "UserContext" in the CallContext before the call and takes
 * back whatever context is there afterwards. The _context and _userContext fields carry that state
 * between calls and the context property.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Collections;
using SelsaRo.U8.Framework.InvokeService;
using System.Runtime.Remoting.Channels;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using static SelsaRo.U8.Framework.Login.UI.Cryptography;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.Log;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.EX.Framework.CommonArchives.BF
{
	///<summary>
	///GatheringPlanBF远程类。
	///</summary> 
	[ServiceVisible(Visible = true, ServiceType = ServiceTypes.Common)]
	public class GatheringPlanBF : IU8Log, SelsaRo.U8.EX.ServerInterface.CommonBF.IGatheringPlanBF, IContextContainer
	{		
		//定义一个远程的服务对象
		private I_GatheringPlanBF _obj;
		private LogicalContext _context = null;

		Context _userContext = null;
		//默认的构造函数，创建远程对象
		///<summary>
		///构造函数
		///</summary> 
		public GatheringPlanBF()
		{			
			try
			{
				string strActiveObjName = string.Empty;
				UFInvokeService.ConfigureChannel(strActiveObjName);
			
				string strAppServer = string.Empty;
				strAppServer = LoginInfo.AppServer;
				Hashtable hashPort = new Hashtable();
				hashPort = LoginInfo.ProtocolPort;
				string strUrl = string.Empty;            
				// The URL is built from this class's full name, the application server and the
				// protocol port table, and GetObject below uses it to create the proxy.
				strUrl = UFInvokeService.GetUrl("SelsaRo.U8.EX.Framework.CommonArchives.BF.GatheringPlanBF",strAppServer,hashPort);
    	        
				_context = new LogicalContext();
				_obj = (I_GatheringPlanBF)(UFInvokeService.GetObject(typeof(I_GatheringPlanBF),strUrl,strAppServer,hashPort));				
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		///<summary>
		///U8Log
		///</summary> 
		public SelsaRo.U8.Framework.Log.U8Log log
		{
			get
			{
				return _obj.log;
			}
		}
		///<summary>
		///上下文环境
		///</summary> 
		public SelsaRo.U8.Framework.BizBase.Context context
		{
			get
			{
				try
				{
					return _userContext;
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
			set
			{
				try
				{
					_userContext = value;
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}			
		}
		///<summary>
		///GetGatheringPlan
		///</summary> 
		///<param name="code">code,UFDataView</param> 
		///<returns>UFDataSet</returns> 
		public SelsaRo.U8.Framework.DataModel.UFDataSet GetGatheringPlan(string code, string ccuscode)
		{
			try
			{
				if (_userContext == null )
				{
					// A fresh Context stands in when none has been set, so the exchange below
					// always has a non-null UserContext to send.
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				// code and ccuscode are passed to the remote object unchanged, with no validation
				// or trimming here.
				SelsaRo.U8.Framework.DataModel.UFDataSet result = _obj.GetGatheringPlan(code, ccuscode);
							_context =(LogicalContext) CallContext.GetData("UserContext") ?? _context;
				if(_context !=null)
				{
					_userContext =_context.UserContext;
                
				}
				return result;      	        
			}
			catch(Exception ex)
			{
				throw ex;
			}        
		}
		///<summary>
		///GetGatheringPlanVen
		///</summary> 
		///<param name="code">code,UFDataView</param> 
		///<returns>UFDataSet</returns> 
		public SelsaRo.U8.Framework.DataModel.UFDataSet GetGatheringPlanVen(string code, string cvencode)
		{
			try
			{
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				// The vendor variant forwards cvencode in place of ccuscode, and the context
				// exchange around it is identical to GetGatheringPlan.
				SelsaRo.U8.Framework.DataModel.UFDataSet result = _obj.GetGatheringPlanVen(code, cvencode);
							// An empty slot leaves _context as it was; any LogicalContext found
							// there replaces it, and its UserContext is copied into _userContext.
							_context =(LogicalContext) CallContext.GetData("UserContext") ?? _context;
				if(_context !=null)
				{
					_userContext =_context.UserContext;
                
				}
				return result;      	        
			}
			catch(Exception ex)
			{
				throw ex;
			}        
		}

	}
}
