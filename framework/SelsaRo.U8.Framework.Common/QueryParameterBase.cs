/*
 * Query-call parameters: the ordered named values of U8NameValueCollection, nothing added.
 */
using System;

namespace SelsaRo.U8.Framework.Common
{
    [Serializable]
    public class QueryParameterBase : U8NameValueCollection, IQueryParameterBase
    {
    }
}
