using System;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Common.args
{
    /// <summary>
    /// One IM voucher line of a batch audit: the EX audit arguments plus the voucher state the
    /// batch checks (verifier, closer, settlement, workflow control) before auditing.
    /// </summary>
    [Serializable]
    public class ImAuditArgs : AuditArgs
    {
        public string cverifier;
        public string ccloser;
        public decimal dsettleup;
        public bool iswfcontrolled;

        public ImAuditArgs()
        {
        }

        public ImAuditArgs(int id, string ufts, int varifyState, string ccode)
            : base(id, ufts, varifyState, ccode)
        {
        }
    }
}
