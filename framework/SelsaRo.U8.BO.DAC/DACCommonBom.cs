using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>A BOM's own parent row (SharingBom) and the parents that share it (CommonBoms) (SQLCBom, SQLCCommonBom).</summary>
    public class DACCommonBom : DACObject
    {
        /// <summary>Fills the BOM's parent and the parents sharing it; the number of parent rows found (0 or 1).</summary>
        public int RetrieveById(CommonBomDs ds, int bomId)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            parameters.Add("@BomId", bomId);
            int count = _Fill(ds, ds.SharingBom.TableName, "BO", "SQLCBom", "BomParent", EnumSqlFunctionType.Select, parameters);
            _Fill(ds, ds.CommonBoms.TableName, "BO", "SQLCCommonBom", "CommonBom", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>Writes the changed sharing parents: the removed ones first.</summary>
        public void Save(CommonBomDs ds)
        {
            _Persist(ds, ds.CommonBoms.TableName, "BO", "SQLCCommonBom", "CommonBom", EnumSqlFunctionType.Delete);
            _Persist(ds, ds.CommonBoms.TableName, "BO", "SQLCCommonBom", "CommonBom", EnumSqlFunctionType.Insert);
        }
    }
}
