/*
 * Reports a business rule that refused a value or state as a BEException, either under the default
 * number below or under a number the caller picks, optionally with an inner exception.
 */
using System;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>A business rule of an entity refused a value or a state.</summary>
    [Serializable]
    public class CheckException : BEException
    {
        /// <summary>
        /// Used by the constructor that takes no number.
        /// </summary>
        public const int ErrorNo_CheckException = -1010203;

        public CheckException(BusinessItem source, CResource message)
            : base(ErrorNo_CheckException, source, message)
        {
        }

        public CheckException(int errNo, BusinessItem source, CResource message)
            : base(errNo, source, message)
        {
        }

        public CheckException(int errNo, BusinessItem source, CResource message, Exception innerException)
            : base(errNo, source, message, innerException)
        {
        }
    }
}
