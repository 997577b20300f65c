/*
 * Batch operations over process routings: a condition-driven query, plus a status change and a
 * deletion for arrays of ids. Each batch loops over the ids in order, skips entries equal to 0,
 * and handles the rest one at a time through SFExecutor calls. An exception on one id ends the
 * loop, and the earlier ids have already been processed.
 */
using SelsaRo.U8.WELNOREN.BO;
using System.Collections;
using System.Data;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.SF.BO
{
    public class BORoutingBatch:BusinessObject
    {
        public BORoutingBatch()
        {
        }

        public DataSet GetPRoutings(System.Collections.Hashtable con) 
        {
            DACRoutingBatch dacPRouting = new DACRoutingBatch();
            UserContextHelper.TransUserContext(this, dacPRouting);
            DataSet ds = new DataSet();
            int count = dacPRouting.GetPRoutings(ds, con);

            // An empty result comes back as null rather than as an empty DataSet.
            if (count < 1)
            {
                return null;
            }

            return ds;
        }
        public int BatchChangeRoutingStatus(int[] ids, int newstatus)
        {
            DACRoutingBatch dacPRouting = new DACRoutingBatch();
            UserContextHelper.TransUserContext(this, dacPRouting);

            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] != 0)
                {
                    SFExecutor.BFStdPRouting_ChangeRoutingStatus(ids[i], newstatus,null, this);
                }
            }
            // Always returns 0, whatever number of ids were changed or skipped.
            return 0;
        }

        public int BatchDeleteRouting(int[] ids)
        {
            DACRoutingBatch dacPRouting = new DACRoutingBatch();
            UserContextHelper.TransUserContext(this, dacPRouting);
            BOStdPRouting boStdPRouting = new BOStdPRouting();
            UserContextHelper.TransUserContext(this, boStdPRouting);
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] != 0)
                {
                    // Each routing is loaded and then marked deleted through its entity. The same
                    // pRoutingDs is then saved through either the standard or the sub-routing
                    // path, chosen by PRoutingType. Any type other than enuStd takes the
                    // sub-routing save.
                    PRoutingDs pRoutingDs = boStdPRouting.GetPRoutingDs(ids[i]);
                    PRoutingEntity pRoutingBE = new PRoutingEntity(pRoutingDs);
                    UserContextHelper.TransUserContext(this, pRoutingBE.InstancePRouting);
                    pRoutingBE.Delete();
                    if (pRoutingBE.PRoutingType == EnumRountingType.enuStd)
                    {
                        SFExecutor.BFStdPRouting_Save(pRoutingDs, this);
                    }
                    else
                    {
                        SFExecutor.BFSubPRouting_Save(pRoutingDs, this);
                    }
                }
            }
            return 0;
        }
    }
}
