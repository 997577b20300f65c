namespace UFIDA.U8.UAP.UI.Runtime.List.Metas
{
    /// <summary>
    /// Where a toolbar item is shown: as a toolbar button, in the list's context menu, or both.
    /// </summary>
    public enum UseInTypeEnum
    {
        ToolbarButton,
        ContextMenu,
        ToolbarAndContextMenu,

        /// <summary>The items the context menu shows: those of the context menu.</summary>
        ShowMenu = ContextMenu,

        /// <summary>The items shown everywhere.</summary>
        All = ToolbarAndContextMenu
    }
}
