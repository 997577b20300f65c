/*
 * A string attribute for a card name: after EndInit it pins IsNull to false and hides the
 * default-value and Mutiline settings from the designer.
 */
using UFIDA.U8.UAP.Attributes;
using UFIDA.U8.UAP.Common;

namespace UFIDA.U8.UAP.Voucher.Model
{
    #region AttributeCardName: 卡片名称数据类型
   /// <summary>
    /// 卡片名称数据类型
   /// </summary>
    public class AttributeCardName : AttributeString
    {
        /// <summary>
        /// 卡片名称数据类型公共方法
        /// </summary>
        public AttributeCardName()
        {
            EndInit();

            // IsNull is set first and then its property command is made read-only, so the designer
            // cannot switch it back.
            this.IsNull = false;
            this.PropertyCommands["IsNull"].ReadOnly = true;

            this.UseDefaultValue = false;
            this.PropertyCommands["UseDefaultValue"].Visible = false;
            this.PropertyCommands["DefaultValue"].Visible = false;

            this.PropertyCommands["Mutiline"].Visible = false;
        }
    }
    #endregion
}
