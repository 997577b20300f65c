using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    ///hr_wm_busset ManagedClass
    /// </summary>
    public class hr_wm_busset : EntityManaged
    {
        /// <summary>
        /// 主键 for key
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_wm_busset
        {
            get
            {
                // The primary key is separate from the account and item code.
                return Items["pk_wm_busset"];
            }
        }
        /// <summary>
        /// 工资帐套 for vbooncode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vbooncode
        {
            get
            {
                // This is the pay account that the item belongs to.
                return Items["vbooncode"];
            }
        }
        /// <summary>
        /// 项目代码 for vitemcode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vitemcode
        {
            get
            {
                // This is the item code within the account.
                return Items["vitemcode"];
            }
        }
        /// <summary>
        /// 项目名称 for vitemname
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vitemname
        {
            get
            {
                return Items["vitemname"];
            }
        }
        /// <summary>
        /// 项目分类 for vitemclscode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vitemclscode
        {
            get
            {
                return Items["vitemclscode"];
            }
        }
        /// <summary>
        /// 发放点 for vpayercode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vpayercode
        {
            get
            {
                // This is the payment point.
                return Items["vpayercode"];
            }
        }
        /// <summary>
        /// 项目属性 for vitemprop
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vitemprop
        {
            get
            {
                return Items["vitemprop"];
            }
        }
        /// <summary>
        /// 项目类型 for iitemType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iitemType
        {
            get
            {
                // This is the item type, which pairs with length and decimal places.
                return Items["iitemType"];
            }
        }
        /// <summary>
        /// 引用字典 for vreferenceobj
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vreferenceobj
        {
            get
            {
                return Items["vreferenceobj"];
            }
        }
        /// <summary>
        /// 项目长度 for iitemLen
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iitemLen
        {
            get
            {
                // This is the item length.
                return Items["iitemLen"];
            }
        }
        /// <summary>
        /// 项目小数位数 for iitemDec
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iitemDec
        {
            get
            {
                // This is the number of decimal places, which sits within the item length.
                return Items["iitemDec"];
            }
        }
        /// <summary>
        /// 固定项目标志 for bsysFlag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bsysFlag
        {
            get
            {
                // This flag marks a fixed item.
                return Items["bsysFlag"];
            }
        }
        /// <summary>
        /// 显示标志 for bdisplay
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bdisplay
        {
            get
            {
                return Items["bdisplay"];
            }
        }
        /// <summary>
        /// 显示序号 for ishowOrder
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ishowOrder
        {
            get
            {
                // The display order and the calculation order are kept in separate columns.
                return Items["ishowOrder"];
            }
        }
        /// <summary>
        /// 计算序号 for icalorder
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem icalorder
        {
            get
            {
                // This is the calculation order, which decides when the item is computed.
                return Items["icalorder"];
            }
        }
        /// <summary>
        /// 默认标志 for bdefault
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bdefault
        {
            get
            {
                // The default flag sits apart from the default value in "vdefault".
                return Items["bdefault"];
            }
        }
        /// <summary>
        /// 默认值 for vdefault
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vdefault
        {
            get
            {
                return Items["vdefault"];
            }
        }
        /// <summary>
        /// ??? for hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get
            {
                return Items["hrts"];
            }
        }
        /// <summary>
        /// 基本公式 for vbaseformula
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vbaseformula
        {
            get
            {
                // This is the base formula, with its description in vBaseFormulaDesc.
                return Items["vbaseformula"];
            }
        }
        /// <summary>
        /// 公式使用类别 for vPayType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vPayType
        {
            get
            {
                // This is the pay type the formula applies to.
                return Items["vPayType"];
            }
        }
        /// <summary>
        /// 计算公式适用类别 for vSrcType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vSrcType
        {
            get
            {
                // This is the source type the formula applies to.
                return Items["vSrcType"];
            }
        }
        /// <summary>
        /// ??? for vFormulaFields
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vFormulaFields
        {
            get
            {
                // These are the fields used by the formula.
                return Items["vFormulaFields"];
            }
        }
        /// <summary>
        /// ??? for vFormulaSrc
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vFormulaSrc
        {
            get
            {
                return Items["vFormulaSrc"];
            }
        }
        /// <summary>
        /// ??? for vFormulaDesc
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vFormulaDesc
        {
            get
            {
                return Items["vFormulaDesc"];
            }
        }
        /// <summary>
        /// UniqueID标识 for vUniqueId
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vUniqueId
        {
            get
            {
                // This is the unique id marker.
                return Items["vUniqueId"];
            }
        }
        /// <summary>
        /// 是否参与公式定义 for bSetSource
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bSetSource
        {
            get
            {
                // This flag marks whether the item can be used in formula definitions.
                return Items["bSetSource"];
            }
        }
        /// <summary>
        /// 基本公式描述 for vBaseFormulaDesc
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vBaseFormulaDesc
        {
            get
            {
                return Items["vBaseFormulaDesc"];
            }
        }

    }
}
