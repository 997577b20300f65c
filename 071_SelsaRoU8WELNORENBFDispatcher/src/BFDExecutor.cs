/*
 * Dispatches a client action to a business component by reflection. Execute gets an ITargetHelper
 * from TargetProviderFactory for the current run side and lets it create the target object, adjust
 * the parameters and name the method. Execute then sets the caller's context on the target and
 * invokes that method with the parameter object. At the client the parameters are wrapped and
 * given environment entries first, and the returned data entries are unwrapped afterwards; each
 * call is traced with its run side and action name.
 */
using System.Diagnostics;
using System.Reflection;

using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.WELNOREN.ObjectWrap ;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Log;
using SelsaRo.U8.WELNOREN.BF ;
using SelsaRo.U8.WELNOREN.BFDispatcher.BFTarget ;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
	/// <summary>
	///	系统后台操作的调用方式
	/// </summary>
	internal class BFDExecutor
	{
		/// <summary>
		/// Runs once before the class is first used, so log registration precedes any Execute call;
		/// only the log kinds enabled in WELNORENLogManager are registered.
		/// </summary>
		static BFDExecutor()
		{

			//Debug日志的注册
			if(WELNORENLogManager.DebugLogEnabled)
			{
				WELNORENLoggerRegister.RegisterToDebugCatalog( ) ;
			}

			//Trace日志的注册
			if(WELNORENLogManager.TraceLogEnabled)
			{
				WELNORENLoggerRegister.RegisterToTraceCatalog( ) ;
			}
		}

		private BFDExecutor()
		{
		}

        /// <summary>
        /// 调用BF方法
        /// </summary>
        /// <param name="aAction">Action对象</param>
        /// <param name="aPara">参数对象</param>
        /// <param name="aCaller">调用者的上下文容器</param>
        /// <returns>返回值</returns>
        public static IServiceReturn Execute(IClientActionBase aAction, IParameterBase aPara, IContextContainer aCaller)
        {
            // Wrapping is requested only at the client; at the server the wrap helpers would also
            // return early on their own.
            return Execute(aAction, aPara, aCaller,!UserContextGetter.IsRunAtServer ) ;

        }

        
		/// <summary>
		///		调用真实业务构件的方法
		/// </summary>
		/// <param name="aAction">Action对象</param>
		/// <param name="aPara">参数对象</param>
        /// <param name="aCaller">调用者的上下文容器</param>
		/// <param name="aNeedWrap">是否需要对参数对象和返回值对象进行打包解包</param>
		/// <returns>返回值</returns>
		public static IServiceReturn Execute( IClientActionBase aAction , IParameterBase aPara, IContextContainer aCaller, bool aNeedWrap )
		{
			// Used only for the elapsed-milliseconds trace after a successful call; failures trace
			// no timing.
			System.DateTime	lBeginTime = System.DateTime.Now ;
			Trace.WriteLine( (UserContextGetter.IsRunAtServer ? " Server " : " Client ") + "BEGIN BDF : " + aAction.ActionName );

			//获得真实的类型
			ITargetHelper lTargetHelper = TargetProviderFactory.GetTargetProvider( )  ;

			object lTypeInstance = null ;
			object lReturnValue = null ;
			try
			{
				//对参数对象进行必要的处理
				if( aNeedWrap )
				{
					// Wrapping comes before the environment entries and the InvokeInfo entry are
					// added, so those later entries never pass through ObjectWrapHelper.Wrap.
					__WrapParameterBase( aPara ) ;
                    __AppendEnvironmentInfo(aPara);
				}

				// The instance is created before GetInvokeMethodName runs, so RealBFHelper's
				// action-name length check happens here first.
				lTypeInstance = lTargetHelper.GetTargetInstance( aAction ) ;
                __SetTargetInstanceContext(lTypeInstance, aCaller);


				aPara = lTargetHelper.ProcessInvokeParameters( aPara , aAction )  ;

				//执行方法调用
				lReturnValue = __InvokeMethod( lTypeInstance , lTargetHelper.GetInvokeMethodName( aAction ) , aPara ) ;

				// A null result, such as a void method returns, becomes an ApplicationException
				// that the general catch traces and rethrows.
				if( lReturnValue == null )
				{
					throw new System.ApplicationException( "Invoke Failure , Method [ " + aAction.ActionName + " ] Invoke Failure !" ) ;
				}

				//对返回值对象进行必要的处理
				if( aNeedWrap )
				{
					__UnWrapServiceReturn( lReturnValue as IServiceReturn ) ;
				}

				System.TimeSpan lElapseTime = System.DateTime.Now - lBeginTime  ;
				Trace.WriteLine( (UserContextGetter.IsRunAtServer ? " Server " : " Client ") + "END BFD " + aAction.ActionName + " , Consume time = " + lElapseTime.TotalMilliseconds  ) ;
				return (IServiceReturn)lReturnValue ;

			}
			catch(System.Reflection.TargetInvocationException lErr)
			{
                // MethodInfo.Invoke wraps whatever the target method throws, so the inner
                // exception is traced and rethrown to show callers the component's own error.
                Utils.TraceWriteException(lErr.InnerException, "BFDExecuter Invoke Failure[" + aAction.ActionName);
                throw lErr.InnerException;
			}
			catch(System.Exception lErr)
			{
                Utils.TraceWriteException(lErr, "BFDExecuter Invoke Failure[" + aAction.ActionName);
                throw lErr;
			}
			
		}

        #region 环境变量部分
        /// <summary>
        /// 把环境变量加到参数集合中
        /// </summary>
        /// <param name="aPara">参数对象</param>
        private static void __AppendEnvironmentInfo(IParameterBase aPara)
        {
            if (UserContextGetter.IsRunAtServer)
                return;
            // Reached only at the client because the server returns above, so RunPort is always
            // "Client" here.
            aPara.Add( "WELNOREN_RunPort", UserContextGetter.IsRunAtServer ? "Server" : "Client"  );
            aPara.Add( "WELNOREN_TimeZone", System.TimeZone.CurrentTimeZone );
            aPara.Add( "WELNOREN_U8LoginInfo", UserContextGetter.U8LoginInfo );
        }
        #endregion


        private static void __SetTargetInstanceContext(object aObject, IContextContainer caller)
        {
            // The target type must expose a public property named exactly context that accepts the
            // caller's context object.
            PropertyInfo pi = aObject.GetType().GetProperty("context");
            pi.SetValue(aObject, caller.context, null );
        }
		/// <summary>
		/// 调用real bf方法
		/// </summary>
		/// <param name="aObject">对象</param>
		/// <param name="aMethodName">方法名称</param>
		/// <param name="para">参数对象</param>
		/// <returns>返回值</returns>
		private static object __InvokeMethod( object aObject , string aMethodName , IParameterBase  para )
		{
			// Matches public instance methods by name only; the method must take one parameter,
			// since the parameter object is the sole argument.
			MethodInfo lMethodInfo = aObject.GetType( ).GetMethod( aMethodName , System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.InvokeMethod ) ;
			if( lMethodInfo == null )
			{
				throw new System.ApplicationException( "Invoke Failure , Method [ " + aMethodName + " ] can not be found !" ) ;
			}

			return( lMethodInfo.Invoke( aObject , new object[]{para} ) ) ;
		}


		/// <summary>
		///	对参数对象进行包装
		/// </summary>
		/// <param name="aPara">参数对象</param>
		private static void __WrapParameterBase( IParameterBase aPara )
		{
			if( UserContextGetter.IsRunAtServer )
				return ;

			System.Collections.Specialized.StringCollection lKeyCollection = aPara.KeysList ;
			foreach( string lKey in lKeyCollection )
			{
				aPara[lKey] = ObjectWrapHelper.Wrap( aPara[lKey] ) ;
			}
		}

		/// <summary>
		/// 对处理结果对象进行解包
		/// </summary>
		/// <param name="aReturn">处理结果对象</param>
		private static void __UnWrapServiceReturn(  IServiceReturn aReturn )
		{
			if( UserContextGetter.IsRunAtServer )
				return ;

			System.Collections.Specialized.StringCollection lKeyCollection = aReturn.Datas.KeysList ;
			foreach( string lKey in lKeyCollection )
			{
				aReturn.Datas[lKey] = ObjectWrapHelper.UnWrap( aReturn.Datas[lKey] ) ;
			}

		}

		/// <summary>
		/// 检验调用者的登录对象信息
		/// </summary>
        /// <param name="caller">调用者的上下文容器</param>
		private static void __CheckUserContext( IContextContainer caller )
		{
			Trace.WriteLine("__CheckUserContext Start") ;

			// Only traces which part of the context chain is missing or whether the token is
			// empty; it throws nothing and changes nothing.
			if(null == caller.context)
				Trace.WriteLine("BEFExecutor UserContext is null ");
			else if(null == caller.context.calledContext)
				Trace.WriteLine("BEFExecutor UserContext.calledContext is null ");
			else if(null == caller.context.calledContext.token || 0==caller.context.calledContext.token.Length ) 
				Trace.WriteLine("BEFExecutor UserContext.calledContext.token is null ");


			Trace.WriteLine("__CheckUserContext End") ;
		}
	}
}
