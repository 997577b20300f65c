using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.EAS
{
    /// <summary>The approval flow of the EX vouchers (objectId: the voucher type, EX22 ... EX29).</summary>
    public interface IU8EASServer
    {
        /// <summary>Whether the voucher type is under the approval flow, so an audit goes to the flow.</summary>
        bool NeedEAFAudit(string objectId, AuditArgs arg);

        /// <summary>Whether vouchers of the type are under the approval flow at all.</summary>
        bool NeedEAFControl(string objectId);

        /// <summary>After an approval step: whether it was the flow's last level (the voucher is approved).</summary>
        bool IsLastAudit { get; }

        /// <summary>After a step was taken back: whether it was the flow's first level (the voucher is no longer submitted).</summary>
        bool IsFirstAudit { get; }

        /// <summary>Whether the voucher may be changed: not while it is in the flow; msg says why not.</summary>
        bool CanModify(string objectId, UFDataSet data, ref string msg);

        /// <summary>Marks a voucher being saved as under the flow or not.</summary>
        void Save(string objectId, UFDataSet data);

        /// <summary>Removes a deleted voucher from the flow.</summary>
        void Delete(string objectId, UFDataSet data);

        /// <summary>Submits an approval step of the voucher to the flow.</summary>
        void Audit(string objectId, AuditArgs arg, ADODB.Connection conn);

        /// <summary>Takes an approval step of the voucher back.</summary>
        void UnAudit(string objectId, AuditArgs arg, ADODB.Connection conn);
    }
}
