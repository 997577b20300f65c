/*
 * Client-side proxy for foreign currency and exchange rate queries, backed by a remote object
 * created in the constructor. Both query methods share the same exchange. A missing user context
 * is created, the context is wrapped in the LogicalContext held in _context, and that
 * LogicalContext is placed in the CallContext under "UserContext". After the remote call, the slot
 * is read back into _context and _userContext. Because these fields persist on the instance,
 * context changes returned by one call carry into the next.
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
	///ForeignCurrencyBF远程类。
	///</summary> 
	[ServiceVisible(Visible = true, ServiceType = ServiceTypes.Common)]
	public class ForeignCurrencyBF : IU8Log, SelsaRo.U8.EX.ServerInterface.CommonBF.IForeignCurrencyBF, IContextContainer
	{		
		//定义一个远程的服务对象
		private I_ForeignCurrencyBF _obj;
		private LogicalContext _context = null;

		Context _userContext = null;
		//默认的构造函数，创建远程对象
		///<summary>
		///构造函数
		///</summary> 
		public ForeignCurrencyBF()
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
				// The URL is built from this class's full name together with the login's server
				// and port table, and it is then passed to GetObject with those same values.
				strUrl = UFInvokeService.GetUrl("SelsaRo.U8.EX.Framework.CommonArchives.BF.ForeignCurrencyBF",strAppServer,hashPort);
    	        
				_context = new LogicalContext();
				_obj = (I_ForeignCurrencyBF)(UFInvokeService.GetObject(typeof(I_ForeignCurrencyBF),strUrl,strAppServer,hashPort));				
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
		///获取默认汇率接口
		///</summary> 
		///<param name="ccode">外币编码</param> 
		///<param name="ddate">修改日（业务日期，如单据日期）</param> 
		///<returns>UFDataSet</returns> 
		public SelsaRo.U8.Framework.DataModel.UFDataSet GetExchDefault(string ccode, System.DateTime ddate)
		{
			try
			{
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				// ccode and ddate go to the remote object exactly as given, and no conversion of
				// the DateTime is made here.
				SelsaRo.U8.Framework.DataModel.UFDataSet result = _obj.GetExchDefault(ccode, ddate);
							// If the call left nothing under the key, ?? falls back to the current
							// _context, so _userContext keeps its value.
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
		///GetForeignCurrency
		///</summary> 
		///<param name="archivename">archivename</param> 
		///<param name="code">code,UFDataView</param> 
		///<returns>UFDataSet</returns> 
		public SelsaRo.U8.Framework.DataModel.UFDataSet GetForeignCurrency(string archivename, string code)
		{
			try
			{
				// The check runs on every call, because the property setter may have put null into
				// _userContext since the last call.
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				// archivename and code are forwarded together; this method does no lookup of its
				// own and only keeps the context in step around the call.
				SelsaRo.U8.Framework.DataModel.UFDataSet result = _obj.GetForeignCurrency(archivename, code);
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
