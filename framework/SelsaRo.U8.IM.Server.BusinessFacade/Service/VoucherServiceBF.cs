using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.DAC.Service;

namespace SelsaRo.U8.IM.Server.BusinessFacade.Service
{
    /// <summary>The services every IM screen calls: the data permission on one voucher, the voucher templates, the cached options.</summary>
    public class VoucherServiceBF : BFBase
    {
        /// <summary>Whether the user may do the operation on the voucher (the administrator may do all).</summary>
        public bool CheckAuth(int id, string objectId, UFBizOperationTypeEnum type)
        {
            return BOService.CheckAuth(login, id, objectId, type);
        }

        /// <summary>The voucher type's templates the user may use: template id to name.</summary>
        public Hashtable GetVoucherAllVtid(string objectId)
        {
            return new VoucherServiceDAC(login).GetVoucherAllVtid(objectId, IMDataAuthManager.GetAuthDJMBList(login));
        }

        public DataSet GetTempletItems(string objectId, bool bPrint)
        {
            return new VoucherServiceDAC(login).GetTempletItems(objectId, bPrint);
        }

        /// <summary>The options were changed: the next call reads them again.</summary>
        public void SetDirty()
        {
            OptionRepManager.SetDirty(context.calledContext);
        }
    }
}
