using System;
using System.Collections;

namespace SelsaRo.U8.IM.Common.args
{
    /// <summary>A list of ImAuditArgs, one per voucher after the batch trims its lines.</summary>
    [Serializable]
    public class ImAuditArgsList : CollectionBase
    {
        public void ImAdd(ImAuditArgs arg)
        {
            List.Add(arg);
        }

        public ImAuditArgs[] ImToArray()
        {
            ImAuditArgs[] result = new ImAuditArgs[List.Count];
            List.CopyTo(result, 0);
            return result;
        }
    }
}
