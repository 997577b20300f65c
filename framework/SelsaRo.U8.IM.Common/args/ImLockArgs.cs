using System;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Common.args
{
    /// <summary>One IM voucher line of a batch lock: the EX lock arguments plus its verifier, closer and locker.</summary>
    [Serializable]
    public class ImLockArgs : LockArgs
    {
        public string cverifier;
        public string ccloser;
        public string clocker;

        public ImLockArgs()
        {
        }

        public ImLockArgs(int id, string ufts, int row, string ccode)
            : base(id, ufts, row, ccode)
        {
        }
    }
}
