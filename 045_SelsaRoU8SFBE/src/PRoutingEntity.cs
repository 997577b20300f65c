#pragma warning disable 1591

namespace SelsaRo.U8.SF.BE {
    using System;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.WELNOREN.BE;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;

    /// <summary>
    /// A product routing of either kind over its PRoutingDs: a standard routing (StdPRouting, with its
    /// version) or a substitute one (SubPRouting, with its ident code), as its RountingType says.
    /// Changing PRoutingType makes the routing the other kind. The routing's own properties are those
    /// of the entity of its kind (InstancePRouting).
    /// </summary>
    public class PRoutingEntity : IPRouting {
        private PRoutingDs __dataSet;
        private BasePRouting __instance;

        public PRoutingEntity(PRoutingDs doObj) {
            __dataSet = doObj;
            __instance = __Create(doObj.Prouting[0].IsNull("RountingType") ? EnumRountingType.Standard : (EnumRountingType)doObj.Prouting[0].RountingType);
        }

        private BasePRouting __Create(EnumRountingType type) {
            if (type == EnumRountingType.Standard) {
                return new StdPRouting("StdPRouting", __dataSet);
            }
            return new SubPRouting("SubPRouting", __dataSet);
        }

        /// <summary>The entity of the routing's kind.</summary>
        public BasePRouting InstancePRouting {
            get { return __instance; }
        }

        public PRoutingDs DataObject {
            get { return __dataSet; }
        }

        public EnumRountingType PRoutingType {
            get { return (EnumRountingType)__instance.RountingType; }
            set {
                if (value == PRoutingType && !__instance.IsPropertyNull("RountingType")) {
                    return;
                }
                __instance.RountingType = (byte)value;
                __instance = __Create(value);
            }
        }

        /// <summary>The version of a standard routing; null for a substitute one.</summary>
        public VersionInfo VersionInfo {
            get {
                StdPRouting std = __instance as StdPRouting;
                return std == null ? null : std.VersionInfo;
            }
        }

        /// <summary>The ident code of a substitute routing; null for a standard one.</summary>
        public SubstituteInfo SubstituteInfo {
            get {
                SubPRouting sub = __instance as SubPRouting;
                return sub == null ? null : sub.SubstituteInfo;
            }
        }

        public PRouting PRouting { get { return __instance.PRouting; } }
        public int PRoutingId { get { return __instance.PRoutingId; } }
        public byte RountingType { get { return __instance.RountingType; } set { PRoutingType = (EnumRountingType)value; } }
        public int VTid { get { return __instance.VTid; } set { __instance.VTid = value; } }

        /// <summary>The voucher template of the routing (column VTid).</summary>
        public int VourcherTemplateID { get { return __instance.VTid; } set { __instance.VTid = value; } }
        public int ApplyDId { get { return __instance.ApplyDId; } set { __instance.ApplyDId = value; } }
        public string OpUnitCode { get { return __instance.OpUnitCode; } set { __instance.OpUnitCode = value; } }
        public MetricUnitRefItem ComMetricUnit { get { return __instance.ComMetricUnit; } }
        public decimal ChangeRate { get { return __instance.ChangeRate; } set { __instance.ChangeRate = value; } }
        public EnumRoutingState Status { get { return __instance.Status; } set { __instance.Status = value; } }
        public UserDefinedItems UserDefinedItem { get { return __instance.UserDefinedItem; } }
        public EntityCommonItem CommonItem { get { return __instance.CommonItem; } }
        public string RelsUser { get { return __instance.RelsUser; } set { __instance.RelsUser = value; } }
        public DateTime RelsDate { get { return __instance.RelsDate; } set { __instance.RelsDate = value; } }
        public DateTime RelsTime { get { return __instance.RelsTime; } set { __instance.RelsTime = value; } }
        public string CloseUser { get { return __instance.CloseUser; } set { __instance.CloseUser = value; } }
        public DateTime CloseDate { get { return __instance.CloseDate; } set { __instance.CloseDate = value; } }
        public DateTime CloseTime { get { return __instance.CloseTime; } set { __instance.CloseTime = value; } }

        public void CheckCoherence() {
            __instance.CheckCoherence();
        }

        public void Delete() {
            __instance.Delete();
        }
    }
}
#pragma warning restore 1591
