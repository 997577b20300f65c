using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Text;

namespace SelsaRo.U8.EX.Framework.ExceptionProNet
{
    /// <summary>
    /// The EX business exception. Made with a resource (the resource file's name, the module and the
    /// resource id, optional name/value parameters, the table, field and row it is about), or empty, as a
    /// collector that checks add errors to (AddException) and business exceptions of their own
    /// (AddInnerUFBizException); the caller throws it when Errors or InnerUFBizExceptions is not empty.
    /// The resource texts are not part of this program: Message gives the resource ids with their values.
    /// </summary>
    [Serializable]
    public class UFBizException : Exception
    {
        private readonly ErrorCollection errors = new ErrorCollection();
        private readonly ArrayList inner = new ArrayList();
        private string resourceFile = string.Empty;
        private string moduleName = string.Empty;

        /// <summary>Passed where a method takes a collector but the caller keeps none: what is added to it is dropped.</summary>
        public static UFBizException NullUFBizException
        {
            get { return new UFBizException(); }
        }

        public UFBizException()
        {
        }

        /// <summary>An exception with a message of its own (no resource).</summary>
        public UFBizException(string message)
            : base(message)
        {
            errors.Add(message ?? string.Empty, new UFException(message, null, string.Empty, string.Empty, -1, false));
        }

        /// <summary>An exception of a resource of a resource file.</summary>
        public UFBizException(string resourceFile, string resourceId)
            : this(resourceFile, string.Empty, resourceId, null, string.Empty, string.Empty, -1, null)
        {
        }

        public UFBizException(string resourceFile, string resourceId, Exception innerException)
            : this(resourceFile, string.Empty, resourceId, null, string.Empty, string.Empty, -1, innerException)
        {
        }

        public UFBizException(string resourceFile, string moduleName, string resourceId)
            : this(resourceFile, moduleName, resourceId, null, string.Empty, string.Empty, -1, null)
        {
        }

        public UFBizException(string resourceFile, string moduleName, string resourceId, Exception innerException)
            : this(resourceFile, moduleName, resourceId, null, string.Empty, string.Empty, -1, innerException)
        {
        }

        public UFBizException(string resourceFile, string moduleName, string resourceId, string[] pars)
            : this(resourceFile, moduleName, resourceId, pars, string.Empty, string.Empty, -1, null)
        {
        }

        public UFBizException(string resourceFile, string moduleName, string resourceId, string tableName, string fieldName)
            : this(resourceFile, moduleName, resourceId, null, tableName, fieldName, -1, null)
        {
        }

        public UFBizException(string resourceFile, string moduleName, string resourceId, string tableName, string fieldName, int row)
            : this(resourceFile, moduleName, resourceId, null, tableName, fieldName, row, null)
        {
        }

        public UFBizException(string resourceFile, string moduleName, string resourceId, string[] pars, string tableName, string fieldName)
            : this(resourceFile, moduleName, resourceId, pars, tableName, fieldName, -1, null)
        {
        }

        public UFBizException(string resourceFile, string moduleName, string resourceId, string[] pars, string tableName, string fieldName, int row)
            : this(resourceFile, moduleName, resourceId, pars, tableName, fieldName, row, null)
        {
        }

        private UFBizException(string resourceFile, string moduleName, string resourceId, string[] pars, string tableName, string fieldName, int row, Exception innerException)
            : base(resourceId, innerException)
        {
            this.resourceFile = resourceFile ?? string.Empty;
            this.moduleName = moduleName ?? string.Empty;
            errors.Add(resourceId ?? string.Empty, new UFException(resourceId, pars, tableName, fieldName, row, row >= 0));
        }

        protected UFBizException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            errors = (ErrorCollection)info.GetValue("errors", typeof(ErrorCollection));
            inner = (ArrayList)info.GetValue("inner", typeof(ArrayList));
            resourceFile = info.GetString("resourceFile");
            moduleName = info.GetString("moduleName");
            Section = info.GetString("section");
            ErrState = info.GetString("errState");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("errors", errors);
            info.AddValue("inner", inner);
            info.AddValue("resourceFile", resourceFile);
            info.AddValue("moduleName", moduleName);
            info.AddValue("section", Section);
            info.AddValue("errState", ErrState);
        }

        public ErrorCollection Errors
        {
            get { return errors; }
        }

