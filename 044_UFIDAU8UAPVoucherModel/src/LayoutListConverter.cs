/*
 * Offers the names of the edited VoucherObject's layout views as the drop-down values of a
 * property.
 */
using System.Collections;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 表单的布局视图名称，供选择默认布局。
    /// </summary>
    public class LayoutListConverter : ListTypeConverter
    {
        protected override ICollection GetValues(ITypeDescriptorContext context)
        {
            ArrayList names = new ArrayList();
            // With no context, or an instance that is not a VoucherObject, the list comes back
            // empty.
            VoucherObject voucher = context == null ? null : context.Instance as VoucherObject;
            if (voucher != null)
                foreach (LayoutView lv in voucher.LayoutViews.Values)
                    names.Add(lv.Name);
            return names;
        }
    }
}
