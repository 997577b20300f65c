/*
 * Declares an internal callback type whose handler receives its arguments as an object array.
 */
using System;

namespace SelsaRo.U8.Framework.NEP
{
    internal delegate void ReverseHandler(Object[] param);
}
