using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>One row of an archive (BEArchive): a business row item with the archive's stamps.</summary>
    [Serializable]
    public abstract class BEArchiveItem : BusinessRowItem
    {
        protected BEArchiveItem(DataRow data)
            : base(data)
        {
        }

        /// <summary>The creation and change stamps of the row; null where the archive keeps none.</summary>
        public virtual EntityCommonItem CommonItem
        {
            get { return new EntityCommonItem(DataRow, null); }
        }
    }
}
