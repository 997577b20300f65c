using System.Collections.Generic;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    /// <summary>
    /// 响应CheckBoxRowCheckedEvent事件的方法。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void UFGeneralListEventHandler(
        object sender,
        UFGeneralListEventArgs args);
}
