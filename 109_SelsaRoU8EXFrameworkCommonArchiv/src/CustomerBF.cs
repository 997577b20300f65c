/*
 * Client-side proxy that hands customer archive lookups to a remote object reached through
 * UFInvokeService. The constructor prepares the channel, builds a URL from this class's full name,
 * the login's application server and its protocol port table, and then obtains the remote proxy.
 * Each lookup follows the same exchange. It puts the caller's Context into a LogicalContext and
 * stores that in the CallContext under "UserContext". It then calls the remote method and reads
 * the slot back, so the context stays in step from one call to the next.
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
	///CustomerBF远程类。
	///</summary> 
	[ServiceVisible(Visible = true, ServiceType = ServiceTypes.Common)]
	public class CustomerBF : IU8Log, SelsaRo.U8.EX.ServerInterface.CommonBF.ICustomerBF, SelsaRo.U8.EX.ServerInterface.CommonBF.ICommonArchiveBF, IContextContainer
	{		
		//定义一个远程的服务对象
		private I_CustomerBF _obj;
		private LogicalContext _context = null;

		Context _userContext = null;
		//默认的构造函数，创建远程对象
		///<summary>
		///构造函数
		///</summary> 
		public CustomerBF()
		{			
			try
			{
				string strActiveObjName = string.Empty;
				// The channel is configured before GetObject below, and an empty name is passed as
				// it stands.
				UFInvokeService.ConfigureChannel(strActiveObjName);
			
				string strAppServer = string.Empty;
				strAppServer = LoginInfo.AppServer;
				Hashtable hashPort = new Hashtable();
				hashPort = LoginInfo.ProtocolPort;
				string strUrl = string.Empty;            
				strUrl = UFInvokeService.GetUrl("SelsaRo.U8.EX.Framework.CommonArchives.BF.CustomerBF",strAppServer,hashPort);
    	        
				_context = new LogicalContext();
				// _context is created before the proxy so every lookup has a holder to attach the
				// user context to; if any step throws, the exception propagates and no instance is
				// returned.
				_obj = (I_CustomerBF)(UFInvokeService.GetObject(typeof(I_CustomerBF),strUrl,strAppServer,hashPort));				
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
				// Reads log from the remote object on every access, so _obj must already be set,
				// which the constructor guarantees.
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
		///GetArchive
		///</summary> 
		///<param name="code">code,UFDataView</param> 
		///<returns>UFDataSet</returns> 
		public SelsaRo.U8.Framework.DataModel.UFDataSet GetArchive(string code)
		{
			try
			{
				// Whether the context was never set or was set to null through the property, a
				// fresh Context is made here, so the published LogicalContext never carries a null
				// UserContext.
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				SelsaRo.U8.Framework.DataModel.UFDataSet result = _obj.GetArchive(code);
							// If the call left nothing under the key, ?? keeps the current
							// _context; otherwise what it left replaces it, and its UserContext
							// becomes the context for later calls and for the getter.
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
		///GetArchive2
		///</summary> 
		///<param name="code">code,UFTreeView</param> 
		///<returns>object</returns> 
		public object GetArchive2(string code)
		{
			try
			{
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				// This is the same exchange as GetArchive, but the result comes back as object, so
				// the caller casts it to whatever the remote side produced.
				object result = _obj.GetArchive2(code);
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
