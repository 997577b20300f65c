using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>
    /// The user-defined items of a document row: item n is the column Define&lt;n&gt; (1 to 16 on a
    /// head, 22 to 37 on a detail). An empty item reads as DBNull; an empty text clears it.
    /// </summary>
    [Serializable]
    public class UserDefinedItems : BusinessItem
    {
        public UserDefinedItems(DataRow data, string[] cols)
            : base("UserDefinedItem")
        {
            _Init(data);
        }

        public bool IsItemNull(int index)
        {
            return IsPropertyNull("Define" + index);
        }

        /// <summary>Clears item n.</summary>
        public void SetItemNull(int index)
        {
            SetPropertyNull("Define" + index);
        }

        public object this[int index]
        {
            get { return _DataSource["Define" + index]; }
            set
            {
                string text = value as string;
                _SetProperty("Define" + index, text != null && text.Length == 0 ? DBNull.Value : value);
            }
        }
    }
}
