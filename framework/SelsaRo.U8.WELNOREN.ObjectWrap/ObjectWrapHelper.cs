using System.Data;
using SelsaRo.U8.WELNOREN.ObjectWrap.Serialize;
using SelsaRo.U8.WELNOREN.ObjectWrap.Serialize.Specialized;

namespace SelsaRo.U8.WELNOREN.ObjectWrap
{
    /// <summary>
    /// Wrap packs a DataSet into its serialized form; UnWrap gives back a packed value as a new
    /// object of its own type. Other values pass unchanged.
    /// </summary>
    public sealed class ObjectWrapHelper
    {
        private ObjectWrapHelper() { }

        public static object Wrap(object value)
        {
            DataSet ds = value as DataSet;
            return ds == null ? value : new SerializedDataSet(ds);
        }

        public static object UnWrap(object value)
        {
            SerializedObject packed = value as SerializedObject;
            return packed == null ? value : packed.Restore();
        }
    }
}
