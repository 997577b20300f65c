/*
 * Holds the string names used for the BOM entity types and their business items; the private
 * constructor keeps it a constant holder. BusinessItem_Name_CommonBomCollection and
 * BusinessItem_Name_CommonBoms carry the same value.
 */
namespace SelsaRo.U8.BO.BE
{
    /// <summary>
    /// BO业务常量定义
    /// </summary>
    class ConstDef
    {
        public const string Entity_Name_StandardBom      = "StandardBom";
        public const string Entity_Name_SubstituteBom    = "SubstituteBom";
        public const string Entity_Name_CommonBomEntity  = "CommonBomEntity";
        public const string BusinessItem_Name_CommonBomCollection = "CommonBoms";
        public const string BusinessItem_Name_CommonBom  = "CommonBom";
        public const string BusinessItem_Name_CommonBoms = "CommonBoms";
        public const string BusinessItem_Name_SharingBom = "SharingBom";
        
        private ConstDef() { }
    }
}
