/*
 * Holds the shared string constants of this namespace: a date-time format pattern, the module
 * name, and the schema names that bill and archive classes return from their header and detail XML
 * methods, such as the common-routing head and detail names used by FC01006_CommonRouting. The
 * private constructor keeps the class from being created, so the members are reached only through
 * the class name.
 */
namespace SelsaRo.U8.SF.UIP
{
    /// 常量集中定义
    public class ConstDef
    {
        //time
        public const string FC_DateTime_Format = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// 模块名称
        /// </summary>
        public const string ModuleName="SFC";
        /// <summary>
        /// Most screen codes have a Head name for the header XML and a Detail name for the line
        /// XML. The values are plain strings matched against schemas defined elsewhere, so changing
        /// a value here changes which schema a screen binds to.
        /// </summary>
        public const string SF01002_HeadUIPSchema = "SF01002Head";  
        public const string SF01002_DetailUIPSchema = "SF01002Detail";
        public const string SF01003_HeadUIPSchema = "SF01003Head";
        public const string SF01003_DetailUIPSchema = "SF01003Detail";
        public const string SF01004_HeadUIPSchema = "SF01004Head";
        public const string SF01004_DetailUIPSchema = "SF01004Detail";
        public const string SF01004_ResException_HeadUIPSchema = "SF01004_ResExceptionHead" ;
        public const string SF01004_ResException_DetailUIPSchema = "SF01004_ResExceptionDetail";
        public const string SF01005_HeadUIPSchema = "SF01005Head";
        public const string SF01005_DetailUIPSchema = "SF01005Detail";
        public const string SF01005_OperationInsp_HeadUIPSchema = "SF01005_InspHead";
        public const string SF01006_HeadUIPSchema = "SF01006Head";
        public const string SF01006_DetailUIPSchema = "SF01006Detail";
        public const string SF01006_Insp_HeadUIPSchema = "SF01006_InspHead";
        public const string SF01006_Res_DetailUIPSchema = "SF01006_ResDetail";
        public const string SF01006_CommonRouting_DetailUIPSchema = "SF01006_CommonRoutingDetail";
        public const string SF01006_CommonRouting_HeadUIPSchema = "SF01006_CommonRoutingHead";
        /// <summary>
        /// Unlike its neighbours, this value has no Head or Detail suffix.
        /// </summary>
        public const string SF01006_CommonRouting_CommonRouting="CommonRouting";
        public const string SF01007_HeadUIPSchema = "SF01007Head";
        public const string SF02001_UIPSchema = "SF02001";
        public const string SF02002_HeadUIPSchema = "SF02002Head";
        public const string SF02002_DetailUIPSchema = "SF02002Detail";
        public const string SF02002_Insp_HeadUIPSchema = "SF02002_InspHead";   
        public const string SF02002_Res_DetailUIPSchema = "SF02002_ResDetail";
        public const string SF02002_Shift_DetailUIPSchema = "SF02002_ShiftDetail";
        public const string SF02002_Shift = "Shift";
        public const string SF02003_HeadUIPSchema = "SF02003Head";
        public const string SF02003_DetailUIPSchema = "SF02003Detail";
        public const string SF02003_Insp_HeadUIPSchema = "SF02003_InspHead";   
        public const string SF02003_Res_DetailUIPSchema = "SF02003_ResDetail";
        public const string SF02003_Shift_DetailUIPSchema = "SF02003_ShiftDetail";
        /// <summary>
        /// The value is the four-letter text Null, not a null reference, so a comparison with null
        /// will not match it; the same holds for the other entries set to Null.
        /// </summary>
        public const string SF02004_HeadUIPSchema = "Null";//委外加工调度
        public const string SF03001_HeadUIPSchema = "SF03001Head";
        public const string SF03001_DetailUIPSchema = "SF03001Detail";
        public const string SF03002_HeadUIPSchema = "SF03002Head";
        public const string SF03002_DetailUIPSchema = "SF03002Detail";
        public const string SF03002_Detail_HeadUIPSchema = "SF03002_DetailHead";
        public const string SF03002_Detail_DetailUIPSchema = "SF03002_DetailDetail";
        public const string SF03004_UIPSchema= "Null" ;//工序跳转单
        public const string SF03005_DetailUIPSchema = "Null";//领料单
        public const string SF03006_HeadUIPSchema= "Null" ;//报废单
        //unionUIP中保存为不可见  投料上料
        public const string SF01008_HeadUIPSchema = "Null";

        //private constructor for non instance.
        private ConstDef()
        {
        }
    }
}
