using System.Collections.Generic;

namespace UFIDA.U8.UAP.UI.Runtime.List.Utils
{
    /// <summary>
    /// 单据类型
    /// </summary>
    public enum VoucherTypeEnum
    {
        /// <summary>
        /// UAP单据
        /// </summary>
        UAPVoucher,

        /// <summary>
        /// U8单据
        /// </summary>
        U8Voucher
    }
}
