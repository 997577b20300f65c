// The parts of the typed DataSet HistorySA that its shipped pieces lack (the fields behind the detail
// table's row events), written in the plain form of the generated code from the columns its rows use.
namespace SelsaRo.U8.Variation.History.SA {
    
    
    public partial class HistorySA : global::System.Data.DataSet {
        
        
        public partial class SO_SODetailsHistoryDataTable {
            private SO_SODetailsHistoryRowChangeEventHandler ay;
            
            private SO_SODetailsHistoryRowChangeEventHandler az;
            
            private SO_SODetailsHistoryRowChangeEventHandler ba;
            
            private SO_SODetailsHistoryRowChangeEventHandler bb;
        }
    }
}
