namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System.Collections;
    using SelsaRo.DSerialization.V1;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public interface IMoAllocateSubsDataTable : SelsaRo.DSerialization.V1.IDataTable, System.Collections.IEnumerable {
        
        /// <summary>
        ///Gets the with value.
        ///</summary>
        IMoAllocateSubsRow this[int index] {
            get;
        }
    }
}
