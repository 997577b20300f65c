/*
 * Business objects over the MPS master data, each obtaining its DAC through _DAC<T>() and mostly
 * creating a typed dataset, letting that DAC fill or save it, and returning the result. The
 * abstract base holds the shared browse logic: _NavigateId turns a browse command into a target id
 * through the delegates it is given, and _Found then decides whether a missing target means null
 * or an error. The LoadData methods of time buckets and time fences call these two in that order
 * before loading. GetDefaultPlanProject builds a new plan project from the plan type's parameter
 * row and its default plan code.
 */
using System;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.MPS.DAC;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.BO
{
    /// <summary>What the MPS business objects share: the DAC handed this object's context.</summary>
    public abstract class BOMpsObject : BusinessObject
    {
        /// <summary>
        /// The id a browse command names: LoadById the id itself, LoadFirst/LoadLast the first or
        /// last the user may see, LoadPrev/LoadNext the one before or after id; -1 when there is none.
        /// </summary>
        protected static int _NavigateId(string command, int id, Func<int> first, Func<int> last, Func<int, int> prev, Func<int, int> next)
        {
            // Only the delegate the command names is invoked, so each browse asks the DAC for a
            // single id; for example LoadNext with id 7 calls next(7) and returns whatever it
            // gives. An unknown command throws instead of falling back to a load by id.
            switch (command)
            {
                // The id is returned unchecked, and whether such a row exists is left to the load
                // that follows.
                case "LoadById": return id;
                case "LoadFirst": return first();
                case "LoadLast": return last();
                case "LoadPrev": return prev(id);
                case "LoadNext": return next(id);
                default: throw new ArgumentException("No browse command " + command + ".", "command");
            }
        }

        /// <summary>The first and last of a browse must be there; a previous or next one may be missing (null).</summary>
        protected static bool _Found(string command, int id)
        {
            // Any positive id counts as found. For LoadFirst or LoadLast a non-positive id throws
            // UFNoDataException, while LoadPrev or LoadNext past either end, and LoadById with id
            // 0 or less, give false so the caller returns null.
            if (id > 0) return true;
            if (command == "LoadFirst" || command == "LoadLast") throw new UFNoDataException();
            return false;
        }
    }

    /// <summary>The plan codes (mps_plancode).</summary>
    public class BOPlanCode : BOMpsObject
    {
        public int GetIdByCode(string code) { return _DAC<DACPlanCode>().GetIdByCode(code); }

        public bool IsReferenced(int id) { return _DAC<DACPlanCode>().IsReferenced(id); }

        public int GetDefaultIdByPlanType(EnumPlanType planType) { return _DAC<DACPlanCode>().GetDefaultIdByPlanType((int)planType); }

        public PlanCodeDs LoadAll()
        {
            PlanCodeDs ds = new PlanCodeDs();
            _DAC<DACPlanCode>().RetrieveAll(ds);
            return ds;
        }

        public void Save(PlanCodeDs ds) { _DAC<DACPlanCode>().Save(ds); }
    }

    /// <summary>The ATP rules (mps_atp).</summary>
    public class BOATPRule : BOMpsObject
    {
        public ATPRuleDs LoadAll()
        {
            ATPRuleDs ds = new ATPRuleDs();
            _DAC<DACATPRule>().RetrieveAll(ds);
            return ds;
        }

        public ATPRuleDs Save(ATPRuleDs ds)
        {
            _DAC<DACATPRule>().Save(ds);
            return ds;
        }
    }

    /// <summary>The time buckets (mps_timebucket with their periods).</summary>
    public class BOTimeBucket : BOMpsObject
    {
        public TimeBucketDs LoadByCode(string code)
        {
            TimeBucketDs ds = new TimeBucketDs();
            // When the DAC reports no rows for the code this gives null rather than an empty
            // dataset, unlike the LoadAll methods.
            return _DAC<DACTimeBucket>().LoadByCode(ds, code) > 0 ? ds : null;
        }

        public int GetIdByCode(string code) { return _DAC<DACTimeBucket>().GetIdByCode(code); }

        /// <summary>Saves the bucket; the id of its head.</summary>
        public int Save(TimeBucketDs ds)
        {
            _DAC<DACTimeBucket>().Save(ds);
            // The id is read from the first head row after Save has run; a dataset with no head
            // row gives 0.
            return ds.TimeBucket.Count > 0 ? ds.TimeBucket[0].TbId : 0;
        }

        public TimeBucketDs LoadData(string command, int id)
        {
            DACTimeBucket dac = _DAC<DACTimeBucket>();
            // All four lookups close over the same dac instance, and _NavigateId invokes just the
            // one the command selects.
            int target = _NavigateId(command, id, () => dac.GetFirstId(true), () => dac.GetLastId(true), i => dac.GetPrevId(i, true), i => dac.GetNextId(i, true));
            // This returns null before any dataset is created; for LoadFirst or LoadLast, _Found
            // throws instead.
            if (!_Found(command, target)) return null;
            TimeBucketDs ds = new TimeBucketDs();
            // Even a positive target can end in null when LoadById fills no rows.
            return dac.LoadById(ds, target) > 0 ? ds : null;
        }
    }

    /// <summary>The demand time fences (mps_timefence with their periods).</summary>
    public class BOTimeFence : BOMpsObject
    {
        public TimeFenceDs LoadByCode(string code)
        {
            TimeFenceDs ds = new TimeFenceDs();
            return _DAC<DACTimeFence>().LoadByCode(ds, code) > 0 ? ds : null;
        }

        /// <summary>Saves the fence; the id of its head.</summary>
        public int Save(TimeFenceDs ds)
        {
            _DAC<DACTimeFence>().Save(ds);
            return ds.TimeFence.Count > 0 ? ds.TimeFence[0].TfId : 0;
        }

        public TimeFenceDs LoadData(string command, int id)
        {
            DACTimeFence dac = _DAC<DACTimeFence>();
            // Same browse sequence as the time bucket's LoadData, run against the fence DAC.
            int target = _NavigateId(command, id, () => dac.GetFirstId(true), () => dac.GetLastId(true), i => dac.GetPrevId(i, true), i => dac.GetNextId(i, true));
            if (!_Found(command, target)) return null;
            TimeFenceDs ds = new TimeFenceDs();
            return dac.LoadById(ds, target) > 0 ? ds : null;
        }
    }

    /// <summary>The forecast versions (mps_forecastvs).</summary>
    public class BOForecastVersion : BOMpsObject
    {
        public ForecastVsDs GetForecastVersionByCode(string version)
        {
            DACForecastVersion dac = _DAC<DACForecastVersion>();
            int id = dac.GetIdByVersion(version);
            // An unknown version (id 0 or less) gives null without issuing the second query by id.
            return id > 0 ? GetForecastVersionById(id) : null;
        }

        public ForecastVsDs GetForecastVersionById(int id)
        {
            ForecastVsDs ds = new ForecastVsDs();
            return _DAC<DACForecastVersion>().RetrieveById(ds, id) > 0 ? ds : null;
        }

        public int GetDefaultIdByMpsFlag(EnumPlanType mpsFlag) { return _DAC<DACForecastVersion>().GetDefaultIdByMpsFlag((int)mpsFlag); }

        public ForecastVsDs LoadAll()
        {
            ForecastVsDs ds = new ForecastVsDs();
            _DAC<DACForecastVersion>().RetrieveAll(ds);
            return ds;
        }

        public void Save(ForecastVsDs ds) { _DAC<DACForecastVersion>().Save(ds); }

        public string GetVersionById(int id) { return _DAC<DACForecastVersion>().GetVersionById(id); }
    }

    /// <summary>The plan parameters of MPS and MRP (mps_parameter, one row a plan type).</summary>
    public class BOMpsParameter : BOMpsObject
    {
        public MpsParameterDs LoadByPlanType(EnumPlanType planType)
        {
            MpsParameterDs ds = new MpsParameterDs();
            // The dataset is returned even when the plan type has no parameter row, so the caller
            // may receive an empty one.
            _DAC<DACMpsParameter>().LoadByPType(ds, (int)planType);
            return ds;
        }

        public MpsParameterDs Save(MpsParameterDs ds)
        {
            _DAC<DACMpsParameter>().Save(ds);
            return ds;
        }

        public DateTime GetLstProDate(EnumPlanType planType) { return _DAC<DACMpsParameter>().GetLstProDate((int)planType); }
    }

    /// <summary>The plan projects (mps_planproject): the settings a plan run of a plan code takes.</summary>
    public class BOPlanProject : BOMpsObject
    {
        /// <summary>
        /// A new project of the plan type, filled from the type's plan parameters and default plan
        /// code; a type without parameters gives an empty row.
        /// </summary>
        public PlanProjectDs GetDefaultPlanProject(EnumPlanType planType)
        {
            PlanProjectDs ds = new PlanProjectDs();
            PlanProjectDs.PlanProjectRow project = ds.PlanProject.NewPlanProjectRow();
            MpsParameterDs parameters = new MpsParameterDs();
            // The copy runs only when the plan type has parameters; otherwise the new row keeps
            // its column defaults.
            if (_DAC<DACMpsParameter>().LoadByPType(parameters, (int)planType) > 0)
            {
                // Only the first parameter row is used, even when more are loaded.
                System.Data.DataRow parameter = parameters.Parameter.Rows[0];
                foreach (System.Data.DataColumn column in parameters.Parameter.Columns)
                {
                    // Only columns of the same name in both tables are copied. ProjectId is
                    // skipped so the new row's key is not overwritten, and null parameter values
                    // are skipped so the row's own defaults stay.
                    if (ds.PlanProject.Columns.Contains(column.ColumnName) && column.ColumnName != "ProjectId" && !parameter.IsNull(column))
                    {
                        project[column.ColumnName] = parameter[column];
                    }
                }
            }
            int planCodeId = _DAC<DACPlanCode>().GetDefaultIdByPlanType((int)planType);
            // PlanCodeId is set only for a positive default id; otherwise the row's default stays.
            if (planCodeId > 0) project.PlanCodeId = planCodeId;
            // The row is added to the table only after it is fully filled.
            ds.PlanProject.AddPlanProjectRow(project);
            return ds;
        }

        public PlanProjectDs Save(PlanProjectDs ds)
        {
            _DAC<DACPlanProject>().Save(ds);
            return ds;
        }

        public int GetIdByPlanCode(string planCode)
        {
            int planCodeId = _DAC<DACPlanCode>().GetIdByCode(planCode);
            // An unknown plan code gives -1 without querying the projects.
            return planCodeId > 0 ? GetIdByPlanCodeId(planCodeId) : -1;
        }

        public int GetIdByPlanCodeId(int planCodeId) { return _DAC<DACPlanProject>().GetIdByPlanCodeId(planCodeId); }

        public PlanProjectDs LoadByProjectId(int projectId)
        {
            PlanProjectDs ds = new PlanProjectDs();
            _DAC<DACPlanProject>().LoadByProjectId(ds, projectId);
            return ds;
        }

        public int GetIdByActiveFlag(EnumPlanType planType) { return _DAC<DACPlanProject>().GetIdByActiveFlag((int)planType); }

        public void UpdateActiveFlag(int projectId, bool activeFlag) { _DAC<DACPlanProject>().UpdateActiveFlag(projectId, activeFlag); }

        public void DeleteProjectIdData(int projectId) { _DAC<DACPlanProject>().DeleteProjectIdData(projectId); }
    }
}
