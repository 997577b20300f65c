using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>
    /// The free items (configuration) of the part of a document line: item n (1 to 10) is the
    /// column Free&lt;n&gt; of the line's row; an empty text clears it.
    /// </summary>
    [Serializable]
    public class FreeItems : BusinessItem
    {
        public FreeItems(DataRow data, string[] cols)
            : base("FreeItems")
        {
            _Init(data);
        }

        /// <summary>Clears free item index.</summary>
        public void SetPropertyNull(int index)
        {
            SetPropertyNull("Free" + index);
        }

        public bool IsPropertyNull(int index) { return IsPropertyNull("Free" + index); }

        public string this[int index]
        {
            get { return (string)_GetPropertyValue("Free" + index); }
            set { _SetProperty("Free" + index, string.IsNullOrEmpty(value) ? null : value); }
        }
    }
}
