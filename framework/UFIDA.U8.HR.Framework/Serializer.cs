using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace UFIDA.U8.HR.Framework
{
	/// <summary>
	/// 对象序列化: turns a serializable object into bytes and back, for values kept in a database cache.
	/// </summary>
	public class Serializer
	{
		public static byte[] ToBytes(object value)
		{
			MemoryStream ms = new MemoryStream();
			new BinaryFormatter().Serialize(ms, value);
			return ms.ToArray();
		}

		public static object FromBytes(byte[] array)
		{
			return new BinaryFormatter().Deserialize(new MemoryStream(array));
		}
	}
}
