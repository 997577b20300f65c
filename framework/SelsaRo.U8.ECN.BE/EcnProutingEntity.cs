using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;

namespace SelsaRo.U8.ECN.BE
{
    /// <summary>
    /// A product routing as an engineering change application line changes it: the routing of its
    /// kind (PRouting), and its removal under the application line (EcnPRouting). When new and its
    /// data holds no routing yet, a standard routing head is added first.
    /// </summary>
    public class EcnProutingEntity
    {
        private readonly PRoutingEntity __entity;
        private readonly EcnPRoutingOfApply __ecnPRouting;

        public EcnProutingEntity(PRoutingDs doObj, bool isNew)
        {
            if (isNew && doObj.Prouting.Count == 0)
            {
                PRoutingDs.ProutingRow head = doObj.Prouting.NewProutingRow();
                head.RountingType = (byte)EnumRountingType.Standard;
                doObj.Prouting.AddProutingRow(head);
            }
            __entity = new PRoutingEntity(doObj);
            __ecnPRouting = new EcnPRoutingOfApply(this);
        }

        /// <summary>The routing of its kind (standard or substitute).</summary>
        public BasePRouting PRouting { get { return __entity.InstancePRouting; } }
        public PRoutingDs DataObject { get { return __entity.DataObject; } }
        public EnumRountingType PRoutingType { get { return __entity.PRoutingType; } set { __entity.PRoutingType = value; } }
        public int PRoutingId { get { return __entity.PRoutingId; } }
        public VersionInfo VersionInfo { get { return __entity.VersionInfo; } }
        public SubstituteInfo SubstituteInfo { get { return __entity.SubstituteInfo; } }
        public UserDefinedItems UserDefinedItem { get { return __entity.UserDefinedItem; } }
        public int VourcherTemplateID { get { return __entity.VourcherTemplateID; } set { __entity.VourcherTemplateID = value; } }
        public EcnPRoutingOfApply EcnPRouting { get { return __ecnPRouting; } }

        /// <summary>What an application line does with its routing beyond editing it.</summary>
        public class EcnPRoutingOfApply : SelsaRo.U8.Framework.BizBase.IContextContainer
        {
            private readonly EcnProutingEntity __owner;

            internal EcnPRoutingOfApply(EcnProutingEntity owner)
            {
                __owner = owner;
            }

            public SelsaRo.U8.Framework.BizBase.Context context
            {
                get { return SelsaRo.U8.Framework.ContextSrv.UserContextGetter.UserContext; }
                set { }
            }

            /// <summary>Removes the routing the application line (applyDId, as of its row version ufts) made or changed.</summary>
            public void Delete(int applyDId, byte[] ufts)
            {
                __owner.__entity.Delete();
                ECNExecutor.BFEcnProcess_SaveEcnRouting(__owner.DataObject, applyDId, ufts, this);
            }
        }
    }
}
