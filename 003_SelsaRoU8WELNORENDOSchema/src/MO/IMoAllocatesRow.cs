/*
 * Defines the typed column contract for one row of the MoAllocates data, on top of
 * SelsaRo.DSerialization.V1.IDataRow. Each column is a read-write property with a fixed CLR type.
 * Every column except AllocateId also has an IsXNull and SetXNull method pair, so an absent value
 * is tested and stored apart from the property. This matters most for the value-type columns (int,
 * decimal, double, DateTime, byte, short, bool), whose properties cannot hold null. The interface
 * fixes only names and types; what a getter does on a null column is up to the implementing row.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using SelsaRo.DSerialization.V1;


    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public interface IMoAllocatesRow : SelsaRo.DSerialization.V1.IDataRow {
        
        /// <summary>
        /// AllocateId is the one column in this row with no IsAllocateIdNull or SetAllocateIdNull.
        /// The contract gives no way to test or mark it absent, and as an int property it cannot
        /// carry null itself.
        /// </summary>
        int AllocateId {
            get;
            set;
        }
        
        /// <summary>
        /// AuxBaseQtyN, BaseQtyD and BaseQtyN are all decimal, so none of them can hold null
        /// through the property. A caller that must tell "no value" apart from 0 can do so only
        /// through IsAuxBaseQtyNNull, IsBaseQtyDNull or IsBaseQtyNNull.
        /// </summary>
        decimal AuxBaseQtyN {
            get;
            set;
        }
        
        decimal AuxQty {
            get;
            set;
        }
        
        /// <summary>
        /// Although string can hold null, AuxUnitCode still has its own IsAuxUnitCodeNull and
        /// SetAuxUnitCodeNull pair. The contract states the null state of this column through those
        /// methods, not through the property type.
        /// </summary>
        string AuxUnitCode {
            get;
            set;
        }
        
        decimal BaseQtyD {
            get;
            set;
        }
        
        decimal BaseQtyN {
            get;
            set;
        }
        
        decimal ChangeRate {
            get;
            set;
        }
        
        /// <summary>
        /// ComponentId and OpComponentId further down are both int, and each has its own null pair.
        /// Either one can therefore be flagged absent while the other holds a value.
        /// </summary>
        int ComponentId {
            get;
            set;
        }
        
        decimal CompScrap {
            get;
            set;
        }
        
        string DAllocateSubFlag {
            get;
            set;
        }
        
        decimal DeclaredQty {
            get;
            set;
        }
        
        /// <summary>
        /// Define22 through Define37 do not share one type: 22 to 25 and 28 to 33 are string, 26
        /// and 27 double, 34 and 35 int, and 36 and 37 DateTime. Code that copies or converts them
        /// as a group must handle each type separately. IOrderDetailsRow declares the same Define
        /// columns with the same types.
        /// </summary>
        string Define22 {
            get;
            set;
        }
        
        string Define23 {
            get;
            set;
        }
        
        string Define24 {
            get;
            set;
        }
        
        string Define25 {
            get;
            set;
        }
        
        double Define26 {
            get;
            set;
        }
        
        double Define27 {
            get;
            set;
        }
        
        string Define28 {
            get;
            set;
        }
        
        string Define29 {
            get;
            set;
        }
        
        string Define30 {
            get;
            set;
        }
        
        string Define31 {
            get;
            set;
        }
        
        string Define32 {
            get;
            set;
        }
        
        string Define33 {
            get;
            set;
        }
        
        int Define34 {
            get;
            set;
        }
        
        int Define35 {
            get;
            set;
        }
        
        System.DateTime Define36 {
            get;
            set;
        }
        
        System.DateTime Define37 {
            get;
            set;
        }
        
        /// <summary>
        /// EndDemDate and StartDemDate are separate DateTime columns, each with its own null pair.
        /// A row can hold one while the other is marked absent, and DateTime itself never carries
        /// null.
        /// </summary>
        System.DateTime EndDemDate {
            get;
            set;
        }
        
        /// <summary>
        /// Free1 to Free10 are all strings, and members are listed in ordinal name order. That is
        /// why Free10 appears between Free1 and Free2 rather than after Free9.
        /// </summary>
        string Free1 {
            get;
            set;
        }
        
        string Free10 {
            get;
            set;
        }
        
        string Free2 {
            get;
            set;
        }
        
        string Free3 {
            get;
            set;
        }
        
        string Free4 {
            get;
            set;
        }
        
        string Free5 {
            get;
            set;
        }
        
        string Free6 {
            get;
            set;
        }
        
        string Free7 {
            get;
            set;
        }
        
        string Free8 {
            get;
            set;
        }
        
        string Free9 {
            get;
            set;
        }
        
        /// <summary>
        /// FVFlag and WIPType are byte, so any value stored through them must fit in 0 to 255.
        /// </summary>
        byte FVFlag {
            get;
            set;
        }
        
        string InvCode {
            get;
            set;
        }
        
        bool IsByproduct {
            get;
            set;
        }
        
        bool IsQc {
            get;
            set;
        }
        
        decimal IssQty {
            get;
            set;
        }
        
        string LotNo {
            get;
            set;
        }
        
        int MoDId {
            get;
            set;
        }
        
        /// <summary>
        /// Offset is a short, so its range is -32768 to 32767, narrower than the int identifier
        /// columns beside it.
        /// </summary>
        short Offset {
            get;
            set;
        }
        
        int OpComponentId {
            get;
            set;
        }
        
        /// <summary>
        /// OpSeq is a string while SortSeq below is an int, so the two sequence-like columns cannot
        /// be compared or assigned to each other without conversion.
        /// </summary>
        string OpSeq {
            get;
            set;
        }
        
        decimal ParentScrap {
            get;
            set;
        }
        
        decimal Qty {
            get;
            set;
        }
        
        string Remark {
            get;
            set;
        }
        
        decimal ReplenishQty {
            get;
            set;
        }
        
        decimal TransQty {
            get;
            set;
        }
        
        int SortSeq {
            get;
            set;
        }
        
        System.DateTime StartDemDate {
            get;
            set;
        }
        
        /// <summary>
        /// Ufts is the only byte[] column in this row, and it has its own null pair. A null array
        /// reference and the column's null state are reported through different routes, so check
        /// IsUftsNull for the column state.
        /// </summary>
        byte[] Ufts {
            get;
            set;
        }
        
        string WhCode {
            get;
            set;
        }
        
        byte WIPType {
            get;
            set;
        }
        
        /// <summary>
        /// Each null pair is named by adding "Is" before and "Null" after the property name for the
        /// test, and "Set" before and "Null" after it for the marker. Pairs are listed in ordinal
        /// name order.
        /// </summary>
        bool IsAuxBaseQtyNNull();
        
        void SetAuxBaseQtyNNull();
        
        bool IsAuxQtyNull();
        
        void SetAuxQtyNull();
        
        bool IsAuxUnitCodeNull();
        
        void SetAuxUnitCodeNull();
        
        bool IsBaseQtyDNull();
        
        void SetBaseQtyDNull();
        
        bool IsBaseQtyNNull();
        
        void SetBaseQtyNNull();
        
        bool IsChangeRateNull();
        
        void SetChangeRateNull();
        
        bool IsComponentIdNull();
        
        void SetComponentIdNull();
        
        bool IsCompScrapNull();
        
        void SetCompScrapNull();
        
        bool IsDAllocateSubFlagNull();
        
        void SetDAllocateSubFlagNull();
        
        bool IsDeclaredQtyNull();
        
        void SetDeclaredQtyNull();
        
        bool IsDefine22Null();
        
        void SetDefine22Null();
        
        bool IsDefine23Null();
        
        void SetDefine23Null();
        
        bool IsDefine24Null();
        
        void SetDefine24Null();
        
        bool IsDefine25Null();
        
        void SetDefine25Null();
        
        bool IsDefine26Null();
        
        void SetDefine26Null();
        
        bool IsDefine27Null();
        
        void SetDefine27Null();
        
        bool IsDefine28Null();
        
        void SetDefine28Null();
        
        bool IsDefine29Null();
        
        void SetDefine29Null();
        
        bool IsDefine30Null();
        
        void SetDefine30Null();
        
        bool IsDefine31Null();
        
        void SetDefine31Null();
        
        bool IsDefine32Null();
        
        void SetDefine32Null();
        
        bool IsDefine33Null();
        
        void SetDefine33Null();
        
        bool IsDefine34Null();
        
        void SetDefine34Null();
        
        bool IsDefine35Null();
        
        void SetDefine35Null();
        
        bool IsDefine36Null();
        
        void SetDefine36Null();
        
        bool IsDefine37Null();
        
        void SetDefine37Null();
        
        bool IsEndDemDateNull();
        
        void SetEndDemDateNull();
        
        /// <summary>
        /// IsFree10Null comes before IsFree1Null because ordinal ordering compares the character
        /// '0' before 'N'.
        /// </summary>
        bool IsFree10Null();
        
        void SetFree10Null();
        
        bool IsFree1Null();
        
        void SetFree1Null();
        
        bool IsFree2Null();
        
        void SetFree2Null();
        
        bool IsFree3Null();
        
        void SetFree3Null();
        
        bool IsFree4Null();
        
        void SetFree4Null();
        
        bool IsFree5Null();
        
        void SetFree5Null();
        
        bool IsFree6Null();
        
        void SetFree6Null();
        
        bool IsFree7Null();
        
        void SetFree7Null();
        
        bool IsFree8Null();
        
        void SetFree8Null();
        
        bool IsFree9Null();
        
        void SetFree9Null();
        
        bool IsFVFlagNull();
        
        void SetFVFlagNull();
        
        bool IsInvCodeNull();
        
        void SetInvCodeNull();
        
        /// <summary>
        /// The property IsByproduct already starts with "Is", so its null test is named
        /// IsIsByproductNull. IsIsQcNull below follows the same rule.
        /// </summary>
        bool IsIsByproductNull();
        
        void SetIsByproductNull();
        
        bool IsIsQcNull();
        
        void SetIsQcNull();
        
        bool IsIssQtyNull();
        
        void SetIssQtyNull();
        
        bool IsLotNoNull();
        
        void SetLotNoNull();
        
        /// <summary>
        /// In this row MoDId can be marked absent, whereas IOrderDetailsRow declares a MoDId of the
        /// same name and int type with no null pair at all.
        /// </summary>
        bool IsMoDIdNull();
        
        void SetMoDIdNull();
        
        bool IsOffsetNull();
        
        void SetOffsetNull();
        
        bool IsOpComponentIdNull();
        
        void SetOpComponentIdNull();
        
        bool IsOpSeqNull();
        
        void SetOpSeqNull();
        
        bool IsParentScrapNull();
        
        void SetParentScrapNull();
        
        bool IsQtyNull();
        
        void SetQtyNull();
        
        bool IsRemarkNull();
        
        void SetRemarkNull();
        
        bool IsReplenishQtyNull();
        
        void SetReplenishQtyNull();
        
        bool IsTransQtyNull();
        
        void SetTransQtyNull();
        
        bool IsSortSeqNull();
        
        void SetSortSeqNull();
        
        bool IsStartDemDateNull();
        
        void SetStartDemDateNull();
        
        bool IsUftsNull();
        
        void SetUftsNull();
        
        bool IsWhCodeNull();
        
        void SetWhCodeNull();
        
        /// <summary>
        /// SetWIPTypeNull closes the list, so every nullable column in this row has both members of
        /// its pair.
        /// </summary>
        bool IsWIPTypeNull();
        
        void SetWIPTypeNull();
    }
}
