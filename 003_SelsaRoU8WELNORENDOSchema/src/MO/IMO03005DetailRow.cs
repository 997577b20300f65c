namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using SelsaRo.DSerialization.V1;
    
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public interface IMO03005DetailRow : SelsaRo.DSerialization.V1.IDataRow {
    }
}
