/*
 * Client-side proxy for inventory archive lookups. The constructor connects to a remote object
 * through UFInvokeService, and GetArchive forwards each request to it. The user context makes a
 * round trip through the CallContext slot "UserContext" around the call, so context changes
 * returned by the remote side are kept for later calls.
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
	///InventoryBF远程类。
	///</summary> 
	[ServiceVisible(Visible = true, ServiceType = ServiceTypes.Common)]
	public class InventoryBF : IU8Log, SelsaRo.U8.EX.ServerInterface.CommonBF.ICommonArchiveBF, IContextContainer
	{		
		//定义一个远程的服务对象
		private I_InventoryBF _obj;
		private LogicalContext _context = null;

		Context _userContext = null;
		//默认的构造函数，创建远程对象
		///<summary>
		///构造函数
		///</summary> 
		public InventoryBF()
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
				strUrl = UFInvokeService.GetUrl("SelsaRo.U8.EX.Framework.CommonArchives.BF.InventoryBF",strAppServer,hashPort);
    	        
				_context = new LogicalContext();
				// _context must exist before GetArchive runs, because GetArchive assigns to its
				// UserContext without a null check.
				_obj = (I_InventoryBF)(UFInvokeService.GetObject(typeof(I_InventoryBF),strUrl,strAppServer,hashPort));				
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
					// Returns the stored Context, which may be null until the first call or until
					// a value is set.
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
				if (_userContext == null )
				{
					_userContext = new Context();
				}
				_context.UserContext = _userContext;
				// The LogicalContext is published only after its UserContext has been filled, so
				// the remote call sees the current user context.
				CallContext.SetData("UserContext", _context);
    	        
				SelsaRo.U8.Framework.DataModel.UFDataSet result = _obj.GetArchive(code);
							// This cast expects a LogicalContext under the key. If the slot is
							// empty, ?? keeps the existing holder.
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
