namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 功能点状态
    /// </summary>
    public enum FunctionState
    {
        /// <summary>
        /// 工具栏和右键菜单
        /// </summary>
        Enabled,
        /// <summary>
        /// 仅右键菜单
        /// </summary>
        Disabled,
        /// <summary>
        /// 仅工具栏
        /// </summary>
        Hidden
    }
}
