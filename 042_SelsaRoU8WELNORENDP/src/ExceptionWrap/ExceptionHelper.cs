/*
 * Turns an exception into a message-box error on a UIP TaskResult. PushException can trace full
 * details through ShowException. Through __ProcessReferenceException it collects resource texts
 * for the reference types named by server-side business exceptions. It then writes Title, Message,
 * ErrorType and the Error state using ExceptionAdapter.
 */
using System;
using System.Text;
using System.Collections;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.Exceptions.ExceptionWrap;
using System.Diagnostics;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.DP.ExceptionWrap
{
    /// <summary>
    /// 异常处理
    /// </summary>
    public class ExceptionHelper
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ExceptionHelper()
        {
        }

        /// <summary>
        /// 处理异常
        /// 实质处理 将异常适配成消息通知客户端
        /// </summary>
        /// <param name="exception"></param>
        public static void PushException(System.Exception exception, ref TaskResult result)
        {
            // Null-reference exceptions are traced whatever the global flag says.
            if (exception is System.NullReferenceException)
            {
                ShowException(exception);
            }
            if (SelsaRo.U8.WELNOREN.Common.GlobalCongiguration.ShowExceptionEnabled)
            {
                ShowException(exception);
            }
            // Null here means the reference UIP could not be created, and then no extra lines are
            // added.
            string[] transactReflects = __ProcessReferenceException(exception);


            StringBuilder transactMsg = new StringBuilder();
            if (transactReflects != null && transactReflects.Length > 0)
            {
                foreach (string reflectObject in transactReflects)
                {
                    // Each reference type's full name is used as a resource id, one line per type.
                    transactMsg.Append("\r\n" + ResourceFormatter.Format(CResource.CreateResource(reflectObject)));
                }
            }
            ExceptionAdapter adapter = new ExceptionAdapter(exception);
            result.Add("ErrorType", "Message");
            result.AddError("Title", adapter.Title);
            if (transactMsg.Length > 0)
            {
                result.AddError("Message", adapter.Message + transactMsg);
            }
            else
            {
                result.AddError("Message", adapter.Message);
            }
            // State "Error" marks the task as failed for the UI.
            result.State = "Error";
        }

        /// <summary>
        /// 优化异常显示信息 DP调用执行错误是输出堆栈源信息
        /// </summary>
        /// <param name="exception"></param>
        public static void ShowException(Exception exception)
        {
            StringBuilder rez = new StringBuilder();
            rez.Append("Message:【" + exception.Message);
            rez.Append("】\r\nType:【" + exception.GetType().FullName + "】");
            rez.Append("\r\nTrack:【" + exception.StackTrace + "】\r\n");
            // Walks the whole inner-exception chain and lists the type, message, source and stack
            // of each.
            for (Exception exp = exception.InnerException; exp != null; exp = exp.InnerException)
            {
                rez.Append("\r\nInnerException:");
                rez.Append("\r\n\tType:【" + exp.GetType().FullName + "】");
                rez.Append("\r\n\tMessage:【" + exp.Message + "】");
                rez.Append("\r\n\tSource:【" + exp.Source + "】");
                rez.Append("\r\n\tTrack:【" + exp.StackTrace + "】");
                rez.Append("\r\n");
            }
            // Trace.Fail hands the text to the registered trace listeners.
            System.Diagnostics.Trace.Fail("【TraceInfo】WELNOREN.DP.Execute Failure ; ", rez.ToString());
        }

        protected static string[] __ProcessReferenceException(System.Exception exp)
        {
            IReferenceObjectUIP IRefUIP;
            try
            {
                // If the reference UIP cannot be created, null is returned and no types are
                // cleared.
                IRefUIP = (IReferenceObjectUIP)SelsaRo.U8.Framework.AssemblyAssist.ClassFactory.Instance.Create(
                    "SelsaRo.U8.BAS.UIP",
                    "SelsaRo.U8.BAS.UIP.ReferenceObjectUIP");
            }
            catch (Exception)
            {
                return null;
            }
            ArrayList types = new ArrayList();
            Exception LocalExp = exp;
            Type RefType;
            // IsSubclassOf excludes BEException itself, so only derived types created at the
            // server qualify.
            if (LocalExp != null && LocalExp.GetType().IsSubclassOf(typeof(BEException)) && ((BEException)LocalExp).IsCreateAtServer)
            {
                // The loop starts from the outer exception, so it is checked as well.
                for (; LocalExp != null; LocalExp = LocalExp.InnerException)
                {
                    if (LocalExp.GetType().IsSubclassOf(typeof(ReferenceException)))
                    {
                        RefType = ((ReferenceException)LocalExp).ReferenceType;
                        if (RefType != null)
                        {
                            types.Add(RefType.FullName);
                            // Each listed type is also passed to Clear on the reference UIP.
                            IRefUIP.Clear(RefType);
                        }
                    }
                }
            }

            // Returns an empty array when no reference exceptions were found.
            return (string[])types.ToArray(typeof(string));
        }
    }
}
