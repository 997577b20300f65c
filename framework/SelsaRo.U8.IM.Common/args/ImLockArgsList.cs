using System;
using System.Collections;

namespace SelsaRo.U8.IM.Common.args
{
    /// <summary>A list of ImLockArgs, one per voucher after the batch trims its lines.</summary>
    [Serializable]
    public class ImLockArgsList : CollectionBase
    {
        public void ImAdd(ImLockArgs arg)
        {
            List.Add(arg);
        }

        public ImLockArgs[] ImToArray()
        {
            ImLockArgs[] result = new ImLockArgs[List.Count];
            List.CopyTo(result, 0);
            return result;
        }
    }
}
