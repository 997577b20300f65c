/*
 * Carries a table and a conflict text, both set once in the constructor and read-only afterwards,
 * as the payload for UFMergeFailedEventHandler.
 */
using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// Summary description for UFMergeFailedEventArgs.
    /// </summary>
    [Serializable]
    public class UFMergeFailedEventArgs : EventArgs
    {
        private UFDataTable _table;
        private string _conflict;

        public UFDataTable Table
        {
            get { return _table; }
        }

        public string Conflict
        {
            get { return _conflict; }
        }

        public UFMergeFailedEventArgs(UFDataTable table, string conflict)
        {
            _table = table;
            _conflict = conflict;
        }
    }
}
