using System;

using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 处理“数量下限”改变前发生的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void LowerQTYChangingEventHandler(Object sender, UFDataColumnChangeEventArgs e);
}
