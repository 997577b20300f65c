namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 视图类型
    /// </summary>
    public enum VoucherType
    {
        /// <summary>
        /// 单据
        /// </summary>
        Voucher = 0,
        /// <summary>
        /// 档案
        /// </summary>
        Archive = 1,
        /// <summary>
        /// List档案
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
        /// 接口模型
        /// </summary>
        InterfaceModel = 5
    }
}
