/*
 * A string entity attribute that is read-only in the navigate, new, approve and modify states and
 * is not editable. It turns off the use of a default value and hides the default, length,
 * multi-line, nullability and uniqueness settings from the property grid.
 */
using System.ComponentModel;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 审核人属性的外模式，在所有状态下只读。
    /// </summary>
    public class AttributeAuditor : AttributeString
    {
        public AttributeAuditor()
        {
            EndInit();
            UseDefaultValue = false;
            this.PropertyCommands["UseDefaultValue"].Visible = false;
            this.PropertyCommands["DefaultValue"].Visible = false;
            this.PropertyCommands["MaxLength"].Visible = false;
            this.PropertyCommands["Mutiline"].Visible = false;
            this.PropertyCommands["IsNull"].Visible = false;
            this.PropertyCommands["UniqueSetting"].Visible = false;
            this.States.NavigateState = AttributeState.ReadOnly;
            this.States.NewState = AttributeState.ReadOnly;
            this.States.ApprovekState = AttributeState.ReadOnly;
            this.States.ModifyState = AttributeState.ReadOnly;
            this.States.EditAbled = false;
        }
    }
}
