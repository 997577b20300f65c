using System;

using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 处理“报价单表体装运日期”改变发生的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void QuotationDetailShippingDateChangedEventHandler(Object sender, UFDataColumnChangeEventArgs e);
}
