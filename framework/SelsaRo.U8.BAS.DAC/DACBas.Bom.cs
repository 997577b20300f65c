using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>The BOMs that other parents share (bom_bom, bom_parent).</summary>
    public partial class DACBas
    {
        /// <summary>
        /// The BOMs that a parent shares (a bom_parent row with a sharing part), with their own
        /// parent's scrap, as RetrieveBomByIds reads a BOM (table Bom); SQLCBas has no command for them.
        /// </summary>
        public BomDs RetrieveCommonBoms()
        {
            BomDs ds = new BomDs();
            StaticDAC.ExecuteFill(ds.Tables.Add("Bom"), "select distinct a.BomType,a.BomId,a.Version,a.VersionDesc,a.VersionEffDate,a.VersionEndDate,a.IdentCode,a.IdentDesc,b.ParentScrap"
                + " from bom_bom a with(nolock) inner join bom_parent b with(nolock) on b.BomId = a.BomId and b.SharingPartId = 0"
                + " where exists (select 1 from bom_parent s with(nolock) where s.BomId = a.BomId and s.SharingPartId <> 0)");
            return ds;
        }
    }
}
