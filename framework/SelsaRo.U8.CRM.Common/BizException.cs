using System;
using System.Runtime.Serialization;

namespace SelsaRo.U8.CRM.Common
{
    /// <summary>
    /// The error of the CRM business layer: the business messages it carries (GetErrors), and the
    /// exception it wraps (GetSourceException), such as a database error, whose message it carries
    /// under "Exception".
    /// </summary>
    [Serializable]
    public class BizException : ApplicationException
    {
        private MessageErrors errors = new MessageErrors();
        private Exception sourceException;

        public BizException()
        {
        }

        /// <summary>One message, also kept under its own resource key.</summary>
        public BizException(string message)
            : base(message)
        {
            errors.AddError(message, new MessageError(message));
        }

        /// <summary>One message (a resource key and its arguments) under a key.</summary>
        public BizException(string key, string message, params object[] args)
            : base(message)
        {
            errors.AddError(key, new MessageError(message, args));
        }

        public BizException(MessageErrors errors)
            : base(errors == null ? null : errors.ToString())
        {
            if (errors != null)
            {
                this.errors = errors;
            }
        }

        public BizException(MessageError error)
            : base(error == null ? null : error.Message)
        {
            if (error != null)
            {
                errors.AddError(error.Message, error);
            }
        }

        /// <summary>Wraps another error; a BizException passed here hands on its messages.</summary>
        public BizException(Exception source)
            : base(source == null ? null : source.Message, source)
        {
            sourceException = source;
            BizException biz = source as BizException;
            if (biz != null)
            {
                errors = biz.errors;
                sourceException = biz.sourceException;
            }
            else if (source != null)
            {
                // a system error is shown by its own message
                errors.AddError("Exception", new MessageError(source.Message));
            }
        }

        protected BizException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            errors = (MessageErrors)info.GetValue("errors", typeof(MessageErrors));
            sourceException = (Exception)info.GetValue("source", typeof(Exception));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("errors", errors);
            info.AddValue("source", sourceException);
        }

        public void AddError(string key, MessageError error)
        {
            errors.AddError(key, error);
        }

        /// <summary>Adds every message of errors under its key.</summary>
        public void AddErrors(MessageErrors errors)
        {
            this.errors.AddErrors(errors);
        }

        /// <summary>The business messages, by key.</summary>
        public MessageErrors GetErrors
        {
            get { return errors; }
        }

        public MessageErrors MessageErrors
        {
            get { return errors; }
        }

        /// <summary>The wrapped exception, or null.</summary>
        public Exception GetSourceException
        {
            get { return sourceException; }
        }

        public override string Message
        {
            get
            {
                string text = errors.Count > 0 ? errors.ToString() : null;
                return text ?? base.Message;
            }
        }
    }
}
