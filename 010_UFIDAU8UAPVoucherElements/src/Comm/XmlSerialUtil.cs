/*
 * Converts objects to and from XML text with XmlSerializer, for a type given at run time.
 * Serialization goes through a UTF-8 memory stream and removes the standard xsi/xsd namespace
 * declarations. Deserialization turns the string back into bytes with the given encoding, UTF-8 by
 * default.
 */
using System;
using System.Text;

using System.IO;
using System.Xml.Serialization;
namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
    public class XmlSerialUtil
    {
        /// <summary>

        /// 序列化对象

        /// </summary>

        /// <param name="dr"></param>

        /// <param name="type">指定值</param>

        public static string SerialObject(Object dr, Type type)
        {
            //去除 xmlns:xsi ...属性
            string xmlnsVal =
              "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
              "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"";
            XmlSerializer _serializer = new XmlSerializer(type);
            MemoryStream ms = new MemoryStream();

            Console.WriteLine("ms.CanRead= " + ms.CanRead);
            Console.WriteLine("ms.CanWrite= " + ms.CanWrite);
            using (StreamWriter sw = new StreamWriter(ms, Encoding.UTF8))
            {
                _serializer.Serialize(sw, dr);
                Console.WriteLine("ms.len=" + ms.Length);

                // Rewinds the stream so the reader starts at the beginning of the serialized
                // output instead of at its end.
                ms.Position = 0;
                using (TextReader reader = new StreamReader(ms, Encoding.UTF8))
                {
                    // Replace only matches when both declarations appear in exactly this order and
                    // spacing. The single space keeps the root element name apart from any
                    // remaining attributes.
                    return reader.ReadToEnd().Replace(xmlnsVal, " ");
                }
            }
        }

        /// <summary>

        /// 反序列化对象
        /// </summary>

        /// <param name="xmlDesc"></param>

        /// <param name="encoding"></param>

        /// <param name="type"></param>

        /// <returns></returns>

        public static object DeSerialObject(string xmlDesc, Encoding encoding, Type type)
        {
            // Null or empty input returns null rather than throwing; malformed XML still makes
            // Deserialize throw.
            if (String.IsNullOrEmpty(xmlDesc)) return null;
            byte[] xmlByte = encoding.GetBytes(xmlDesc);
            XmlSerializer _serializer = new XmlSerializer(type);
            using (MemoryStream ms = new MemoryStream(xmlByte))
            {
                return _serializer.Deserialize(ms);
            }
        }

        /// <summary>

        /// 反序列化对象 重载

        /// </summary>

        /// <param name="xmlDesc"></param>

        /// <param name="type"></param>

        /// <returns></returns>

        public static object DeSerialObject(string xmlDesc, Type type)
        {
            return DeSerialObject(xmlDesc, Encoding.UTF8, type);
        }

    }

}
