namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System.Data;
    using System.Xml.Serialization;
    using SelsaRo.DSerialization.V1;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public interface IOrderDs {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        IMoAllocatesDataTable MoAllocates {
            // The dataset exposes four typed tables: allocations, allocation substitutes, order
            // lines and order headers.
            get;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        IMoAllocateSubsDataTable MoAllocateSubs {
            get;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        IOrderDetailsDataTable OrderDetails {
            get;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        IOrderDataTable Order {
            get;
        }
        
        /// <summary>
        /// The untyped DataTableCollection gives the same dataset's tables by name or index, for
        /// code that does not use the typed members.
        /// </summary>
        System.Data.DataTableCollection Tables {
            get;
        }
    }
}
