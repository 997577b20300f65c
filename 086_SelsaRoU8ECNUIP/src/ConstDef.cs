/*
 * Holds the string constants the ECN UIP classes use: the module name, the names of the head and
 * detail UIP schemas for each view, entry-type and operation keywords, and markers for an empty
 * UIP and for detail XML. Most views pair a head name with a detail name that differs only in its
 * Head or Detail suffix. The class only exposes constants and has a private constructor, so it is
 * never instantiated.
 */
using System.Xml.Serialization;// For serializing UIP
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE.Exceptions;// For exceptions about add, edit, delete and some others.

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// Summary description for ConstDef.
    /// </summary> 
    internal class ConstDef
    {
        /// <summary>
        /// EC01001 and EC01002 both pass this value to the DPArchive base constructor.
        /// </summary>
        public const string ModuleName = @"ECN";
        /// <summary>
        /// BOM档案视图
        /// </summary>
        public const string EC01001_HeadUIPSchema = "EC01001Head";
        /// <summary>
        /// 设变类型视图
        /// </summary>
        public const string EC02001_HeadUIPSchema = "EC02001Head";
        /// <summary>
        /// Detail schema paired with EC02001_HeadUIPSchema; both names share the view code and
        /// differ only in the Head or Detail suffix.
        /// </summary>
        public const string EC02001_DetailUIPSchema = "EC02001Detail";
        /// <summary>
        /// 设变原因类型视图
        /// </summary>
        public const string EC02002_HeadUIPSchema = "EC02002Head";
        public const string EC02002_DetailUIPSchema = "EC02002Detail";
        /// <summary>
        /// 设变编号设置视图
        /// </summary>
        public const string EC02003_HeadUIPSchema = "EC02003Head";
        /// <summary>
        /// BOM设变单视图
        /// </summary>
        public const string EC03001_HeadUIPSchema = "EC03001Head";
        /// <summary>
        /// BOM设变单体视图
        /// </summary>
        public const string EC03001_DetailUIPSchema = "EC03001Detail";

        /// <summary>
        /// Each EC03001 sub-view below has a head and a detail schema whose names share the
        /// EC03001_ prefix and the sub-view word, for example ComponentSubstitute.
        /// </summary>
        public const string EC03001_ComponentSubstitute_HeadUIPSchema = "EC03001_ComponentSubstituteHead";
        public const string EC03001_ComponentSubstitute_DetailUIPSchema = "EC03001_ComponentSubstituteDetail";

        public const string EC03001_ComponentLoc_HeadUIPSchema = "EC03001_ComponentLocHead";
        public const string EC03001_ComponentLoc_DetailUIPSchema = "EC03001_ComponentLocDetail";

        public const string EC03001_ComponentOption_HeadUIPSchema = "EC03001_ComponentOptionHead";
        public const string EC03001_ComponentOption_DetailUIPSchema = "EC03001_ComponentOptionDetail";

        public const string EC03001_ComponentRemark_HeadUIPSchema = "EC03001_ComponentRemarkHead";
        public const string EC03001_ComponentRemark_DetailUIPSchema = "EC03001_ComponentRemarkDetail";

        public const string EC03001_BomCopy_HeadUIPSchema = "EC03001_BomCopyHead";
        public const string EC03001_BomCopy_DetailUIPSchema = "EC03001_BomCopyDetail";

        public const string EC03001_CommonBom_HeadUIPSchema = "EC03001_CommonBomHead";
        public const string EC03001_CommonBom_DetailUIPSchema = "EC03001_CommonBomDetail";

        /// <summary>
        /// BOM设变检验
        /// </summary>
        public const string EC03002_HeadUIPSchema = "EC03002Head";
        /// <summary>
        /// BOM设变检验单体视图
        /// </summary>
        public const string EC03002_DetailUIPSchema = "EC03002Detail";
        /// <summary>
        /// BOM设变检验 InspHead
        /// </summary>
        public const string EC03002_Insp_HeadUIPSchema = "EC03002_InspHead";
        /// <summary>
        /// BOM设变检验 ResDetail
        /// </summary>
        public const string EC03002_Res_DetailUIPSchema = "EC03002_ResDetail";
        /// <summary>
        /// Entry-type keywords for EC03001; each is the sub-view word inside the matching schema
        /// names, e.g. CommonBom inside EC03001_CommonBomHead.
        /// </summary>
        public const string EC03001_EntryType_CommonBom = "CommonBom";
        public const string EC03001_EntryType_ComponentLoc = "ComponentLoc";
        public const string EC03001_EntryType_ComponentSubstitute = "ComponentSubstitute";
        public const string EC03001_EntryType_BomCopy = "BomCopy";

        /// <summary>
        /// BOM设置替代状态单据头
        /// </summary>
        public const string EC03003_ConditionUIPSchema = "EC03003";
        public const string EC03003_ComponentAdd_HeadUIPSchema = "EC03003_ComponentAddHead";
        public const string EC03003_ComponentModify_HeadUIPSchema = "EC03003_ComponentModifyHead";
        /// <summary>
        /// Its value is the EC03001 substitute detail schema name, the same string as
        /// EC03001_ComponentSubstitute_DetailUIPSchema, so component add and modify under EC03003
        /// use that detail schema.
        /// </summary>
        public const string EC03003_ComponentAddAndModify_DetailUIPSchema = "EC03001_ComponentSubstituteDetail";

        /// <summary>
        /// Operation keywords for EC03003; EC03003_ComponentSubstitute and EC03003_ComponentLoc
        /// hold the same strings as EC03001_EntryType_ComponentSubstitute and
        /// EC03001_EntryType_ComponentLoc, so a comparison against either constant gives the same
        /// result.
        /// </summary>
        public const string EC03003_ComponentAdd = "ComponentAdd";
        public const string EC03003_ComponentModify = "ComponentModify";
        public const string EC03003_ComponentDelete = "ComponentDelete";
        public const string EC03003_ComponentReplace = "ComponentReplace";
        public const string EC03003_ComponentSubstitute = "ComponentSubstitute";
        public const string EC03003_Substitute = "Substitute";
        public const string EC03003_ComponentLoc = "ComponentLoc";
        /// <summary>
        /// Holds the same value as EC03003_ComponentAdd_HeadUIPSchema, and the detail name on the
        /// next line is the EC03001 location detail schema.
        /// </summary>
        public const string EC03003_ComponentLoc_HeadUIPSchema = "EC03003_ComponentAddHead";
        public const string EC03003_ComponentLoc_DetailUIPSchema = "EC03001_ComponentLocDetail";

        /// <summary>
        /// Delete and replace each have a single schema name with no Head or Detail suffix.
        /// </summary>
        public const string EC03003_ComponentDelete_UIPSchema = "EC03003_ComponentDelete";
        public const string EC03003_ComponentReplace_UIPSchema = "EC03003_ComponentReplace";

        
        /// <summary>
        /// 空的UIP.
        /// </summary>
        public const string UIPSchema_NullXml = "Null";
        public const string UIPXmlDetailPrefix = "D";
        /// <summary>
        /// Private so that no instance can be created; members are reached only as ConstDef.Name.
        /// </summary>
        private ConstDef()
        {
        }

    }
}