        public ArrayList InnerUFBizExceptions
        {
            get { return inner; }
        }

        /// <summary>The voucher section (table) the errors are about.</summary>
        public string Section { get; set; }

        /// <summary>
        /// What the user was told of this exception's errors and went on past (the client hands it
        /// back with the next save). The errors stay, so the checks that raised them are not run again.
        /// </summary>
        public string ErrState { get; private set; }

        public void SetErrState(string errState)
        {
            ErrState = errState;
        }

        public string ResourceFile
        {
            get { return resourceFile; }
        }

        public string ModuleName
        {
            get { return moduleName; }
        }

        public void AddException(string key, string resourceId)
        {
            AddException(key, resourceId, null, string.Empty, string.Empty, -1);
        }

        public void AddException(string key, string resourceId, int row)
        {
            AddException(key, resourceId, null, string.Empty, string.Empty, row);
        }

        public void AddException(string key, string resourceId, string tableName, string fieldName)
        {
            AddException(key, resourceId, null, tableName, fieldName, -1);
        }

        public void AddException(string key, string resourceId, string tableName, string fieldName, int row)
        {
            AddException(key, resourceId, null, tableName, fieldName, row);
        }

        public void AddException(string key, string resourceId, string[] pars, string tableName, string fieldName)
        {
            AddException(key, resourceId, pars, tableName, fieldName, -1);
        }

        /// <summary>An error about a value of a field (the value is kept as its argument "value").</summary>
        public void AddException(string key, string resourceId, string tableName, string fieldName, string value, int row, bool hasRow)
        {
            AddException(key, resourceId, null, tableName, fieldName, value, row, hasRow);
        }

        public void AddException(string key, string resourceId, string[] pars, string tableName, string fieldName, string value, int row, bool hasRow)
        {
            string[] args = pars;
            if (!string.IsNullOrEmpty(value))
            {
                args = new string[(pars == null ? 0 : pars.Length) + 2];
                if (pars != null)
                {
                    pars.CopyTo(args, 0);
                }
                args[args.Length - 2] = "value";
                args[args.Length - 1] = value;
            }
            AddException(key, resourceId, args, tableName, fieldName, row, hasRow);
        }

        public void AddException(string key, string resourceId, string[] pars, string tableName, string fieldName, int row, bool hasRow)
        {
            errors.Add(string.IsNullOrEmpty(key) ? (resourceId ?? string.Empty) : key, new UFException(resourceId, pars, tableName, fieldName, row, hasRow));
        }

        public void AddException(string key, string resourceId, string[] pars, string tableName, string fieldName, int row)
        {
            errors.Add(string.IsNullOrEmpty(key) ? (resourceId ?? string.Empty) : key, new UFException(resourceId, pars, tableName, fieldName, row, row >= 0));
        }

        /// <summary>Adds a business exception; any other exception is added as a system error.</summary>
        public void AddInnerUFBizException(Exception e)
        {
            if (e is UFBizException)
            {
                inner.Add(e);
            }
            else if (e != null)
            {
                AddSysException(e, string.Empty, string.Empty);
            }
        }

        /// <summary>A system error: the resource id (if any), then the exception's own message.</summary>
        public void AddSysException(Exception e, string moduleName, string resourceId)
        {
            string id = string.IsNullOrEmpty(resourceId) ? e.Message : resourceId + ": " + e.Message;
            errors.Add(string.IsNullOrEmpty(resourceId) ? "sys" : resourceId, new UFException(id, null, string.Empty, string.Empty, -1, false));
        }

        /// <summary>Throws this exception when it holds an error or an inner business exception.</summary>
        public void Raise()
        {
            if (errors.Count > 0 || inner.Count > 0)
            {
                throw this;
            }
        }

        /// <summary>Every error of this exception and of its inner business exceptions, one a line.</summary>
        public override string Message
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (UFException error in errors)
                {
                    Line(sb, error.ToString());
                }
                foreach (UFBizException e in inner)
                {
                    Line(sb, e.Message);
                }
                if (InnerException != null)
                {
                    Line(sb, InnerException.Message);
                }
                return sb.Length == 0 ? base.Message : sb.ToString();
            }
        }

        private static void Line(StringBuilder sb, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            if (sb.Length > 0)
            {
                sb.Append(Environment.NewLine);
            }
            sb.Append(text);
        }
    }
}
