using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.ECN.BE
{
    /// <summary>A BOM as an engineering change application line changes it (the ECN BOM screens edit its components).</summary>
    public class EcnBomEntity : BomEntity
    {
        public EcnBomEntity(StandardBomDs doObj)
            : base(doObj)
        {
        }
    }

    /// <summary>
    /// A standard BOM an engineering change makes: when new and its data holds no BOM yet, a new
    /// standard BOM head and parent are added first.
    /// </summary>
    public class EcnStandardBom : StandardBom
    {
        public EcnStandardBom(StandardBomDs doObj, bool isNew)
            : base(__Prepare(doObj, isNew))
        {
        }

        private static StandardBomDs __Prepare(StandardBomDs doObj, bool isNew)
        {
            if (isNew && doObj.StandardBom.Count == 0)
            {
                StandardBomDs.StandardBomRow head = doObj.StandardBom.NewStandardBomRow();
                head.BomType = (byte)EnumBOMCatalogType.StandardBOM;
                head.Status = (byte)EnumBomState.New;
                doObj.StandardBom.AddStandardBomRow(head);
                StandardBomDs.BomParentRow parent = doObj.BomParent.NewBomParentRow();
                parent.BomId = head.BomId;
                parent.AutoId = System.Guid.NewGuid().ToString();
                doObj.BomParent.AddBomParentRow(parent);
            }
            return doObj;
        }
    }
}
