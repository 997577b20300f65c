/*
 * Defines the data-access exception family: U8MDACException extends DACException, and each
 * subclass fixes its error number from ErrorNoDef and its default text from ConstDef. Every string
 * message is wrapped as a CResource whose id is "string:" plus the text. The plain text is also
 * kept in a private field, which Message and ExceptionMessage return. CResource constructors
 * recover that text from the id when the id carries the prefix. ErrorData holds an optional
 * payload. GetObjectData and the serialization constructor write and read ErrorData and the
 * description under matching ConstDef keys, and each subclass forwards its serialization
 * constructor to the base.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions.DAC;

namespace SelsaRo.U8.WELNOREN.Exceptions.DAC
{
    #region class U8MDACException
    [Serializable]
    public class U8MDACException : DACException
    {
        /// <summary>
        /// Optional payload set only by the data-taking constructors and restored on
        /// deserialization; otherwise it stays null.
        /// </summary>
        public readonly object ErrorData;
        /// <summary>
        /// Starts as the ConstDef name. That name remains the Message when no text is given or when
        /// a resource id lacks the "string:" prefix.
        /// </summary>
        private string __dacExceptionDesc = ConstDef.Default_Resource_Message_U8MDACException;

        /// <summary>
        /// The string and parameterless overloads build the resource as "string:" plus the text and
        /// store the raw text for Message. Example: new U8MDACException(5, "Timeout") passes id
        /// "string:Timeout", and Message is "Timeout".
        /// </summary>
        public U8MDACException()
            : base(ErrorNoDef.ErrorNo_U8MDACException, new CResource("string:" + ConstDef.Default_Resource_Message_U8MDACException))
        { }
        public U8MDACException(int errNo)
            : base(errNo, new CResource("string:" + ConstDef.Default_Resource_Message_U8MDACException))
        { }
        public U8MDACException(int errNo, string message)
            : base(errNo, new CResource("string:" + message))
        { __dacExceptionDesc = message; }
        public U8MDACException(int errNo, string message, Exception innerException)
            : base(errNo, new CResource("string:" + message), innerException)
        { __dacExceptionDesc = message; }

        /// <summary>
        /// Same as the message overload, plus the data object kept in ErrorData;
        /// U8MDACCmdPrepareException passes its command parameters here.
        /// </summary>
        public U8MDACException(int errNo, string message, object data) 
            : base(errNo, new CResource("string:" + message))
        {
            __dacExceptionDesc = message;
            ErrorData = data;
        }

        /// <summary>
        /// Example: id "string:Row locked" gives Message "Row locked". An id such as "U8.Some.Key",
        /// or a null resource, leaves Message as "U8MDACException".
        /// </summary>
        public U8MDACException(int errNo, CResource cResource) : base(errNo, cResource) 
        {
            // Keeps the id without its prefix, so Message then reads the plain text.
            if (cResource != null && cResource.Id.StartsWith("string:"))
            {
                __dacExceptionDesc = cResource.Id.Substring("string:".Length);
            }
        }
        /// <summary>
        /// This and the next two overloads apply the same prefix rule; the data variants also set
        /// ErrorData.
        /// </summary>
        public U8MDACException(int errNo, CResource cResource, Exception innerException) : base(errNo, cResource, innerException) 
        {
            if (cResource != null && cResource.Id.StartsWith("string:"))
            {
                __dacExceptionDesc = cResource.Id.Substring("string:".Length);
            }
        }

        public U8MDACException(int errNo, CResource cResource, object data)
            : base(errNo, cResource)
        {
            ErrorData = data;
            if (cResource != null && cResource.Id.StartsWith("string:"))
            {
                __dacExceptionDesc = cResource.Id.Substring("string:".Length);
            }
        }
        public U8MDACException(int errNo, CResource cResource, object data, Exception innerException)
            : base(errNo, cResource, innerException)
        {
            ErrorData = data;
            if (cResource != null && cResource.Id.StartsWith("string:"))
            {
                __dacExceptionDesc = cResource.Id.Substring("string:".Length);
            }
        }

        /// <summary>
        /// Returns the same stored text as Message.
        /// </summary>
        public string ExceptionMessage
        {
            get
            {
                return __dacExceptionDesc;
            }
        }

        /// <summary>
        /// Returns the stored plain text; the resource handed to the base constructor is not
        /// formatted here.
        /// </summary>
        public override string Message
        {
            get
            {
                return __dacExceptionDesc;
            }
        }


        /// <summary>
        /// Writes the base state first, then the two extra fields under ConstDef keys that the
        /// constructor below reads back. ErrorData is written as an object, so whatever it holds
        /// has to be serializable by the formatter in use.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(ConstDef.Serialize_U8MDACException_Data, ErrorData);
            info.AddValue(ConstDef.Serialize_U8MDACException_ExceptionDesc, __dacExceptionDesc);
        }

        /// <summary>
        /// Used by the formatter to rebuild the exception. A stream missing either key makes
        /// GetValue or GetString throw SerializationException.
        /// </summary>
        public U8MDACException(SerializationInfo info, StreamingContext context) : base (info, context)
        {
            ErrorData = info.GetValue(ConstDef.Serialize_U8MDACException_Data, typeof(object));
            __dacExceptionDesc = info.GetString(ConstDef.Serialize_U8MDACException_ExceptionDesc);
        }
    }
    #endregion

    /// <summary>
    /// Each subclass below fixes its own ErrorNoDef number and passes its ConstDef name as default
    /// text, so the class alone decides the error number.
    /// </summary>
    [Serializable]
    public class U8MDACCmdExecuteException : U8MDACException
    {
        /// <summary>
        /// Passes the default name as message text, so Message is "U8MDACCmdExecuteException".
        /// </summary>
        public U8MDACCmdExecuteException() : base(ErrorNoDef.ErrorNo_U8MDACCmdExecuteException, ConstDef.Default_Resource_Message_U8MDACCmdExecuteException) { }
        public U8MDACCmdExecuteException(string message)
            : base(ErrorNoDef.ErrorNo_U8MDACCmdExecuteException, message)
        { }
        /// <summary>
        /// A resource without the "string:" prefix leaves Message at the base default
        /// "U8MDACException", not at this class's name.
        /// </summary>
        public U8MDACCmdExecuteException(CResource resourceMessage) : base(ErrorNoDef.ErrorNo_U8MDACCmdExecuteException, resourceMessage) { }

        public U8MDACCmdExecuteException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class U8MDACCmdPrepareException : U8MDACException
    {
        /// <summary>
        /// The command text becomes the message and Message, and the parameter name/value array
        /// goes to ErrorData.
        /// </summary>
        public U8MDACCmdPrepareException(string cmdText, object[] cmdParameterNameValues) 
            : base(ErrorNoDef.ErrorNo_U8MDACCmdPrepareException, cmdText, cmdParameterNameValues) { }
        /// <summary>
        /// Keeps the command text and the cause; ErrorData stays null.
        /// </summary>
        public U8MDACCmdPrepareException(string cmdText, Exception innerException)
            : base(ErrorNoDef.ErrorNo_U8MDACCmdPrepareException, cmdText, innerException) { }
        public U8MDACCmdPrepareException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Same pattern as above, with the command-create number used by every overload.
    /// </summary>
    [Serializable]
    public class U8MDACCmdCreateException : U8MDACException
    {
        public U8MDACCmdCreateException() : base(ErrorNoDef.ErrorNo_U8MDACCmdCreateException, ConstDef.Default_Resource_Message_U8MDACCmdCreateException) { }
        public U8MDACCmdCreateException(string message) : base(ErrorNoDef.ErrorNo_U8MDACCmdCreateException, message) { }
        public U8MDACCmdCreateException(string message, Exception innerException)
            : base(ErrorNoDef.ErrorNo_U8MDACCmdCreateException, message, innerException)
        { }
        public U8MDACCmdCreateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Same pattern, with the SQL-command-load number and default text.
    /// </summary>
    [Serializable]
    public class U8MDACSqlCmdLoadException : U8MDACException
    {
        public U8MDACSqlCmdLoadException() : base(ErrorNoDef.ErrorNo_U8MDACSqlCmdLoadException, ConstDef.Default_Resource_Message_U8MDACSqlCmdLoadException) { }
        public U8MDACSqlCmdLoadException(string message) : base(ErrorNoDef.ErrorNo_U8MDACSqlCmdLoadException, message) { }
        public U8MDACSqlCmdLoadException(string message, Exception innerException)
            : base(ErrorNoDef.ErrorNo_U8MDACSqlCmdLoadException, message, innerException)
        { }
        public U8MDACSqlCmdLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Same pattern, with the assembly-load number and default text.
    /// </summary>
    [Serializable]
    public class U8MDACAssemblyLoadException : U8MDACException
    {
        public U8MDACAssemblyLoadException() : base(ErrorNoDef.ErrorNo_U8MDACAssemblyLoadException, ConstDef.Default_Resource_Message_U8MDACAssemblyLoadException) { }
        public U8MDACAssemblyLoadException(string message) : base(ErrorNoDef.ErrorNo_U8MDACAssemblyLoadException, message) { }
        public U8MDACAssemblyLoadException(string message, Exception innerException)
            : base(ErrorNoDef.ErrorNo_U8MDACAssemblyLoadException, message, innerException)
        { }
        public U8MDACAssemblyLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Same pattern, with the configuration number and default text.
    /// </summary>
    [Serializable]
    public class U8MDACConfigurationException : U8MDACException
    {
        public U8MDACConfigurationException() : base(ErrorNoDef.ErrorNo_U8MDACConfigurationException, ConstDef.Default_Resource_Message_U8MDACConfigurationException) { }
        public U8MDACConfigurationException(string message) : base(ErrorNoDef.ErrorNo_U8MDACConfigurationException, message) { }
        public U8MDACConfigurationException(string message, Exception innerException)
            : base(ErrorNoDef.ErrorNo_U8MDACConfigurationException, message, innerException)
        { }
        public U8MDACConfigurationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Differs from U8MDACConnectionException only in error number and default text, so catch
    /// clauses can tell the two apart by type.
    /// </summary>
    [Serializable]
    public class U8MDACConnectionCanBeResumedException : U8MDACException
    {
        /// <summary>
        /// All constructors use the resumable-connection error number.
        /// </summary>
        public U8MDACConnectionCanBeResumedException() : base(ErrorNoDef.ErrorNo_U8MDACConnectionCanBeResumedException, ConstDef.Default_Resource_Message_U8MDACConnectionCanBeResumedException) { }
        public U8MDACConnectionCanBeResumedException(string message) : base(ErrorNoDef.ErrorNo_U8MDACConnectionCanBeResumedException, message) { }
        public U8MDACConnectionCanBeResumedException(string message, Exception innerException)
            : base(ErrorNoDef.ErrorNo_U8MDACConnectionCanBeResumedException, message, innerException)
        { }
        public U8MDACConnectionCanBeResumedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class U8MDACConnectionException : U8MDACException
    {
        /// <summary>
        /// All constructors use the connection error number.
        /// </summary>
        public U8MDACConnectionException() : base(ErrorNoDef.ErrorNo_U8MDACConnectionException, ConstDef.Default_Resource_Message_U8MDACConnectionException) { }
        public U8MDACConnectionException(string message) : base(ErrorNoDef.ErrorNo_U8MDACConnectionException, message) { }
        public U8MDACConnectionException(string message, Exception innerException)
            : base(ErrorNoDef.ErrorNo_U8MDACConnectionException, message, innerException)
        { }
        public U8MDACConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class U8MDBConcurrentException : U8MDACException
    {
        /// <summary>
        /// Unlike the classes above, the string overloads here chain through this(...) into the
        /// CResource overloads, and the caller may supply its own error number.
        /// </summary>
        public U8MDBConcurrentException()
            : this(ErrorNoDef.ErrorNo_U8MDBConcurrentException, new CResource("string:" + ConstDef.Default_Resource_Message_U8MDBConcurrentException))
        { }
        public U8MDBConcurrentException(int errNo)
            : this(errNo, new CResource("string:" + ConstDef.Default_Resource_Message_U8MDBConcurrentException))
        { }
        public U8MDBConcurrentException(int errNo, string message)
            : this(errNo, new CResource("string:" + message))
        { }
        public U8MDBConcurrentException(int errNo, string message, Exception innerException)
            : this(errNo, new CResource("string:" + message), innerException)
        { }

        /// <summary>
        /// The string overloads go through this one, so Message becomes the id without its "string:" prefix.
        /// </summary>
        public U8MDBConcurrentException(int errNo, CResource cResource) : base(errNo, cResource) { }
        /// <summary>
        /// Adds the cause; Message still follows the "string:" prefix rule of the base.
        /// </summary>
        public U8MDBConcurrentException(int errNo, CResource cResource, Exception innerException) : base(errNo, cResource, innerException) { }

        public U8MDBConcurrentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Same layout as U8MDBConcurrentException, plus a CResource-only overload that fixes the
    /// reference error number.
    /// </summary>
    [Serializable]
    public class WELNORENConcurrentRefException : U8MDACException
    {
        public WELNORENConcurrentRefException()
            : this(ErrorNoDef.ErrorNo_WELNORENConcurrentRefException, new CResource("string:" + ConstDef.Default_Resource_Message_WELNORENConcurrentRefException))
        { }
        public WELNORENConcurrentRefException(CResource cResource)
            : this(ErrorNoDef.ErrorNo_WELNORENConcurrentRefException, cResource)
        { }
        public WELNORENConcurrentRefException(int errNo)
            : this(errNo, new CResource("string:" + ConstDef.Default_Resource_Message_WELNORENConcurrentRefException))
        { }
        public WELNORENConcurrentRefException(int errNo, string message)
            : this(errNo, new CResource("string:" + message))
        { }
        public WELNORENConcurrentRefException(int errNo, string message, Exception innerException)
            : this(errNo, new CResource("string:" + message), innerException)
        { }

        public WELNORENConcurrentRefException(int errNo, CResource cResource) : base(errNo, cResource) { }
        public WELNORENConcurrentRefException(int errNo, CResource cResource, Exception innerException) : base(errNo, cResource, innerException) { }
	
        public WELNORENConcurrentRefException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Like WELNORENConcurrentRefException, with an extra resource-and-cause overload that also
    /// fixes the lock error number.
    /// </summary>
    [Serializable]
    public class WELNORENConcurrentLockException : U8MDACException
    {
        public WELNORENConcurrentLockException()
            : this(ErrorNoDef.ErrorNo_WELNORENConcurrentLockException, new CResource("string:" + ConstDef.Default_Resource_Message_WELNORENConcurrentLockException))
        { }
        public WELNORENConcurrentLockException(CResource cResource) : this(ErrorNoDef.ErrorNo_WELNORENConcurrentLockException, cResource)
        { }
        public WELNORENConcurrentLockException(int errNo)
            : this(errNo, new CResource("string:" + ConstDef.Default_Resource_Message_WELNORENConcurrentLockException))
        { }
        public WELNORENConcurrentLockException(int errNo, string message)
            : this(errNo, new CResource("string:" + message))
        { }
        public WELNORENConcurrentLockException(int errNo, string message, Exception innerException)
            : this(errNo, new CResource("string:" + message), innerException)
        { }

        public WELNORENConcurrentLockException(int errNo, CResource cResource) : base(errNo, cResource) { }
        public WELNORENConcurrentLockException(int errNo, CResource cResource, Exception innerException) : base(errNo, cResource, innerException) { }
        /// <summary>
        /// Calls the base directly with the lock number rather than going through this(...), with
        /// the same result as the (int, CResource, Exception) overload given that number.
        /// </summary>
        public WELNORENConcurrentLockException(CResource cResource, Exception innerException) : base(ErrorNoDef.ErrorNo_WELNORENConcurrentLockException, cResource, innerException) { }
    	
        public WELNORENConcurrentLockException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
