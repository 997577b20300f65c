/*
 * Exception for database-service failures that carries an extra LogInfo string alongside the
 * message and inner exception, and keeps it across runtime serialization by writing it in
 * GetObjectData and reading it back in the serialization constructor.
 */
using System;
using System.Runtime.Serialization;
namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	/// <summary>
	/// Summary description for DBServiceException.
	/// </summary>
	[Serializable]
	public class DBServiceException:Exception
	{
        #region "Properties"
        /// <summary>
        /// Gets or sets the SQL script which caused the SQLException.
        /// </summary>
        public string LogInfo
        {
            get { return _logInfo; }
            set { _logInfo = value; }
        }
        #endregion

		#region "Constructors"

        /// <summary>
        /// The parameterless form leaves both LogInfo and the message as empty strings.
        /// </summary>
        public DBServiceException() : this("","", null) { }
        
        /// <summary>
        /// Every constructor except the serialization one funnels into this one.
        /// </summary>
        public DBServiceException(string logInfo, string message, Exception innerException)
            : base(message, innerException)
        {
            this.LogInfo = logInfo;
        }

        public DBServiceException(string logInfo, string message): this(logInfo, message, null) { }

        /// <summary>
        /// Reads the same "LogInfo" key that GetObjectData writes, so the two names must stay in
        /// step.
        /// </summary>
        public DBServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context) 
        {
            this.LogInfo = info.GetString("LogInfo");
        }

        public DBServiceException(string message) : this("", message, null) { }

		#endregion

        #region "Methods"

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData (info, context);
            info.AddValue("LogInfo",this.LogInfo);
        }
        #endregion

        #region "Private members"
        private string _logInfo;
        #endregion


    }
}
