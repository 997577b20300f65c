/*
 * Client-side proxy for enumeration data that passes every request to a remote object created in
 * the constructor through UFInvokeService. Before the call it publishes its user context in the
 * CallContext under "UserContext", and after the call it takes back any context found there. The
 * context property and the call share the _userContext field, so a value set through the property
 * is what the next call sends.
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
	///EnumDataqueryBF远程类。
	///</summary> 
	[ServiceVisible(Visible = true, ServiceType = ServiceTypes.Common)]
	public class EnumDataqueryBF : IU8Log, SelsaRo.U8.EX.ServerInterface.CommonBF.IEnumDataQueryBF, IContextContainer
	{		
		//定义一个远程的服务对象
		private I_EnumDataqueryBF _obj;
		private LogicalContext _context = null;

		Context _userContext = null;
		//默认的构造函数，创建远程对象
		///<summary>
		///构造函数
		///</summary> 
		public EnumDataqueryBF()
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
				strUrl = UFInvokeService.GetUrl("SelsaRo.U8.EX.Framework.CommonArchives.BF.EnumDataqueryBF",strAppServer,hashPort);
    	        
				_context = new LogicalContext();
				// The channel setup and URL lookup above must finish first, because GetObject uses
				// the same server name and port table.
				_obj = (I_EnumDataqueryBF)(UFInvokeService.GetObject(typeof(I_EnumDataqueryBF),strUrl,strAppServer,hashPort));				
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
				// Each access goes to the remote object, so no log reference is cached on this
				// side.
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
		///获取枚举类档案数据
		///</summary> 
		///<param name="langId">语言ID：0 简体中文； 1 繁体中文； 2 英文</param> 
		///<param name="enumTable">在枚举类数据表中的标识</param> 
		///<returns>UFDataSet</returns> 
		public SelsaRo.U8.Framework.DataModel.UFDataSet GetEnumData(int langId, string enumTable)
		{
			try
			{
				// Creating a Context on demand lets callers skip setting the context property
				// before the first call.
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				CallContext.SetData("UserContext", _context);
    	        
				// langId and enumTable go to the remote object unchanged, and no range check on
				// langId is done on this side.
				SelsaRo.U8.Framework.DataModel.UFDataSet result = _obj.GetEnumData(langId, enumTable);
							// The slot is read after the call. If it is empty, the previous
							// LogicalContext is kept; otherwise its UserContext replaces
							// _userContext.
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
