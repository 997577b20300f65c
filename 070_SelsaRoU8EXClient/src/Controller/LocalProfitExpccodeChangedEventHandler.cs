using System;

using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 处理“预测本币费用估计编码”改变发生的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void LocalProfitExpccodeChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
}
