/*
 * Turns business-layer failures into localized UI errors on a TaskResult. The main Converse first
 * has ConverseException inspect the wrapped source exception for a database transaction error. If
 * errors are already on the result, it stops there. Otherwise it translates every message in the
 * BizException's keyed error collection through ResourceBroker and adds one Error per message. The
 * other two Converse overloads only supply a default language or cast a warning object before
 * delegating.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using log4net;
using System.Data.SqlClient;

namespace SelsaRo.U8.CRM.UIP
{
    /// <summary>
    /// 资源装换类
    /// </summary>
    public class ResourceConvert
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ResourceConvert));

        /// <summary>
        /// biz exception装换
        /// </summary>
        /// <param name="sourceBizex">原本的biz exception</param>
        /// <param name="targetResult">uip tr</param>
        public static void Converse(BizException sourceBizex, TaskResult targetResult,string language)
        {
            // A null, empty or whitespace-only language falls back to the current user's
            // LanguageID; this is how the two-argument overload, which passes "", ends up in the
            // user's language.
            if (language == null || language.Trim().Length == 0)
                language = SelsaRo.U8.CRM.PlatformAdapter.User.Instance().LanguageID;

            // A null BizException adds nothing and leaves targetResult untouched.
            if (sourceBizex != null)
            {                 
                ConverseException(sourceBizex.GetSourceException, targetResult, language);

                // This counts the whole error list, not just what ConverseException added. A
                // result that already held errors before the call also skips the message
                // translation below.
                if (targetResult.Errors != null && targetResult.Errors.Count > 0)
                    return;

            
                // Each key in GetErrors maps to an array of MessageError, and every message
                // becomes its own Error under that key. Two messages under "Name" therefore
                // produce two Errors keyed "Name".
                if (sourceBizex.GetErrors != null && sourceBizex.GetErrors.Count > 0)
                {
                    System.Collections.ICollection errorkeyset = sourceBizex.GetErrors.GetKeyList();
                    if (errorkeyset != null && errorkeyset.Count > 0)
                    {
                        System.Collections.IEnumerator erroritr = errorkeyset.GetEnumerator();
                        while (erroritr.MoveNext())
                        {
                            string erroreyestr = (string)erroritr.Current;
                            MessageError[] messarray = sourceBizex.GetErrors.GetError(erroreyestr);
                            if (messarray != null && messarray.Length > 0)
                            {
                                for (int index = 0; index < messarray.Length; index++)
                                {
                                    // Message is used as a resource key, and Args fill its
                                    // placeholders in the chosen language.
                                    string convertmess = ResourceBroker.GetResource(messarray[index].Message, messarray[index].Args, language);
                                    SelsaRo.U8.Framework.UIProcess.Error uiperr = new SelsaRo.U8.Framework.UIProcess.Error(erroreyestr, convertmess);
                                    targetResult.Errors.Add(uiperr);

                                    if (log.IsDebugEnabled)
                                        log.Debug(">>" + convertmess);
                                }
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// biz exception装换，使用当前用户的语言
        /// </summary>
        public static void Converse(BizException sourceBizex, TaskResult targetResult)
        {
            Converse(sourceBizex, targetResult, "");
        }

        /// <summary>
        /// 业务警告（context.warnings 中的 BizException）装换
        /// </summary>
        public static void Converse(object warning, TaskResult targetResult, string language)
        {
            // A null warning becomes a null BizException and adds nothing; any other object that
            // is not a BizException throws InvalidCastException here.
            Converse((BizException)warning, targetResult, language);
        }

        /// <summary>
        /// 转换异常，这个方法目现在是检查异常是不是sqlexception
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="targetResult"></param>
        public static void ConverseException(Exception ex, TaskResult targetResult,string language)
        {
            // Checks three levels in order: the exception itself, its InnerException, then
            // GetBaseException(). At most one "BizIntercurrent" Error is added, at the first level
            // that is a SqlException whose Number is accepted by Communal.IsDBTransErr. For
            // example, an exception wrapping such a SqlException matches at the second step.
            if ((ex)!=null)
            {
                string resourcestr=null;
                string errorkeystr = null;
                SelsaRo.U8.Framework.UIProcess.Error uiperr = null;
                //system exception,unhandleexception
                try
                {
                    // Any exception raised while checking or building the error, such as from
                    // resource lookup, is caught by the empty catch below, so targetResult keeps
                    // whatever was added before the throw.
                    if (ex is System.Data.SqlClient.SqlException)
                    {
                        SqlException sqle = (SqlException)ex;
                        if (SelsaRo.U8.CRM.Common.Communal.IsDBTransErr(sqle.Number))
                        {
                            // The same resource key and error key are used at all three levels, so
                            // callers see one message whichever depth matched.
                            resourcestr = ResourceBroker.GetResource("U8.CRM.UIP.resourceconvert.00001",null, language);
                            errorkeystr = "BizIntercurrent";
                            uiperr = new SelsaRo.U8.Framework.UIProcess.Error(errorkeystr, resourcestr);
                            targetResult.Errors.Add(uiperr);
                            return;
                        }
                        else
                        {
                            if (log.IsDebugEnabled)
                                log.Debug("Biz Exception source exception is not BizIntercurrent one");
                        }
                    }
                    else
                    {
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("Biz Exception source exception is not sqlexception");
                            log.Debug("Biz Exception source exception is" + ex);
                        }
                    }

                    // Reached only when the outer exception did not match.
                    if (ex.InnerException != null && ex.InnerException is System.Data.SqlClient.SqlException)
                    {
                        SqlException sqle = (SqlException)ex.InnerException;
                        if (SelsaRo.U8.CRM.Common.Communal.IsDBTransErr( sqle.Number))
                        {
                            resourcestr = ResourceBroker.GetResource("U8.CRM.UIP.resourceconvert.00001", null, language);
                            errorkeystr = "BizIntercurrent";
                            uiperr = new SelsaRo.U8.Framework.UIProcess.Error(errorkeystr, resourcestr);
                            targetResult.Errors.Add(uiperr);
                            return;
                        }
                        else
                        {
                            if (log.IsDebugEnabled)
                                log.Debug("Biz Exception source exception's innerexception is not BizIntercurrent one");
                        }
                    }
                    else
                    {
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("Biz Exception source exception's innerexception is not sqlexception");
                            if (ex.InnerException != null)
                                log.Debug("Biz Exception source exception's innerexception is :" + ex.InnerException);
                        }
                    }

                    // GetBaseException returns the innermost exception in the InnerException
                    // chain, or ex itself when there is none. This catches SqlExceptions nested
                    // more than one level deep.
                    if (ex.GetBaseException() != null)
                    {
                        if (ex.GetBaseException() is System.Data.SqlClient.SqlException)
                        {
                            SqlException sqle = (SqlException)ex.GetBaseException();
                            if (SelsaRo.U8.CRM.Common.Communal.IsDBTransErr(sqle.Number))
                            {
                                resourcestr = ResourceBroker.GetResource("U8.CRM.UIP.resourceconvert.00001", null, language);
                                errorkeystr = "BizIntercurrent";
                                uiperr = new SelsaRo.U8.Framework.UIProcess.Error(errorkeystr, resourcestr);
                                targetResult.Errors.Add(uiperr);
                                return;
                            }
                            else
                            {
                                if (log.IsDebugEnabled)
                                    log.Debug("Biz Exception source exception's baseexception is not BizIntercurrent one");
                            }
                        }
                        else
                        {
                            if (log.IsDebugEnabled)
                            {
                                log.Debug("Biz Exception source exception's baseexception is not sqlexception");
                                if (ex.GetBaseException() != null)
                                    log.Debug("Biz Exception source exception's baseexception is " + ex.GetBaseException());
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                // A null ex only writes a debug entry; nothing is added.
                if (log.IsDebugEnabled)
                    log.Debug("Biz Exception source exception is null");
            }
        }

    }
}
