/*
 * Defines an abstract serializable exception that stores a resource id and optional format values,
 * a concrete error subclass that takes an explicit error number, and a static factory for that
 * subclass. Every base constructor sets HResult to -1010000 and passes the resource id on as the
 * base message. The error subclass then replaces HResult with the caller's number. The factory
 * overloads that take values append each value's text to the resource id before construction, so
 * the exceptions they create report a null Values.
 */
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelsaRo.U8.WELNOREN.Exceptions
{
    /// <summary>
    /// Summary description for WELNORENException.
    /// </summary>
    /// 
    [Serializable]
    public abstract class WELNORENException : ApplicationException
    {
        /// <summary>
        /// Both fields are readonly and set only in the constructors. A constructor without a
        /// values argument stores null.
        /// </summary>
        private readonly String __resId;
        private readonly Object[] __vals;
        protected WELNORENException(String resourceId)
            : base(resourceId)
        {
            // This default error number is kept only when no subclass overwrites HResult
            // afterwards.
            this.HResult = (int)-1010000;
            __resId = resourceId;
            __vals = null;
        }
        protected WELNORENException(String resourceId, Object[] vals)
            : base(resourceId)
        {
            this.HResult = (int)-1010000;
            __resId = resourceId;
            __vals = vals;
        }
        protected WELNORENException(String resourceId, ApplicationException innerException)
            : base(resourceId, innerException)
        {
            this.HResult = (int)-1010000;
            __resId = resourceId;
            __vals = null;
        }
        protected WELNORENException(String resourceId, Object[] vals, ApplicationException innerException)
            : base(resourceId, innerException)
        {
            this.HResult = (int)-1010000;
            __resId = resourceId;
            __vals = vals;
        }
        public String ResourceId { get { return __resId; } }
        public Object[] Values { get { return __vals; } }
       
        /// <summary>
        /// Only the base exception state is restored here; the two fields keep their default null,
        /// so ResourceId and Values are null after deserialization.
        /// </summary>
        protected WELNORENException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        
    }

    [Serializable]
    public class WELNORENErrorException : WELNORENException
    {
        public WELNORENErrorException(int errNo, String resourceId) : base(resourceId)
        {
            if (errNo < -1010000)
            {
                String message = "errNo must greater than 1010000 when create a " + 
                    this.GetType().FullName + " instance!";
            }
            // The base constructor set HResult to -1010000 first; this line overwrites it. For
            // example, errNo -1011005 gives HResult -1011005.
            this.HResult = errNo;
        }
        public WELNORENErrorException(int errNo, String resourceId, ApplicationException innerException)
            : base(resourceId, innerException)
        {
            if (errNo < -1010000)
            {
                String message = "errNo must greater than 1010000 when create a " +
                    this.GetType().FullName + " instance!";
            }
            this.HResult = errNo;
        }
        protected void _Log(object obj)
        {
           
        }
        protected WELNORENErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
    public class WELNORENExceptionFactory
    {
        public static WELNORENErrorException CreateWELNORENErrorException(int errNo, String resourceId)
        {
            return new WELNORENErrorException(errNo, resourceId);
        }
        /// <summary>
        /// Values become extra lines of the message rather than being stored. Resource id "X" with
        /// values {"A", 5} gives "X\nA\n5". A null element throws NullReferenceException from
        /// ToString.
        /// </summary>
        public static WELNORENErrorException CreateWELNORENErrorException(int errNo, String resourceId, Object[] vals)
        {
            // A null array skips the loop and gives the same result as the two-argument overload.
            if (!Object.Equals(vals, null))
            {
                foreach (Object val in vals)
                {
                    resourceId += "\n" + val.ToString();
                }
            }
            return new WELNORENErrorException(errNo, resourceId);
        }
        public static WELNORENErrorException CreateWELNORENErrorException(int errNo, String resourceId, ApplicationException innerException)
        {
            return new WELNORENErrorException(errNo, resourceId, innerException);
        }
        /// <summary>
        /// This overload builds the text the same way as the values-only overload and also keeps
        /// the inner exception.
        /// </summary>
        public static WELNORENErrorException CreateWELNORENErrorException(int errNo, String resourceId, Object[] vals, ApplicationException innerException)
        {
            if (!Object.Equals(vals, null))
            {
                foreach (Object val in vals)
                {
                    resourceId += "\n" + val.ToString();
                }
            }
            return new WELNORENErrorException(errNo, resourceId, innerException);
        }
    }
}
