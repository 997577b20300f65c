/*
 * Turns Base64 text from the sending side back into an object by decompressing, then decrypting,
 * then deserializing, the reverse of the serialize, encrypt, compress order in DataProcess.
 * PreviewColumn pairs a column name with a value for preview.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Security.Cryptography;
using System.Web.Services;
using System.Web.Services.Description;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
 
namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
	/// <summary>
	/// 预览的列
	/// </summary>
	public class PreviewColumn
	{
		/// <summary>
		/// 列名
		/// </summary>
		public String ColumnName ;

        /// <summary>
        /// 预览的值
        /// </summary>
        public String Value;

		/// <summary>
		/// 预览的列
		/// </summary>
		/// <param name="columnName"></param>
		public PreviewColumn(String columnName)
		{
			// Value is left null until a caller sets it.
			this.ColumnName = columnName ;
		}
	}

	public class DataReceive
	{ 
		public DataReceive()
		{ 
		 
		}
		        /// <summary>
        /// 系统级接收预览数据 
        /// </summary>
        public String SystemReceivePreview(Object objID, String fileData, IDataExchangeCollection sourceList)
        {
            // fileData must be valid Base64, or Convert.FromBase64String throws FormatException.
            // The cast succeeds only when the deserialized object is a string, such as the wrapped
            // preview XML that DataSend.SystemDown_File packs into its second result.
            return (String)UndoDataProcess(Convert.FromBase64String(fileData));
        }

        /// <summary>
        /// 系统级接收 
        /// </summary>
        public String SystemReceive(Object objID, String fileData, IDataExchangeCollection sourceList)
        {
            return "";

        }

        /// <summary>
        /// 数据接收（支持在线接收）
        /// </summary>
        public Object OnlineReceive(Object objID,DataExchange objDataExchange)
        {
            return "goodservice";
        }

        #region 数据处理（加压缩、加密）
        /// <summary>
        /// Mirrors DataSend.DataProcess so both sides apply the same three steps; UndoDataProcess
        /// must undo them in exactly the reverse order.
        /// </summary>
        private byte[] DataProcess(object content)
        {
            byte[] result = new Serialize().SerialObj(content);
            byte[] encryptBuffer = new EnDecrypt().Encrypt(new Serialize().SerialObj(content));
            result = Compress.CompByte(encryptBuffer);
            return result;
        }
        #endregion

        #region 反解密-反压缩
        private Object UndoDataProcess(byte[] Content)
        {
            // Decompression must come first because compression was the last step on the sending
            // side; passing still-compressed bytes to the decryptor would fail.
            byte[] UnCompResult = Compress.UnCompByte(Content);
            byte[] decryptResult = new EnDecrypt().Decrypt(UnCompResult);

            return new Serialize().DeserialObj(decryptResult);
        }
        #endregion
    }
}
