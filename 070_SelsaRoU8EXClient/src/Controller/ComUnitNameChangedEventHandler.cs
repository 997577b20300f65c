using System;

using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 处理“计量单位名称”改变发生的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void ComUnitNameChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
}
