/*
 * Delegate signature for column-change events such as UFDataTable's ColumnChanging and
 * ColumnChanged.
 */
using System;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    public delegate void UFDataColumnChangeEventHandler(object sender, UFDataColumnChangeEventArgs e);
}
