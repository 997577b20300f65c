using System;
using System.IO;
using System.Xml;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	#region 添加该类的原因
	/// <summary>
	/// 因为XML1.1的规则对空白字符做了变化。
	/// 详细的参考链接为:http://www.w3.org/TR/xml11/
	///
	/// 而.Net FrameWork下的默认Xml为 1.0 版本。（如果以XML1.1来创建，可以呀指定版本）
	/// 因此，需要把所有的关键空白字符（如 回车这样的字符）编码后存储。
	///
	/// 故，在Xml的关键字段（比如：Content 属性、Value 属性的值）里，需要编码和解码的操作。
	/// 
	/// 相关XML代码类：
	///  Condition：Content属性
	///  Input：Value属性
	///  Output：Value属性
	///  SortItem：Name属性
	///  ParameterModel：FormatValue，Content属性
	///  Property：Alias属性
	///  SetProperty：Value属性
	///  GroupItem：Name属性
	/// </summary>
	#endregion
	/// <summary>
	/// XML字符串编码和解码的辅助类。
	/// </summary>
	public class XmlEncodingUtil
	{
		/// <summary>
		/// 编码
		/// </summary>
		public static string Encode(string text)
		{
			// Null, empty or whitespace-only text is returned unchanged, so such values are never
			// encoded.
			if(text == null || text.Trim() == "")
			{
				return text;
			}

			System.IO.StringWriter sw = new System.IO.StringWriter();
			System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(sw);
            // WriteString escapes markup characters. For example, "a<b" becomes "a&lt;b".
            xw.WriteString(text);
			xw.Flush();
			return sw.ToString();
		
		}

		/// <summary>
		/// 解码
		/// </summary>
		public static string Decode(string text)
		{
			if(text == null || text.Trim() == "")
			{
				return text;
			}

			// The text is wrapped in a Text element so the reader resolves the entities.
			// ReadString then returns the plain text.
			System.IO.StringReader sr = new System.IO.StringReader("<Text>"+text+"</Text>");
			System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(sr);
			xr.ReadStartElement();
			return xr.ReadString();
		}
	}
}
