namespace SELSARO.SYDAFEN.Common.Util
{
    #region 事件处理函数
    /// <summary> 处理汇总事件处理函数 </summary>
    public delegate void UserServerEventHandler(object sender, UserServerEventArgs e);
    #endregion
}
