namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Xml序列化接口
	/// </summary>
	public interface IXmlSerialization
	{
		/// <summary>
		/// 获取Xml
		/// </summary>
		/// <returns>Xml文本</returns>
		string GetXml();
        /// <summary>
        /// 读取xml
        /// </summary>
        /// <param name="xml"></param>
		void ReadXml(string xml);
	}

}
