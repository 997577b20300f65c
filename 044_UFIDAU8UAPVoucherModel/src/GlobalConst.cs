namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 公共变量
    /// </summary>
    public class GlobalConst
    {
        /// <summary>
        /// 作为按钮，并在菜单和工具栏显示
        /// </summary>
        public const int UseInToolbarAndMenu = 0;
        /// <summary>
        /// 作为按钮，且只在工具栏显示
        /// </summary>
        public const int UseInOnlyToolbar = 1;
        /// <summary>
        /// 作为菜单命令，且只在菜单中显示
        /// </summary>
        public const int UseInOnlyMenu = 2;

    }
}
