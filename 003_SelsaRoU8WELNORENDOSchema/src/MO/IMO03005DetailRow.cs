/*
 * A row contract built on IDataRow: three int and two string properties, each readable and
 * writable, with null tests for DOpSeq and DOpDesc only.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using SelsaRo.DSerialization.V1;
    
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public interface IMO03005DetailRow : SelsaRo.DSerialization.V1.IDataRow {
        int MoId { get; set; }
        int MoDId { get; set; }
        int DSortSeq { get; set; }
        string DOpSeq { get; set; }
        string DOpDesc { get; set; }
        bool IsDOpSeqNull();
        bool IsDOpDescNull();
    }
}
