/*
 * Delegate signature for handlers that receive a UFMergeFailedEventArgs payload.
 */
using System;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    public delegate void UFMergeFailedEventHandler(object sender, UFMergeFailedEventArgs e);
}
