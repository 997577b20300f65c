/*
 * A string attribute for the voucher maker: it hides the nullability, default, length, Mutiline
 * and uniqueness settings, and makes the field read-only in every voucher state.
 */
using UFIDA.U8.UAP.Attributes;
using UFIDA.U8.UAP.Common;

namespace UFIDA.U8.UAP.Voucher.Model
{
    #region AttributeMaker: 制单人自定义项
   /// <summary>
   /// 制单人自定义项
   /// </summary>
    public class AttributeMaker : AttributeString
    {
        /// <summary>
        /// 制单人自定义项-初始化时对部分属性处理
        /// </summary>
        public AttributeMaker()
        {
            EndInit();

            this.UseDefaultValue = false;
            this.PropertyCommands["IsNull"].Visible = false;            
            this.PropertyCommands["UseDefaultValue"].Visible = false;
            this.PropertyCommands["DefaultValue"].Visible = false;

            this.PropertyCommands["MaxLength"].Visible = false;
            this.PropertyCommands["Mutiline"].Visible = false;
            this.PropertyCommands["UniqueSetting"].Visible = false;



            // These values replace the AttributeStates defaults, where new, modify and approve
            // start Enabled. The value cannot be edited in any of the four modes, and editing is
            // also switched off as a whole.
            this.States.ApprovekState = AttributeState.ReadOnly;
            this.States.ModifyState = AttributeState.ReadOnly;
            this.States.NavigateState = AttributeState.ReadOnly;
            this.States.NewState = AttributeState.ReadOnly;
            this.States.EditAbled = false;
        }
    }
    #endregion
}
