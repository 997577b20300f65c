/*
 * Defines the typed column contract for one row of the OrderDetails data, on top of
 * SelsaRo.DSerialization.V1.IDataRow, and IOrderDetailsDataTable's indexer returns rows of this
 * type. Each column is a read-write property with a fixed CLR type. Every column except MoDId has
 * an IsXNull and SetXNull pair, so absence is tracked apart from the property value. This is
 * needed for the many int, decimal, byte, bool, double and DateTime columns, which cannot hold
 * null. IOrderDs exposes the table that yields these rows through its OrderDetails property.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using SelsaRo.DSerialization.V1;


    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public interface IOrderDetailsRow : SelsaRo.DSerialization.V1.IDataRow {
        
        /// <summary>
        /// AuxQty, ChangeRate, DeclaredQty, MrpQty, Qty and QualifiedInQty are decimal. None can be
        /// null through the property, so zero and "absent" are distinguished only by the matching
        /// IsXNull method.
        /// </summary>
        decimal AuxQty {
            get;
            set;
        }
        
        string AuxUnitCode {
            get;
            set;
        }
        
        /// <summary>
        /// BomId, CustBomId and RoutingId are plain int identifiers, each with its own null pair. A
        /// row can leave any of them absent independently of the others.
        /// </summary>
        int BomId {
            get;
            set;
        }
        
        decimal ChangeRate {
            get;
            set;
        }
        
        /// <summary>
        /// Close, release and other times are split into separate DateTime columns: CloseDate and
        /// CloseTime, RelsDate and RelsTime, plus OrgClsTime. Each has its own null pair, so a date
        /// can be present while its time is marked absent, or the reverse.
        /// </summary>
        System.DateTime CloseDate {
            get;
            set;
        }
        
        System.DateTime CloseTime {
            get;
            set;
        }
        
        /// <summary>
        /// CloseUser and RelsUser are strings with their own null pairs, separate from the DateTime
        /// columns they sit beside.
        /// </summary>
        string CloseUser {
            get;
            set;
        }
        
        /// <summary>
        /// CopyBomId, CopyMoDId and CopyRoutingId are int columns with individual null pairs.
        /// Marking one absent does not affect the others.
        /// </summary>
        int CopyBomId {
            get;
            set;
        }
        
        int CopyMoDId {
            get;
            set;
        }
        
        int CopyRoutingId {
            get;
            set;
        }
        
        int CustBomId {
            get;
            set;
        }
        
        decimal DeclaredQty {
            get;
            set;
        }
        
        /// <summary>
        /// Define22 to Define37 have mixed types: 22 to 25 and 28 to 33 are string, 26 and 27
        /// double, 34 and 35 int, and 36 and 37 DateTime. These match the Define columns of
        /// IMoAllocatesRow, so a per-column copy between the two row types needs no conversion.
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
        
        int DemandId {
            get;
            set;
        }
        
        /// <summary>
        /// Free1 to Free10 are strings in ordinal name order, which places Free10 directly after
        /// Free1.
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
        
        string InvCode {
            get;
            set;
        }
        
        /// <summary>
        /// IsAllocateIss, IsCrp, IsQc and IsSfc are bool columns whose names start with "Is". Their
        /// null tests therefore read IsIsAllocateIssNull, IsIsCrpNull, IsIsQcNull and IsIsSfcNull.
        /// </summary>
        bool IsAllocateIss {
            get;
            set;
        }
        
        bool IsCrp {
            get;
            set;
        }
        
        bool IsQc {
            get;
            set;
        }
        
        bool IsSfc {
            get;
            set;
        }
        
        /// <summary>
        /// LeadTime is an int with a null pair, so an unset lead time is distinguishable from 0
        /// only through IsLeadTimeNull.
        /// </summary>
        int LeadTime {
            get;
            set;
        }
        
        string MDeptCode {
            get;
            set;
        }
        
        /// <summary>
        /// MoClass, OpScheduleType, OrgStatus, SoType, Status and WIPType are byte. Their values
        /// must lie in 0 to 255.
        /// </summary>
        byte MoClass {
            get;
            set;
        }
        
        /// <summary>
        /// MoDId is the only column in this row with no IsMoDIdNull or SetMoDIdNull. It cannot be
        /// tested or marked absent through this contract, and as an int it always reads as a
        /// number.
        /// </summary>
        int MoDId {
            get;
            set;
        }
        
        /// <summary>
        /// MoId here has a null pair, while IOrderRow declares a MoId of the same name and int type
        /// without one.
        /// </summary>
        int MoId {
            get;
            set;
        }
        
        string MoLotCode {
            get;
            set;
        }
        
        int MoTypeId {
            get;
            set;
        }
        
        /// <summary>
        /// MpsUfts is a string, unlike the byte[] Ufts columns of IOrderRow and IMoAllocatesRow.
        /// Code moving values between these columns must convert explicitly.
        /// </summary>
        string MpsUfts {
            get;
            set;
        }
        
        decimal MrpQty {
            get;
            set;
        }
        
        byte OpScheduleType {
            get;
            set;
        }
        
        /// <summary>
        /// OrdFlag is a bool without the "Is" prefix, so its null pair is the plainly named
        /// IsOrdFlagNull and SetOrdFlagNull.
        /// </summary>
        bool OrdFlag {
            get;
            set;
        }
        
        System.DateTime OrgClsTime {
            get;
            set;
        }
        
        byte OrgStatus {
            get;
            set;
        }
        
        /// <summary>
        /// PartId is an int column with its own null pair, like the other identifier columns in
        /// this row.
        /// </summary>
        int PartId {
            get;
            set;
        }
        
        string PlanCode {
            get;
            set;
        }
        
        decimal Qty {
            get;
            set;
        }
        
        decimal QualifiedInQty {
            get;
            set;
        }
        
        string ReasonCode {
            get;
            set;
        }
        
        System.DateTime RelsDate {
            get;
            set;
        }
        
        System.DateTime RelsTime {
            get;
            set;
        }
        
        string RelsUser {
            get;
            set;
        }
        
        string Remark {
            get;
            set;
        }
        
        int RoutingId {
            get;
            set;
        }
        
        /// <summary>
        /// SoCode is a string while SoDId and SoSeq are int and SoType is byte, so the sales-order
        /// group mixes types. Each member has its own null pair.
        /// </summary>
        string SoCode {
            get;
            set;
        }
        
        int SoDId {
            get;
            set;
        }
        
        int SortSeq {
            get;
            set;
        }
        
        int SoSeq {
            get;
            set;
        }
        
        byte SoType {
            get;
            set;
        }
        
        /// <summary>
        /// SourceMoCode is a string; SourceMoDId, SourceMoId and SourceMoSeq are int. Each can be
        /// marked absent on its own.
        /// </summary>
        string SourceMoCode {
            get;
            set;
        }
        
        int SourceMoDId {
            get;
            set;
        }
        
        int SourceMoId {
            get;
            set;
        }
        
        int SourceMoSeq {
            get;
            set;
        }
        
        /// <summary>
        /// The SourceQC group follows the same shape as the SourceMo group: SourceQCCode is a
        /// string and SourceQCDId and SourceQCId are int, each with a null pair.
        /// </summary>
        string SourceQCCode {
            get;
            set;
        }
        
        int SourceQCDId {
            get;
            set;
        }
        
        int SourceQCId {
            get;
            set;
        }
        
        byte Status {
            get;
            set;
        }
        
        /// <summary>
        /// SupplyWhCode and WhCode are separate string columns with separate null pairs, so one
        /// warehouse code can be absent while the other is set.
        /// </summary>
        string SupplyWhCode {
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
        /// CostItemCode and CostItemName come after WIPType, outside the ordinal order the other
        /// members follow. Their null pairs are likewise placed at the very end of the method list.
        /// </summary>
        string CostItemCode {
            get;
            set;
        }

        string CostItemName {
            get;
            set;
        }
        
        /// <summary>
        /// Null pairs follow the property names with "Is...Null" and "Set...Null", in ordinal
        /// order. SetXNull is the contract's only way to mark a value-type column as absent.
        /// </summary>
        bool IsAuxQtyNull();
        
        void SetAuxQtyNull();
        
        bool IsAuxUnitCodeNull();
        
        void SetAuxUnitCodeNull();
        
        bool IsBomIdNull();
        
        void SetBomIdNull();
        
        bool IsChangeRateNull();
        
        void SetChangeRateNull();
        
        bool IsCloseDateNull();
        
        void SetCloseDateNull();
        
        bool IsCloseTimeNull();
        
        void SetCloseTimeNull();
        
        bool IsCloseUserNull();
        
        void SetCloseUserNull();
        
        bool IsCopyBomIdNull();
        
        void SetCopyBomIdNull();
        
        bool IsCopyMoDIdNull();
        
        void SetCopyMoDIdNull();
        
        bool IsCopyRoutingIdNull();
        
        void SetCopyRoutingIdNull();
        
        bool IsCustBomIdNull();
        
        void SetCustBomIdNull();
        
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
        
        bool IsDemandIdNull();
        
        void SetDemandIdNull();
        
        /// <summary>
        /// IsFree10Null precedes IsFree1Null because ordinal ordering compares '0' before 'N'.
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
        
        bool IsInvCodeNull();
        
        void SetInvCodeNull();
        
        /// <summary>
        /// The doubled prefix comes from the bool column IsAllocateIss; IsIsCrpNull, IsIsQcNull and
        /// IsIsSfcNull below follow the same naming.
        /// </summary>
        bool IsIsAllocateIssNull();
        
        void SetIsAllocateIssNull();
        
        bool IsIsCrpNull();
        
        void SetIsCrpNull();
        
        bool IsIsQcNull();
        
        void SetIsQcNull();
        
        bool IsIsSfcNull();
        
        void SetIsSfcNull();
        
        bool IsLeadTimeNull();
        
        void SetLeadTimeNull();
        
        bool IsMDeptCodeNull();
        
        void SetMDeptCodeNull();
        
        bool IsMoClassNull();
        
        void SetMoClassNull();
        
        /// <summary>
        /// No IsMoDIdNull sits between IsMoClassNull and IsMoIdNull, matching the MoDId property
        /// having no null pair.
        /// </summary>
        bool IsMoIdNull();
        
        void SetMoIdNull();
        
        bool IsMoLotCodeNull();
        
        void SetMoLotCodeNull();
        
        bool IsMoTypeIdNull();
        
        void SetMoTypeIdNull();
        
        bool IsMpsUftsNull();
        
        void SetMpsUftsNull();
        
        bool IsMrpQtyNull();
        
        void SetMrpQtyNull();
        
        bool IsOpScheduleTypeNull();
        
        void SetOpScheduleTypeNull();
        
        bool IsOrdFlagNull();
        
        void SetOrdFlagNull();
        
        bool IsOrgClsTimeNull();
        
        void SetOrgClsTimeNull();
        
        bool IsOrgStatusNull();
        
        void SetOrgStatusNull();
        
        bool IsPartIdNull();
        
        void SetPartIdNull();
        
        bool IsPlanCodeNull();
        
        void SetPlanCodeNull();
        
        bool IsQtyNull();
        
        void SetQtyNull();
        
        bool IsQualifiedInQtyNull();
        
        void SetQualifiedInQtyNull();
        
        bool IsReasonCodeNull();
        
        void SetReasonCodeNull();
        
        bool IsRelsDateNull();
        
        void SetRelsDateNull();
        
        bool IsRelsTimeNull();
        
        void SetRelsTimeNull();
        
        bool IsRelsUserNull();
        
        void SetRelsUserNull();
        
        bool IsRemarkNull();
        
        void SetRemarkNull();
        
        bool IsRoutingIdNull();
        
        void SetRoutingIdNull();
        
        bool IsSoCodeNull();
        
        void SetSoCodeNull();
        
        bool IsSoDIdNull();
        
        void SetSoDIdNull();
        
        bool IsSortSeqNull();
        
        void SetSortSeqNull();
        
        bool IsSoSeqNull();
        
        void SetSoSeqNull();
        
        bool IsSoTypeNull();
        
        void SetSoTypeNull();
        
        bool IsSourceMoCodeNull();
        
        void SetSourceMoCodeNull();
        
        bool IsSourceMoDIdNull();
        
        void SetSourceMoDIdNull();
        
        bool IsSourceMoIdNull();
        
        void SetSourceMoIdNull();
        
        bool IsSourceMoSeqNull();
        
        void SetSourceMoSeqNull();
        
        bool IsSourceQCCodeNull();
        
        void SetSourceQCCodeNull();
        
        bool IsSourceQCDIdNull();
        
        void SetSourceQCDIdNull();
        
        bool IsSourceQCIdNull();
        
        void SetSourceQCIdNull();
        
        bool IsStatusNull();
        
        void SetStatusNull();
        
        bool IsSupplyWhCodeNull();
        
        void SetSupplyWhCodeNull();
        
        bool IsWhCodeNull();
        
        void SetWhCodeNull();
        
        bool IsWIPTypeNull();
        
        void SetWIPTypeNull();

        /// <summary>
        /// IsCostItemCodeNull and the pairs after it sit at the end, not in ordinal position, so a
        /// search by alphabetical position will not find them among the C entries.
        /// </summary>
        bool IsCostItemCodeNull();

        void SetCostItemCodeNull();

        bool IsCostItemNameNull();

        void SetCostItemNameNull();
    }
}
