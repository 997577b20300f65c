/*
 * Reference lookups for the planning archives, all built the same way. Typed indexers pass an id,
 * code or plan type to _GetItem. Each _LoadItem override chooses the facade call by the runtime
 * type of the key, takes a row through RefRows.First, and wraps it in the matching item type, or
 * returns null when no row comes back. PlanCodeRef, MpsParameterRef, MpsPlanProjectRef and
 * DemandCodeRef each expose a single static Instance behind a private constructor. A plan project
 * reaches PlanCodeRef through its PlanCodeId to get its plan type.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.BAS.BE
{
    // The reference caches of the MPS/MRP archives: time fences, time buckets, plan codes, forecast
    // versions, plan parameters, plan projects. Each loads its item through the MPS facades (the
    // plan codes through the BAS ones) and reads the item's head row.

    /// <summary>The demand time fences by code and by id.</summary>
    public partial class TimeFenceRef
    {
        public TimeFenceRefItem this[string code]
        {
            get { return (TimeFenceRefItem)_GetItem(code); }
        }

        /// <summary>
        /// The id goes in as a boxed int, and that is what sends _LoadItem down the LoadById
        /// branch; the code indexer's string takes the LoadByCode branch.
        /// </summary>
        public TimeFenceRefItem this[int id]
        {
            get { return (TimeFenceRefItem)_GetItem(id); }
        }

        protected override object _LoadItem(object key)
        {
            // An int key loads by id under the operation name "LoadById". Any other key is cast to
            // string, so a key of some third type throws InvalidCastException.
            TimeFenceDs ds = key is int ? MPSExecutor.BFTimeFence_LoadData("LoadById", (int)key, this) : MPSExecutor.BFTimeFence_LoadByCode((string)key, this);
            DataRow row = RefRows.First(ds);
            // When RefRows.First finds no row, the result is null instead of an item.
            return row == null ? null : new TimeFenceRefItem(row);
        }
    }

    [Serializable]
    public class TimeFenceRefItem : BASReferenceItem
    {
        public TimeFenceRefItem(DataRow data) : base("TimeFenceRefItem", data) { }

        /// <summary>
        /// Each property reads the named column of the wrapped row through the RefRows helpers.
        /// </summary>
        public int TfId { get { return RefRows.Int(DataRow, "TfId"); } }
        public string TfCode { get { return RefRows.Text(DataRow, "TfCode"); } }
        public string Description { get { return RefRows.Text(DataRow, "Description"); } }
    }

    /// <summary>The time buckets by code and by id.</summary>
    public partial class TimeBucketRef
    {
        public TimeBucketRefItem this[string code]
        {
            get { return (TimeBucketRefItem)_GetItem(code); }
        }

        public TimeBucketRefItem this[int id]
        {
            get { return (TimeBucketRefItem)_GetItem(id); }
        }

        protected override object _LoadItem(object key)
        {
            // Same branching as the time fences: an int key loads by id with "LoadById", and any
            // other key is cast to string and loaded by code.
            TimeBucketDs ds = key is int ? MPSExecutor.BFTimeBucket_LoadData("LoadById", (int)key, this) : MPSExecutor.BFTimeBucket_LoadByCode((string)key, this);
            DataRow row = RefRows.First(ds);
            return row == null ? null : new TimeBucketRefItem(row);
        }
    }

    [Serializable]
    public class TimeBucketRefItem : BASReferenceItem
    {
        public TimeBucketRefItem(DataRow data) : base("TimeBucketRefItem", data) { }

        public int TbId { get { return RefRows.Int(DataRow, "TbId"); } }
        public string TbCode { get { return RefRows.Text(DataRow, "TbCode"); } }
        public string Description { get { return RefRows.Text(DataRow, "Description"); } }
    }

    /// <summary>The plan codes by code and by id, through the BAS facade.</summary>
    public class PlanCodeRef : BASReferenceObject
    {
        /// <summary>
        /// The one shared instance; because the constructor is private, callers reach plan codes
        /// only through Instance.
        /// </summary>
        public static readonly PlanCodeRef Instance = new PlanCodeRef();

        private PlanCodeRef() { }

        public PlanCodeRefItem this[string code]
        {
            get { return (PlanCodeRefItem)_GetItem(code); }
        }

        public PlanCodeRefItem this[int id]
        {
            get { return (PlanCodeRefItem)_GetItem(id); }
        }

        /// <summary>The plan code of the id, read anew from the archive when fromCache is false.</summary>
        public PlanCodeRefItem this[int id, bool fromCache]
        {
            get
            {
                // Remove(id) runs only when fromCache is false, before the ordinary id read; with
                // true this indexer behaves exactly like this[id].
                if (!fromCache) Remove(id);
                return this[id];
            }
        }

        protected override object _LoadItem(object key)
        {
            // The cast to DataSet gives both arms of the conditional one common type; a non-int
            // key is cast to string and loaded by code.
            DataSet ds = key is int ? (DataSet)BASExecutor.BFBAS870_LoadPlanCodeRefByID((int)key, this) : BASExecutor.BFBAS870_LoadPlanCodeRefByCode((string)key, this);
            DataRow row = RefRows.First(ds);
            return row == null ? null : new PlanCodeRefItem(row);
        }
    }

    [Serializable]
    public class PlanCodeRefItem : BASReferenceItem
    {
        public PlanCodeRefItem(DataRow data) : base("PlanCodeRefItem", data) { }

        public int PlanCodeId { get { return RefRows.Int(DataRow, "PlanCodeId"); } }
        public string PlanCode { get { return RefRows.Text(DataRow, "PlanCode"); } }
        public string Description { get { return RefRows.Text(DataRow, "Description"); } }
        /// <summary>
        /// The stored integer is cast to EnumPlanType without a range check.
        /// </summary>
        public EnumPlanType PlanType { get { return (EnumPlanType)RefRows.Int(DataRow, "PlanType"); } }
        /// <summary>
        /// Integer flags read true for any nonzero value, such as 1 or -1, and false for 0.
        /// </summary>
        public bool DefPlanFlag { get { return RefRows.Int(DataRow, "DefPlanFlag") != 0; } }
    }

    /// <summary>The forecast versions by version code and by id.</summary>
    public partial class ForecastVersionRef
    {
        public ForecastVersionRefItem this[string version]
        {
            get { return (ForecastVersionRefItem)_GetItem(version); }
        }

        public ForecastVersionRefItem this[int id]
        {
            get { return (ForecastVersionRefItem)_GetItem(id); }
        }

        protected override object _LoadItem(object key)
        {
            // An int key loads the version by its id, and any other key is cast to string and
            // loaded as the version code.
            ForecastVsDs ds = key is int ? MPSExecutor.BFForecastVersion_GetForecastVersionById((int)key, this) : MPSExecutor.BFForecastVersion_GetForecastVersionByCode((string)key, this);
            DataRow row = RefRows.First(ds);
            return row == null ? null : new ForecastVersionRefItem(row);
        }
    }

    [Serializable]
    public class ForecastVersionRefItem : BASReferenceItem
    {
        public ForecastVersionRefItem(DataRow data) : base("ForecastVersionRefItem", data) { }

        public int ForecastVsId { get { return RefRows.Int(DataRow, "ForecastVsId"); } }
        public string Version { get { return RefRows.Text(DataRow, "Version"); } }
        public string Description { get { return RefRows.Text(DataRow, "Description"); } }
        /// <summary>
        /// MpsFlag reads into the same EnumPlanType that PlanCodeRefItem.PlanType uses.
        /// </summary>
        public EnumPlanType MpsFlag { get { return (EnumPlanType)RefRows.Int(DataRow, "MpsFlag"); } }
        public bool DefVersionFlag { get { return RefRows.Int(DataRow, "DefVersionFlag") != 0; } }
    }

    /// <summary>The plan parameters by plan type.</summary>
    public class MpsParameterRef : BASReferenceObject
    {
        public static readonly MpsParameterRef Instance = new MpsParameterRef();

        private MpsParameterRef() { }

        public MpsParameterRefItem this[EnumPlanType planType]
        {
            // The plan type is boxed as the key, and _LoadItem unboxes it back to EnumPlanType.
            get { return (MpsParameterRefItem)_GetItem(planType); }
        }

        protected override object _LoadItem(object key)
        {
            // A plan type with no parameter row gives null.
            DataRow row = RefRows.First(MPSExecutor.BFMpsParameter_LoadByPlanType((EnumPlanType)key, this));
            return row == null ? null : new MpsParameterRefItem(row);
        }
    }

    [Serializable]
    public class MpsParameterRefItem : BASReferenceItem
    {
        public MpsParameterRefItem(DataRow data) : base("MpsParameterRefItem", data) { }

        public EnumPlanType PType { get { return (EnumPlanType)RefRows.Int(DataRow, "PType"); } }
        /// <summary>
        /// PlanCodeId is the id to pass to PlanCodeRef.Instance[int] to find this plan's code.
        /// </summary>
        public int PlanCodeId { get { return RefRows.Int(DataRow, "PlanCodeId"); } }
    }

    /// <summary>The plan projects by id.</summary>
    public class MpsPlanProjectRef : BASReferenceObject
    {
        public static readonly MpsPlanProjectRef Instance = new MpsPlanProjectRef();

        private MpsPlanProjectRef() { }

        public MpsPlanProjectRefItem this[int projectId]
        {
            get { return (MpsPlanProjectRefItem)_GetItem(projectId); }
        }

        /// <summary>The project of the id, read anew from the archive when fromCache is false.</summary>
        public MpsPlanProjectRefItem this[int projectId, bool fromCache]
        {
            get
            {
                // As with plan codes, Remove(projectId) runs only when fromCache is false;
                // otherwise this is the plain id indexer.
                if (!fromCache) Remove(projectId);
                return this[projectId];
            }
        }

        protected override object _LoadItem(object key)
        {
            DataRow row = RefRows.First(MPSExecutor.BFPlanProject_LoadByProjectId((int)key, this));
            return row == null ? null : new MpsPlanProjectRefItem(row);
        }
    }

    [Serializable]
    public class MpsPlanProjectRefItem : BASReferenceItem
    {
        public MpsPlanProjectRefItem(DataRow data) : base("MpsPlanProjectRefItem", data) { }

        public int ProjectId { get { return RefRows.Int(DataRow, "ProjectId"); } }
        public int PlanCodeId { get { return RefRows.Int(DataRow, "PlanCodeId"); } }
        /// <summary>
        /// Nonzero reads as active and 0 as inactive.
        /// </summary>
        public bool ActiveFlag { get { return RefRows.Int(DataRow, "ActiveFlag") != 0; } }

        /// <summary>The plan code of the project.</summary>
        public PlanCodeRefItem PlanCode { get { return PlanCodeRef.Instance[PlanCodeId]; } }

        /// <summary>
        /// PlanCode is evaluated twice, each time through PlanCodeRef.Instance[PlanCodeId]; when no
        /// plan code is found, the result is the enum value 0.
        /// </summary>
        public EnumPlanType PlanType { get { return PlanCode == null ? 0 : PlanCode.PlanType; } }
    }
}

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// The demand classification codes (the demand a DRP line is traced by). No facade of this code
    /// loads that archive, so the cache holds only the items a caller adds.
    /// </summary>
    public class DemandCodeRef : BASReferenceObject
    {
        public static readonly DemandCodeRef Instance = new DemandCodeRef();

        private DemandCodeRef() { }

        /// <summary>
        /// Unlike the other lookups in this file, this class has no _LoadItem override, so the base
        /// class alone decides what a code returns.
        /// </summary>
        public DemandCodeRefItem this[string code]
        {
            get { return (DemandCodeRefItem)_GetItem(code); }
        }
    }

    [Serializable]
    public class DemandCodeRefItem : BASReferenceItem
    {
        public DemandCodeRefItem(DataRow data) : base("DemandCodeRefItem", data) { }

        public string DemandCode { get { return RefRows.Text(DataRow, "DemandCode"); } }
    }
}
