using System;

namespace SelsaRo.U8.WELNOREN.WorkFlow.Util
{
	/// <summary>
	/// 解析变量
	/// </summary>
	public class ParseArgs
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ParseArgs() {
			
		}

		/// <summary>
		/// 通过变量名称获取数据集中的变量值
		/// </summary>
		/// <param name="keySet">数据集</param>
		/// <param name="variable">变量名称</param>
		/// <returns>变量值</returns>
		public static string GetVariable(string keySet, string variable) {
			// The whole keyset is parsed again on every call. A missing variable throws here,
			// where KeySetDataReader.Get would return null. Repeated key names throw while
			// parsing.
			KeySetDataReader reader = new KeySetDataReader(keySet);
			if (reader.IsExist(variable)) {
				return reader[variable];
			}
			else {
				throw new Exception("not exist variable:" + variable);
			}
		}
	}
}
