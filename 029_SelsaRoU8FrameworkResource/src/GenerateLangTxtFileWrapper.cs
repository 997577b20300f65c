using System;
using System.Runtime.InteropServices ;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// 生成语言文件包装器
	/// </summary>
	[Guid("B76F8A6A-1C8E-4451-A3A4-7E072DF5FA9E"),
	ClassInterface(ClassInterfaceType.AutoDual)]
	public class GenerateLangTxtFileWrapper
	{
		/// <summary>
		/// 生成语言文件
		/// </summary>
		GenerateLangTxtFile __generater = new GenerateLangTxtFile();

		/// <summary>
		/// 构造函数
		/// </summary>
		public GenerateLangTxtFileWrapper()
		{}

		/// <summary>
		/// 获取包含 UNICODE 各列名的字符串
		/// </summary>
		public string GetUnicodeName()
		{
			return this.__generater.UEncoding;
		}

		/// <summary>
		/// 设置包含 UNICODE 各列名的字符串 
		/// </summary>
		/// <param name="name">列名</param>
		/// <remarks>各列名之间以一个空格分开</remarks>
		public void SetUnicodeName(string name)
		{
			// Column names are separated by a single space.
			this.__generater.UEncoding = name;
		}
		/// <summary>
		/// 解码后是否编码
		/// </summary>
		public bool IsConvert
		{
			get
			{
				return this.__generater.IsConvert;
			}
			set
			{
				this.__generater.IsConvert = value;
			}
		}

		/// <summary>
		/// 判断语言文件是否存在
		/// </summary>
		/// <param name="langFilePath">语言文件的绝对路径</param>
		/// <returns>true:存在 false:不存在</returns>
		public bool IsLangFileExist(string langFilePath)
		{
			return this.__generater.IsLangFileExist(langFilePath);
		}
		/// <summary>
		/// 获取语言文件内容
		/// </summary>
		/// <param name="defaultFilePath">默认资源文件的绝对路径</param>
		/// <param name="langFilePath">语言文件的绝对路径</param>
		/// <param name="localID">区域名，如"zh-CN"</param>
		/// <returns>返回语言文件内容</returns>
		public string GetLangFileContent(string defaultFilePath,string langFilePath,string localID)
		{
			// All members delegate to one generator, so property settings made earlier apply to
			// later generate calls.
			return this.__generater.GetLangFileContent(defaultFilePath,langFilePath,localID);
		}
		/// <summary>
		/// 生成语言文件
		/// </summary>
		/// <param name="defaultFilePath">默认资源文件的绝对路径</param>
		/// <param name="langFilePath">语言文件的绝对路径</param>
		/// <param name="localID">区域名，如"zh-CN"</param>
		public void GeneralLangFile(string defaultFilePath,string langFilePath,string localID)
		{
			this.__generater.GeneralLangFile(defaultFilePath, langFilePath, localID);
		}
		/// <summary>
		/// 获取或设置生成sql格式资源文件的标志
		/// </summary>
		public bool IsSQL
		{
			get
			{
				return this.__generater.IsSQL;
			}
			set
			{
				this.__generater.IsSQL = value;
			}
		}
		/// <summary>
		/// 获取或设置WEB型资源文件的生成标记
		/// </summary>
		public bool IsWeb
		{
			get
			{
				return this.__generater.IsWeb;
			}
			set
			{
				this.__generater.IsWeb = value;
			}
		}

		/// <summary>
		/// 获取或设置是否需要替换帐套变量
		/// </summary>
		public bool ReplaceTradeVars
		{
			get
			{
				// This controls replacement only for files produced by this generator instance,
				// not the shared resource service flag.
				return this.__generater.bReplaceTradeVar;
			}
			set
			{
				this.__generater.bReplaceTradeVar = value;
			}
		}
	
		/// <summary>
		/// 获取或设置是否在WEB型资源文件中生成Web Client端处理脚本函数标记
		/// </summary>
		public bool AppendWebClientScriptFunction
		{
			set
			{
				this.__generater.bAppendWebClientScriptFunction = value;
			}
			get
			{
				return this.__generater.bAppendWebClientScriptFunction;
			}
		}

		/// <summary>
		/// WEB型资源文件中生成Web Client端处理脚本函数的名称
		/// </summary>
		public string WebClientScriptFunctionName
		{
			get
			{
				return this.__generater.WebClientScriptFunctionName;
			}
			set
			{
				// A blank or null name is ignored and the previous function name is kept.
				if(value != null && value.Trim().Length > 0)
				{
					this.__generater.WebClientScriptFunctionName = value;
				}
			}
		}	
	}
}
