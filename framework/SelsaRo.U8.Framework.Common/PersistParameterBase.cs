/*
 * Save-call parameters: ordered named values plus the inherited DataObject to save.
 */
using System;

namespace SelsaRo.U8.Framework.Common
{
    [Serializable]
    public class PersistParameterBase : U8NameValueCollection, IPersistParameterBase
    {
    }
}
