using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// Represents the method that handles the RowChanging, RowChanged,
    /// RowDeleting or RowDeleted event of a UFDataRow object.
    /// </summary>
    /// <param name="sender">
    /// The source of the event.
    /// </param>
    /// <param name="e">
    /// A UFDataRowChangeEvent that contains the event data.
    /// </param>
    [Serializable]
    public delegate void UFDataRowChangeEventHandler(object sender, UFDataRowChangeEventArgs e);
}
