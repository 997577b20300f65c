/*
 * Declares the shared cache objects for many kinds of basic archive, each a partial class deriving
 * from BASReferenceObject with a single object in its static readonly Instance field, so every
 * lookup of a kind goes through that one object and whatever it holds.
 */
namespace SelsaRo.U8.BAS.BE
{
    // The reference caches of the other basic archives; each module adds the loading of its items
    // (a partial class of the cache, overriding _LoadItem) where its code reads them.

    public partial class DepartmentRef : BASReferenceObject
    {
        /// <summary>
        /// Created by the runtime's type initializer, once per application domain and no later than
        /// the first read of Instance; every read of DepartmentRef.Instance gets this same object.
        /// </summary>
        public static readonly DepartmentRef Instance = new DepartmentRef();

        /// <summary>
        /// Being private, this constructor leaves Instance as the only DepartmentRef that code
        /// outside the class can reach; the same holds for each class below.
        /// </summary>
        private DepartmentRef() { }
    }

    public partial class InvFreeRef : BASReferenceObject
    {
        public static readonly InvFreeRef Instance = new InvFreeRef();

        private InvFreeRef() { }
    }

    public partial class MetricUnitRef : BASReferenceObject
    {
        /// <summary>
        /// The unit cache that QualityBase.AuxUnit and the inventory's sales unit read by unit
        /// code.
        /// </summary>
        public static readonly MetricUnitRef Instance = new MetricUnitRef();

        private MetricUnitRef() { }
    }

    public partial class PartRef : BASReferenceObject
    {
        public static readonly PartRef Instance = new PartRef();

        private PartRef() { }
    }

    public partial class QCheckProjectRef : BASReferenceObject
    {
        public static readonly QCheckProjectRef Instance = new QCheckProjectRef();

        private QCheckProjectRef() { }
    }

    public partial class SalesOrderRef : BASReferenceObject
    {
        /// <summary>
        /// The sales order line cache; its indexers by line id, by code and line number, and by
        /// order or demand kind are added in SalesOrderRef.MO.cs and SalesOrderRef.MPS.cs.
        /// </summary>
        public static readonly SalesOrderRef Instance = new SalesOrderRef();

        private SalesOrderRef() { }
    }

    public partial class VendorRef : BASReferenceObject
    {
        public static readonly VendorRef Instance = new VendorRef();

        private VendorRef() { }
    }

    public partial class WarehouseRef : BASReferenceObject
    {
        public static readonly WarehouseRef Instance = new WarehouseRef();

        private WarehouseRef() { }
    }

    public partial class WorkCenterRef : BASReferenceObject
    {
        /// <summary>
        /// Items of this cache, like those of PartRef, OperationRef, VendorRef and UserRef, have
        /// RefItemValidity extensions that a screen calls on the item it holds.
        /// </summary>
        public static readonly WorkCenterRef Instance = new WorkCenterRef();

        private WorkCenterRef() { }
    }

    public partial class CalendarRef : BASReferenceObject
    {
        public static readonly CalendarRef Instance = new CalendarRef();

        private CalendarRef() { }
    }

    public partial class EcnGradeRef : BASReferenceObject
    {
        public static readonly EcnGradeRef Instance = new EcnGradeRef();

        private EcnGradeRef() { }
    }

    public partial class EcnReasonRef : BASReferenceObject
    {
        public static readonly EcnReasonRef Instance = new EcnReasonRef();

        private EcnReasonRef() { }
    }

    public partial class ForecastRef : BASReferenceObject
    {
        public static readonly ForecastRef Instance = new ForecastRef();

        private ForecastRef() { }
    }

    public partial class ForecastVersionRef : BASReferenceObject
    {
        public static readonly ForecastVersionRef Instance = new ForecastVersionRef();

        private ForecastVersionRef() { }
    }

    public partial class MoTypeRef : BASReferenceObject
    {
        public static readonly MoTypeRef Instance = new MoTypeRef();

        private MoTypeRef() { }
    }

    public partial class OperationRef : BASReferenceObject
    {
        public static readonly OperationRef Instance = new OperationRef();

        private OperationRef() { }
    }

    public partial class ProLineRef : BASReferenceObject
    {
        public static readonly ProLineRef Instance = new ProLineRef();

        private ProLineRef() { }
    }

    public partial class ResourceRef : BASReferenceObject
    {
        /// <summary>
        /// Resources are looked up here by id or by code, both handled by the same _LoadItem.
        /// </summary>
        public static readonly ResourceRef Instance = new ResourceRef();

        private ResourceRef() { }
    }

    public partial class SubPRoutingRef : BASReferenceObject
    {
        public static readonly SubPRoutingRef Instance = new SubPRoutingRef();

        private SubPRoutingRef() { }
    }

    public partial class TimeBucketRef : BASReferenceObject
    {
        public static readonly TimeBucketRef Instance = new TimeBucketRef();

        private TimeBucketRef() { }
    }

    public partial class TimeFenceRef : BASReferenceObject
    {
        public static readonly TimeFenceRef Instance = new TimeFenceRef();

        private TimeFenceRef() { }
    }

    public partial class WorkShiftRef : BASReferenceObject
    {
        public static readonly WorkShiftRef Instance = new WorkShiftRef();

        private WorkShiftRef() { }
    }

    public partial class UserDefineRef : BASReferenceObject
    {
        public static readonly UserDefineRef Instance = new UserDefineRef();

        private UserDefineRef() { }
    }

    public partial class UserRef : BASReferenceObject
    {
        public static readonly UserRef Instance = new UserRef();

        private UserRef() { }
    }
}
