/*
 * Turns any exception into display text: a formatted title, a message, a level, a chain of inner
 * messages and a stack trace. The constructor first strips TargetInvocationException layers. It
 * then picks a branch by base type (BEException, UFException, UFRunTimeException, anything else)
 * to choose the title resource, level and message. Inner exceptions are described by building one
 * more adapter per level, so each inner message follows the same rules. BatchProcessResult uses
 * Message for its exception entries.
 */
using System;
using System.Reflection;
using System.Text;

using System.Diagnostics;

using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Exceptions.DAC;

using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.Exceptions.ExceptionWrap
{
	/// <summary>
	/// ExceptionAdapter 的摘要说明。
	/// </summary>
	public class ExceptionAdapter
	{
		/// <summary>
		/// This is 0 except for UFException subclasses, which copy their own Level.
		/// </summary>
		private int __level;
		private string __title = "";
		private string __msg = "";
		private string __detail	= "";
		private string __stackTrace = "";
		private Exception __exception;

		public ExceptionAdapter(Exception exception)
		{
            // If unwrapping ends at null, exception.GetType() below throws NullReferenceException.
            exception = __UnwrapException(exception);
            U8.Framework.Resource.CResource vlazyCResource = null;
			__exception = exception; 
			string exType = exception.GetType().FullName;
			__msg		  = exception.Message;
			Type vlazyType = exception.GetType();

            U8.Framework.Resource.CResource vlazyMessageResource;
            Exception vlazyInnerException;

			// Branches are tried in order and the first match wins. IsSubclassOf is false for the
			// class itself, so a direct BEException or UFException instance falls to a later
			// branch.
			if ( vlazyType.IsSubclassOf( typeof(BEException) ) )
			{
				//定义标题
                vlazyCResource = U8.Framework.Resource.CResource.CreateResource(exType + ".Title", ((BEException)exception).ErrorNo );

				__msg = __GenBEExceptionDetail(exception);
				__level = 0;
			}
			else if ( vlazyType.IsSubclassOf( typeof(UFException) ) )
			{
				vlazyCResource = U8.Framework.Resource.CResource.CreateResource(exType + ".Title", ((UFException)exception).ErrorNo );
				__level = ((UFException)exception).Level;

				if ( vlazyType.IsSubclassOf( typeof(UFApplicationException) ) )
				{
                    __msg = U8.Framework.Resource.ResourceFormatter.Format(((UFApplicationException)exception).MessageResource);
				}
				else
				{
					__msg = exception.Message;
				}
			}
			else if ( vlazyType.IsSubclassOf( typeof(UFRunTimeException) ) )
			{
                vlazyCResource = U8.Framework.Resource.CResource.CreateResource(exType + ".Title");
				__level = 0;

				// DACException messages come from formatting MessageResource, falling back to
				// Message when that resource is null.
				if ( vlazyType.IsSubclassOf( typeof(DACException) ) )
				{
					vlazyMessageResource = ((DACException)exception).MessageResource;
                    if (vlazyMessageResource != null)
                    {
                        __msg = U8.Framework.Resource.ResourceFormatter.Format(vlazyMessageResource);
                    }
                    else
                    {
                        __msg = exception.Message;
                    }
				}
				else
				{
					__msg = exception.Message;
				}
			}
			else
			{
				//--系统异常或其它非自定义的异常
                vlazyCResource = U8.Framework.Resource.CResource.CreateResource("System.Exception.Title", exType + ".Title");
				__level = 0;
			}

            __title = U8.Framework.Resource.ResourceFormatter.Format(vlazyCResource);
            vlazyInnerException = exception.InnerException;

			//递归来获取InnerException信息
            if (vlazyInnerException != null)
			{
				__detail = __msg + "\r\n" + __GenDetail(vlazyInnerException);
			}

			__stackTrace = exception.StackTrace;
		}

        /// <summary>
        /// 去除最外层的TargetInvocationException异常
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        private static Exception __UnwrapException(Exception exception)
        {
            // Strips every consecutive TargetInvocationException, not just the outermost, until
            // another type or null remains.
            while (exception != null && exception is TargetInvocationException)
            {
                exception = exception.InnerException;
            }
            return exception;
        }

		public string Title
		{
			get
			{
				return __title;
			}
		}

		public string Message
		{
			get
			{
				return __msg;
			}
		}

		public string DetailInfo
		{
			get
			{
				return __detail;
			}
		}

		public string StackTrace
		{
			get
			{
				return __stackTrace;
			}
		}

		public int Level
		{
			get
			{
				return __level;
			}
		}

		/// <summary>
		/// Serializes the unwrapped exception itself through UFException.ToSoap.
		/// </summary>
		public string SoapOfInnerException
		{
			get
			{
				if ( __exception != null )
				{
					return UFException.ToSoap(__exception);
				}
				return string.Empty;
			}
		}

		private string __GenDetail(Exception ex)
		{
			ExceptionAdapter ea = new ExceptionAdapter(ex);

            StringBuilder strBuilder = new StringBuilder("-->" + ea.Message + "\r\n");
			for (Exception curEx = ex.InnerException; curEx != null; curEx = curEx.InnerException)
			{
				ea = new ExceptionAdapter(curEx);
				strBuilder.Append("-->" + ea.Message + "\r\n");
			}
			return strBuilder.ToString();
		}

		/// <summary>
		/// Only a RowStructureIntegrityException gets special handling: its details go to Trace
		/// under the "ERROR" category, and the returned text is the DataNotIntegrate resource.
		/// Every other type returns its own Message.
		/// </summary>
		private string __GenBEExceptionDetail(Exception ex)
		{
            string exType = ex.GetType().FullName;
			string sDebug = exType;
			switch (sDebug) 
			{
				case ConstDef.Exception_RowStructureIntegrityException:
                    Trace.WriteLine(RowStructureIntegrityExceptionDetailGetter.GenDetailInfo(ex as RowStructureIntegrityException), "ERROR");
                    return ResourceFormatter.Format(SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.WELNOREN.DataNotIntegrate"));
			}

			return ex.Message;
		}
	}
}
