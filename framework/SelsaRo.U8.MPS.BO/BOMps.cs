/*
 * Query facade that the MPS and MRP screens call for plan data, mostly handing their parameters
 * straight to DACMps. Some methods return the dataset the DAC builds. Others go through __Filled,
 * which creates an empty DataSet, lets the DAC fill it and returns it, and __Ids reduces such a
 * result to the integers in its first column. BOSchedule reads the live schedule or its backup
 * according to a flag fixed when it is constructed, while MP04003IsSoExist makes that choice from
 * the Version parameter. MP04004 clears plan data one project id at a time.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.MPS.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.BO
{
    /// <summary>The plan queries of the MPS and MRP screens (supply and demand, pegging, explosion details, ...).</summary>
    public class BOMps : BOMpsObject
    {
        /// <summary>
        /// The count the fill returns is ignored, so the dataset comes back even when the query
        /// added nothing to it.
        /// </summary>
        private static DataSet __Filled(Func<DataSet, int> fill)
        {
            DataSet ds = new DataSet();
            fill(ds);
            return ds;
        }

        /// <summary>The first column of the rows of the table the query filled: the ids it found.</summary>
        private static int[] __Ids(DataSet ds)
        {
            // A query that added no table gives an empty array rather than an exception.
            DataTable table = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (table == null) return new int[0];
            int[] ids = new int[table.Rows.Count];
            // Each row's first column is converted to an int in row order; for example, rows
            // holding 12 and 15 give {12, 15}.
            for (int i = 0; i < ids.Length; i++) ids[i] = Convert.ToInt32(table.Rows[i][0]);
            return ids;
        }

        public DataSet GetNetDemandById(int[] demandId) { return __Filled(ds => _DAC<DACMps>().GetNetDemandById(ds, demandId)); }

        public DateTime GetPlanPeriodSDate(int mpsFlag) { return _DAC<DACMps>().GetPlanPeriodSDate(mpsFlag); }

        public DataSet MP02002(Hashtable paras) { return __Filled(ds => _DAC<DACMps>().MP02002GetIds(ds, paras)); }

        public DataSet MP03002(string sInvCode, string eInvCode, bool mrpFlag) { return __Filled(ds => _DAC<DACMps>().MP03002(ds, sInvCode, eInvCode, mrpFlag)); }

        public DataSet MP03003() { return __Filled(ds => _DAC<DACMps>().MP03003(ds)); }

        public DataSet MP03004(string sInvCode, string eInvCode) { return __Filled(ds => _DAC<DACMps>().MP03004(ds, sInvCode, eInvCode)); }

        public DataSet MP03005(string sInvCode, string eInvCode, byte[] status) { return __Filled(ds => _DAC<DACMps>().MP03005(ds, sInvCode, eInvCode, status)); }

        public DataSet MP04002GetSODs(Hashtable paras) { return __Filled(ds => _DAC<DACMps>().MP04002GetSODs(ds, paras)); }

        /// <summary>The demand source of a schedule line: its part ("Part") and the part's schedule ("Schedule").</summary>
        public Hashtable MP04002Source(Hashtable paras)
        {
            // The two containers are created here and passed inside the hashtable, and the same
            // hashtable is returned afterwards, so whatever MP04002Source fills ends up in these
            // objects under "Part" and "Schedule".
            Hashtable data = new Hashtable();
            data["Part"] = new DataSet();
            data["Schedule"] = new ScheduleDs();
            _DAC<DACMps>().MP04002Source(data, paras);
            return data;
        }

        public DataSet MP04002GetSchTotal(Hashtable paras) { return __Filled(ds => _DAC<DACMps>().MP04002GetSchTotal(ds, paras)); }

        public DataSet MP04003GetPartIds(Hashtable paras) { return __Filled(ds => _DAC<DACMps>().MP04003GetPartIds(ds, paras)); }

        public DataSet MP04003GetSchTotal(Hashtable paras) { return __Filled(ds => _DAC<DACMps>().MP04003GetSchTotal(ds, paras)); }

        /// <summary>Whether the schedule of the version (the current one or its backup) has a line of the order line.</summary>
        public bool MP04003IsSoExist(Hashtable paras)
        {
            // Every version other than Solution reads the backup schedule. A missing Version
            // converts to 0 and is compared like any other value.
            bool backup = (EnumScheduleVersion)Convert.ToInt32(paras["Version"]) != EnumScheduleVersion.Solution;
            // Either DAC's count is compared with zero, so any matching schedule line gives true.
            return (backup ? _DAC<DACScheduleBak>().IsSoExist(paras) : _DAC<DACSchedule>().IsSoExist(paras)) > 0;
        }

        /// <summary>Clears the plan data of the projects the criteria select; false when they select none.</summary>
        public bool MP04004(Hashtable paras)
        {
            int[] ids = _DAC<DACMps>().MP04004GetIds(paras);
            // A null result returns false, while an empty array still returns true with nothing
            // deleted.
            if (ids == null) return false;
            DACPlanProject projects = _DAC<DACPlanProject>();
            // Projects are cleared one at a time in array order; an exception from one deletion
            // stops the loop and propagates to the caller.
            foreach (int id in ids) projects.DeleteProjectIdData(id);
            return true;
        }

        /// <summary>
        /// Unlike the __Filled methods, these return the dataset the DAC itself builds.
        /// </summary>
        public DataSet MP04008GetDocById(Hashtable paras) { return _DAC<DACMps>().MP04008GetSch(paras); }

        public DataSet MP04008GetDoc(Hashtable paras) { return _DAC<DACMps>().MP04008GetSchIds(paras); }

        public DataSet MP04008GetPeggings(Hashtable paras) { return _DAC<DACMps>().MP04008GetPeggings(paras); }

        public DataSet MP05004(Hashtable paras) { return _DAC<DACMps>().MP05004(paras); }

        public int GetRefDoId(Hashtable paras) { return _DAC<DACMps>().GetRefDoId(paras); }

        public int[] GetDemandIdByInv(char flag, string sInvCode, string eInvCode, string[] sInvFree, string[] eInvFree, DateTime sDate, DateTime eDate,
            string sSoCode, int sSoSeq, string eSoCode, int eSoSeq, string sExCode, int sExSeq, string eExCode, int eExSeq,
            string sPerson, string ePerson, string sDept, string eDept, string sCustCode, string eCustCode, DateTime sDueDate, DateTime eDueDate)
        {
            // Every range bound is passed through unchanged, and only the first column of the
            // result, the demand ids, is returned.
            return __Ids(__Filled(ds => _DAC<DACMps>().GetDemandIdByInv(ds, flag, sInvCode, eInvCode, sInvFree, eInvFree, sDate, eDate,
                sSoCode, sSoSeq, eSoCode, eSoSeq, sExCode, sExSeq, eExCode, eExSeq, sPerson, ePerson, sDept, eDept, sCustCode, eCustCode, sDueDate, eDueDate)));
        }

        public Hashtable GetInvUseableQty(ArrayList partIds) { return _DAC<DACMps>().GetInvUseableQty(partIds); }

        public void DelInvUseableQty() { _DAC<DACMps>().DelInvUseableQty(); }

        public DataSet GetCurrentStock(Hashtable paras) { return __Filled(ds => _DAC<DACMps>().GetCurrentStock(ds, paras)); }

        /// <summary>
        /// The MP04011 queries each return their own DAC dataset, one per kind of supply, demand or
        /// stock row.
        /// </summary>
        public DataSet MP04011OnHand(Hashtable paras) { return _DAC<DACMps>().MP04011_OnHand(paras); }
        public DataSet MP04011SODemand(Hashtable paras) { return _DAC<DACMps>().MP04011_SODemand(paras); }
        public DataSet MP04011FODemand(Hashtable paras) { return _DAC<DACMps>().MP04011_FODemand(paras); }
        public DataSet MP04011RLDemand(Hashtable paras) { return _DAC<DACMps>().MP04011_RLDemand(paras); }
        public DataSet MP04011PUSupply(Hashtable paras) { return _DAC<DACMps>().MP04011_PUSupply(paras); }
        public DataSet MP04011SUBSupply(Hashtable paras) { return _DAC<DACMps>().MP04011_SUBSupply(paras); }
        public DataSet MP04011MOSupply(Hashtable paras) { return _DAC<DACMps>().MP04011_MOSupply(paras); }
        public DataSet MP04011PlanSupply(Hashtable paras) { return _DAC<DACMps>().MP04011_PlanSupply(paras); }
        public DataSet MP04011Replace(Hashtable paras) { return _DAC<DACMps>().MP04011_Replace(paras); }
        public DataSet MP04011GetSchTotal(Hashtable paras) { return _DAC<DACMps>().MP04011_GetSchTotal(paras); }
        public string MP04011GetDemandPlanCode(Hashtable paras) { return _DAC<DACMps>().MP04011_GetDemandPlanCode(paras); }
    }

    /// <summary>The steps of a plan run the screens call on their own.</summary>
    public class BOMpsProcess : BOMpsObject
    {
        public bool UpdCrdQty(string planCode, decimal qty, string ufts) { return _DAC<DACMpsProcess>().UpdCrdQty(planCode, qty, ufts); }

        public string GetPlanCode() { return _DAC<DACMpsProcess>().GetPlanCode(); }
    }

    /// <summary>The planned orders (mps_netdemand).</summary>
    public class BONetDemand : BOMpsObject
    {
        public NetDemandDs LoadByCompositeCondition(Hashtable condition)
        {
            NetDemandDs ds = new NetDemandDs();
            // The dataset is returned even if the condition matched no planned orders.
            _DAC<DACNetDemand>().LoadByCompositeCondition(ds, condition);
            return ds;
        }

        public NetDemandDs LoadByIds(int[] ids)
        {
            NetDemandDs ds = new NetDemandDs();
            _DAC<DACNetDemand>().LoadByIds(ds, ids);
            return ds;
        }

        public NetDemandDs Save(NetDemandDs ds)
        {
            _DAC<DACNetDemand>().Save(ds);
            return ds;
        }

        public DataSet GetPlanner(int partId)
        {
            DataSet ds = new DataSet();
            _DAC<DACNetDemand>().GetPlanner(ds, partId);
            return ds;
        }
    }

    /// <summary>The supply and demand schedule of a plan (mps_schedule), or its backup of the last run (backup).</summary>
    public class BOSchedule : BOMpsObject
    {
        /// <summary>
        /// Set only by the constructor, so an instance reads just one of the two schedules for its
        /// whole life.
        /// </summary>
        private readonly bool __backup;

        public BOSchedule(bool backup)
        {
            __backup = backup;
        }

        public ScheduleDs LoadBySoCode(Hashtable paras)
        {
            ScheduleDs ds = new ScheduleDs();
            // Both DACs fill the same ScheduleDs type, so callers handle the live and backup
            // results alike.
            if (__backup) _DAC<DACScheduleBak>().LoadBySoCode(ds, paras); else _DAC<DACSchedule>().LoadBySoCode(ds, paras);
            return ds;
        }

        public ScheduleDs LoadByPartId(Hashtable paras)
        {
            ScheduleDs ds = new ScheduleDs();
            if (__backup) _DAC<DACScheduleBak>().LoadByPartId(ds, paras); else _DAC<DACSchedule>().LoadByPartId(ds, paras);
            return ds;
        }
    }
}
