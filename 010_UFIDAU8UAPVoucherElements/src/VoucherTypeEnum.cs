using System;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    /// <summary>
    /// Kinds of voucher or archive screen. Values are fixed explicitly and are stored as
    /// identifiers, so keep existing numbers when adding members.
    /// </summary>
    [Serializable]
    public enum  VoucherTypeEnum
    {
        /// <summary>
        /// 单据
        /// </summary>
        Voucher=0,
        /// <summary>
        /// 档案
        /// </summary>
        Archive=1,
        /// <summary>
        /// 列表档案
        /// </summary>
        ListArchive=2,
        /// <summary>
        /// 树形编辑档案
        /// </summary>
        TreeEditArchive=3,
        /// <summary>
        /// 树形导航档案
        /// </summary>
        TreeNavigationArchive=4,
        /// <summary>
        /// 接口档案
        /// </summary>
        InterfaceModel=5,
    }
}
