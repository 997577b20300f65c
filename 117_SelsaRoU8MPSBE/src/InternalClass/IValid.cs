/*
 * Declares a read-only validity flag that implementing types expose.
 */
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;

namespace SelsaRo.U8.MPS.BE.InternalClass
{
    #region IValid

    interface IValid
    {
        bool IsValid { get; }
    }

    #endregion

}
