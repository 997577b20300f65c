using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>
    /// An archive entity: one list of rows (the first table of its DataSet) that a browse screen
    /// shows and edits.
    /// </summary>
    [Serializable]
    public abstract class BEArchive : BusinessEntity
    {
        protected BEArchive(string name, DataSet dataObject)
            : base(name, dataObject)
        {
        }

        /// <summary>The number of rows of the archive, deleted rows left out.</summary>
        public int CollectionCount
        {
            get { return DataObject.Tables[0].Select(null, null, DataViewRowState.CurrentRows).Length; }
        }
    }
}
