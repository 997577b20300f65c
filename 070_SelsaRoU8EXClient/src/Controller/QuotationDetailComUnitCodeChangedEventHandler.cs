using System;

using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 处理“单体的单位编码”改变发生的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void QuotationDetailComUnitCodeChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
}
