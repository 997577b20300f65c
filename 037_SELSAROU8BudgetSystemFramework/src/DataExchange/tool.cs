/*
 * Holds the registry of data-exchange objects and a static routine that packs any serializable
 * object into a text string.
 */
using System;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    public class Tool
    {
        private IDataExchangeCollection exchangeList = new IDataExchangeCollection();

        #region 属性
        /// <summary>
        /// 可进行数据传递的对象集合
        /// </summary>
        public IDataExchangeCollection ExchangeList
        {
            get { return exchangeList; }
        }

        #endregion
        #region function
        /// <summary>
        /// 注册可传递对象
        /// </summary>
        /// <param name="exchange"></param>
        public void Register(IDataExchange exchange)
        {
            // A duplicate id throws an AppException from the collection's Add.
            exchangeList.Add(exchange);
        }
        public static string DataProcess(object content)
        {
            byte[] objByte = new Serialize().SerialObj(content);

            // The content is serialized, passed through EnDecrypt.Encrypt, then compressed, and
            // the compressed bytes become Base64. Reading it back therefore runs in reverse:
            // decode, decompress, decrypt, deserialize.
            byte[] objb = (new EnDecrypt()).Encrypt(new Serialize().SerialObj(content));

            objByte = Compress.CompByte(objb);
            return System.Convert.ToBase64String(objByte);
        }
        #endregion
    }
}
