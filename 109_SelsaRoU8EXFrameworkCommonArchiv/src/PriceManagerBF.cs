/*
 * Client-side proxy for a price change authorisation query, backed by a remote object created in
 * the constructor. The single method returns nothing, yet it still performs the full context
 * exchange. It stores the user context under "UserContext" in the CallContext, calls the remote
 * method, and takes back any context found there, so the effect of the call reaches the caller
 * only through the context property.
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
	///PriceManagerBF远程类。
	///</summary> 
	[ServiceVisible(Visible = true, ServiceType = ServiceTypes.Common)]
	public class PriceManagerBF : IU8Log, SelsaRo.U8.EX.ServerInterface.CommonBF.IPriceMangerBF, IContextContainer
	{		
		//定义一个远程的服务对象
		private I_PriceManagerBF _obj;
		private LogicalContext _context = null;

		Context _userContext = null;
		//默认的构造函数，创建远程对象
		///<summary>
		///构造函数
		///</summary> 
		public PriceManagerBF()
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
				strUrl = UFInvokeService.GetUrl("SelsaRo.U8.EX.Framework.CommonArchives.BF.PriceManagerBF",strAppServer,hashPort);
    	        
				_context = new LogicalContext();
				// The proxy is created last, after the channel and URL are ready, so a failure in
				// any earlier step leaves no half-built object.
				_obj = (I_PriceManagerBF)(UFInvokeService.GetObject(typeof(I_PriceManagerBF),strUrl,strAppServer,hashPort));				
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
					// The next call sends the assigned value; if null is assigned, the next call
					// sends a new empty Context instead.
					_userContext = value;
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}			
		}
		///<summary>
		///QueryChangePriceAuth
		///</summary> 
		public void QueryChangePriceAuth()
		{
			try
			{
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				// No value comes back, so what the call produces for the caller comes only through
				// the context read back below.
				_obj.QueryChangePriceAuth();
							_context =(LogicalContext) CallContext.GetData("UserContext") ?? _context;
				if(_context !=null)
				{
					_userContext =_context.UserContext;
                
				}
				// _userContext has been refreshed by this point, so the context getter now returns
				// the context found after the call.
				return;      	        
			}
			catch(Exception ex)
			{
				throw ex;
			}        
		}

	}
}
