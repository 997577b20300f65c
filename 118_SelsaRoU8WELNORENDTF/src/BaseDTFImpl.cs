/*
 * Base for the import and export implementations. Construction refreshes the client user context
 * and clears the reference cache if the thread's user token has changed. It then keeps a context
 * helper, and subclasses use the validity checks and the _Errors slot to report results.
 */
using System;
using System.Diagnostics;

using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// 导入导出实现的基类
	/// </summary>
	internal abstract class BaseDTFImpl
	{
		private string __errors;
		private UserContextHelper __cHelper;
		/// <summary>
		/// ThreadStatic, so each thread keeps the last token it saw; it is null until that thread
		/// first runs the token check.
		/// </summary>
		[ThreadStatic]
		private static string __currentUserToken;

		public BaseDTFImpl()
		{
			try
			{
				this._CheckUserTokenAbate();
				this.__cHelper = new UserContextHelper(ClientUserContext.Instance.Context);
			}
			catch (Exception e)
			{
				Utils.TraceWriteException(e, "BaseDTFImpl Constructor!");
				throw e;
			}
		}

		protected string _Errors
		{
			get
			{
				return this.__errors;
			}
			set
			{
				this.__errors = value;
			}
		}
		protected UserContextHelper _ContextHelper
		{
			get
			{
				return this.__cHelper;
			}
		}

		/// <summary>
		/// 用户令牌变化时清除参照缓存
		/// </summary>
		protected void _CheckUserTokenAbate()
		{
			ClientUserContext.Instance.RefreshContext();
			// The first call on a thread only records the token, because a null previous token
			// never triggers clearing; for example, tokens A then B clear the cache once.
			if (__currentUserToken != null && __currentUserToken != ClientUserContext.Instance.Context.token)
			{
				Trace.WriteLine("Change user token");
				IReferenceObject refObject = new ReferenceObjectUIP();
				refObject.Clear();
			}
			__currentUserToken = ClientUserContext.Instance.Context.token;
		}
		protected bool _IsValidDocType(string docType)
		{
			// Enum.Parse throws on an invalid name, which is reported here as false.
			try
			{
				return this._IsValidDocType((EnumDocType)Enum.Parse(typeof(EnumDocType), docType));
			}
			catch (ArgumentException)
			{
				return false;
			}
		}
		protected bool _IsValidDocType(EnumDocType docType)
		{
			if (docType == EnumDocType.UnKnown)
			{
				return false;
			}
			return true;
		}
		protected bool _IsValidDocOperateType(EnumDocOpType docOpType)
		{
			if (docOpType == EnumDocOpType.UnKnown)
			{
				return false;
			}
			return true;
		}
		protected bool _IsValidContext()
		{
			// A context counts as valid only with a non-empty connection string, so null and ""
			// both fail.
			if (this.__cHelper.ConnectionString == null || this.__cHelper.ConnectionString.Length == 0)
			{
				return false;
			}
			return true;
		}
	}
}
