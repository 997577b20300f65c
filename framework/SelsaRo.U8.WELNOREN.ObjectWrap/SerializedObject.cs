/*
 * Serializes the value to bytes with BinaryFormatter when it is constructed, so later changes to
 * the value do not reach the packed copy. Restore deserializes those same bytes each time it is
 * called, giving a separate object on each call.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SelsaRo.U8.WELNOREN.ObjectWrap.Serialize
{
    /// <summary>An object packed as its binary serialization.</summary>
    [Serializable]
    public class SerializedObject
    {
        private readonly byte[] __data;

        public SerializedObject(object value)
        {
            __data = __Serialize(value);
        }

        private static byte[] __Serialize(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                // ToArray copies only the bytes written, not the spare capacity of the stream's
                // buffer.
                return stream.ToArray();
            }
        }

        /// <summary>A new copy of the packed object.</summary>
        public object Restore()
        {
            using (MemoryStream stream = new MemoryStream(__data))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
