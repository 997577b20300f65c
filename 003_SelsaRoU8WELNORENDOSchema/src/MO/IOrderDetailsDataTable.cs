namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System.Collections;
    using System.Xml.Serialization;
    using SelsaRo.DSerialization.V1;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public interface IOrderDetailsDataTable : SelsaRo.DSerialization.V1.IDataTable, System.Collections.IEnumerable {
        
        /// <summary>
        ///Gets the with value.
        ///</summary>
        IOrderDetailsRow this[int index] {
            // Returns the order line at the given position. The valid range and the behaviour on a
            // bad index depend on the implementing table.
            get;
        }
    }
}
