/*
 * Defines the typed column contract for one row of the Order data, on top of
 * SelsaRo.DSerialization.V1.IDataRow, and IOrderDataTable's indexer returns rows of this type.
 * Each column is a read-write property with a fixed CLR type. Every column except MoId has an
 * IsXNull and SetXNull pair for testing or marking an absent value. IOrderDs exposes the table
 * that yields these rows through its Order property.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using SelsaRo.DSerialization.V1;


    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public interface IOrderRow : SelsaRo.DSerialization.V1.IDataRow {
        
        /// <summary>
        /// CreateDate and CreateTime are separate DateTime columns with separate null pairs, as are
        /// ModifyDate and ModifyTime. A date can be stored while its time is absent.
        /// </summary>
        System.DateTime CreateDate {
            get;
            set;
        }
        
        System.DateTime CreateTime {
            get;
            set;
        }
        
        string CreateUser {
            get;
            set;
        }
        
        /// <summary>
        /// Define1 to Define16 mix types: 1, 2, 3 and 8 to 14 are string, 4 and 6 DateTime, 5 and
        /// 15 int, and 7 and 16 double. Per-column handling is required, and Define10 to Define16
        /// appear before Define2 because of ordinal name order.
        /// </summary>
        string Define1 {
            get;
            set;
        }
        
        string Define10 {
            get;
            set;
        }
        
        string Define11 {
            get;
            set;
        }
        
        string Define12 {
            get;
            set;
        }
        
        string Define13 {
            get;
            set;
        }
        
        string Define14 {
            get;
            set;
        }
        
        int Define15 {
            get;
            set;
        }
        
        double Define16 {
            get;
            set;
        }
        
        string Define2 {
            get;
            set;
        }
        
        string Define3 {
            get;
            set;
        }
        
        System.DateTime Define4 {
            get;
            set;
        }
        
        int Define5 {
            get;
            set;
        }
        
        System.DateTime Define6 {
            get;
            set;
        }
        
        double Define7 {
            get;
            set;
        }
        
        string Define8 {
            get;
            set;
        }
        
        string Define9 {
            get;
            set;
        }
        
        string MoCode {
            get;
            set;
        }
        
        System.DateTime ModifyDate {
            get;
            set;
        }
        
        System.DateTime ModifyTime {
            get;
            set;
        }
        
        string ModifyUser {
            get;
            set;
        }
        
        /// <summary>
        /// MoId is the only column here with no IsMoIdNull or SetMoIdNull, so this contract cannot
        /// mark it absent. IOrderDetailsRow declares a MoId of the same int type that does have a
        /// null pair.
        /// </summary>
        int MoId {
            get;
            set;
        }
        
        /// <summary>
        /// Ufts is a byte[] here, matching IMoAllocatesRow but not the string MpsUfts of
        /// IOrderDetailsRow.
        /// </summary>
        byte[] Ufts {
            get;
            set;
        }
        
        /// <summary>
        /// UpdCount and VTid are int columns with null pairs, so an unset count reads apart from 0
        /// only through IsUpdCountNull.
        /// </summary>
        int UpdCount {
            get;
            set;
        }
        
        int VTid {
            get;
            set;
        }
        
        bool IsCreateDateNull();
        
        void SetCreateDateNull();
        
        bool IsCreateTimeNull();
        
        void SetCreateTimeNull();
        
        bool IsCreateUserNull();
        
        void SetCreateUserNull();
        
        /// <summary>
        /// IsDefine10Null through IsDefine16Null precede IsDefine1Null because ordinal ordering
        /// compares digits before 'N'.
        /// </summary>
        bool IsDefine10Null();
        
        void SetDefine10Null();
        
        bool IsDefine11Null();
        
        void SetDefine11Null();
        
        bool IsDefine12Null();
        
        void SetDefine12Null();
        
        bool IsDefine13Null();
        
        void SetDefine13Null();
        
        bool IsDefine14Null();
        
        void SetDefine14Null();
        
        bool IsDefine15Null();
        
        void SetDefine15Null();
        
        bool IsDefine16Null();
        
        void SetDefine16Null();
        
        bool IsDefine1Null();
        
        void SetDefine1Null();
        
        bool IsDefine2Null();
        
        void SetDefine2Null();
        
        bool IsDefine3Null();
        
        void SetDefine3Null();
        
        bool IsDefine4Null();
        
        void SetDefine4Null();
        
        bool IsDefine5Null();
        
        void SetDefine5Null();
        
        bool IsDefine6Null();
        
        void SetDefine6Null();
        
        bool IsDefine7Null();
        
        void SetDefine7Null();
        
        bool IsDefine8Null();
        
        void SetDefine8Null();
        
        bool IsDefine9Null();
        
        void SetDefine9Null();
        
        bool IsMoCodeNull();
        
        void SetMoCodeNull();
        
        bool IsModifyDateNull();
        
        void SetModifyDateNull();
        
        bool IsModifyTimeNull();
        
        void SetModifyTimeNull();
        
        bool IsModifyUserNull();
        
        void SetModifyUserNull();
        
        bool IsUftsNull();
        
        void SetUftsNull();
        
        bool IsUpdCountNull();
        
        void SetUpdCountNull();
        
        bool IsVTidNull();
        
        void SetVTidNull();
    }
}
