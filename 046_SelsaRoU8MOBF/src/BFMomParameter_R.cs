/*
 * Saves MOM parameters under a new transaction, as the RequiresNew attribute requests. Save
 * unwraps the request, stores the parameter DataSet through the BO, then applies the op-sequence
 * increment and the check-auth flags in that order, and reports true.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ServiceMarkable;

using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.Common;

using SelsaRo.U8.MO.BO;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using System.Data.Common;

namespace SelsaRo.U8.MO.BF
{
    [Guid("3C02E407-A5F4-4988-9466-0B236A8E161D")]
    [EnterpriseServiceAttribute(EnterpriseServiceOption.RequiresNew)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ServiceVisibleAttribute(true)]
    public class BFMomParameter_R : BFObject
    {
        public IServiceReturn Save(IPersistParameterBase param)
        {
            this._UnWrapObject(param);
            int Value = (int)param["Value"];
            // Direct cast: the "CheckAuthFlagDS" entry must be a DataSet or null.
            DataSet ChkDS = (DataSet)param["CheckAuthFlagDS"];
            MomParameterDs MomParameterdo = (MomParameterDs)param.DataObject;

            BOMomParameter MomParameter = new BOMomParameter();
            UserContextHelper.TransUserContext(this, MomParameter);
            // Reassigned so that the increment below is read from the DataSet that Save returned.
            MomParameterdo = MomParameter.Save(MomParameterdo);

            //处理OpSeqIncrement

            int Inc = Convert.ToInt32(MomParameterdo.Parameter.Rows[0]["OpSeqIncrement"]);
            // Inc comes from row 0 of the Parameter table. An empty table makes Rows[0] throw, and
            // a DBNull value makes Convert.ToInt32 throw.
            MomParameter.UpdOpSeqIncrement(Inc);
            MomParameter.UpdCheckAuthFlag(ChkDS);
            IServiceReturn _return = new ServiceReturn();
            // Only true is sent back, not the saved DataSet.
            _return.Datas.DataObject = true;
            return this._WrapObject(param, _return);

        }

    }
}
