/*
 * Converts objects to and from byte arrays with BinaryFormatter over a MemoryStream. Any failure
 * is wrapped in a CustomException that keeps the original exception as its inner exception.
 * Objects must be of types the formatter accepts, such as those marked Serializable.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 序列化
    /// </summary>
    public class Serialize
    {
        public Serialize() { }

        /// <summary>
        /// 反序列方法
        /// </summary>
        /// <param name="buffer">数据</param>
        /// <returns>返回流中对象的图</returns>
        public object DeserialObj(byte[] buffer)
        {
            object tem = null;
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(buffer);
            try
            {
                tem = bf.Deserialize(ms);
            }
            catch (Exception ex)
            {
                throw new CustomException("对象反序列化失败！", ex);
            }
            finally
            {
                ms.Close();
            }
            return tem;
        }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="obj">源对象</param>
        /// <returns>字节流</returns>
        public byte[] SerialObj(object obj)
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            try
            {
                bf.Serialize(ms, obj);
            }
            catch (Exception ex)
            {
                throw new CustomException("对象序列化失败！", ex);
            }
            finally
            {
                ms.Close();
            }
            // ToArray still returns the written bytes after a MemoryStream has been closed, which
            // is why it can run after the finally block.
            return ms.ToArray();
        }

    }
}
