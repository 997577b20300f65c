/*
 * Turns resource keys and CResource objects into localized text. The text comes from
 * ResourceHelper.GetString, and {n} placeholders are filled with string.Format under the culture
 * from LocalService only when the placeholder count equals the argument count. String arguments
 * starting with "resid:" are replaced by their own lookup, and nested CResource arguments are
 * formatted recursively in the same culture. Most failures come back as "[ResErr:...]" text
 * instead of exceptions, and overloads without a culture use ResourceHelper.DefaultCultureName.
 */
namespace SelsaRo.U8.Framework.Resource
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 资源格式化器
	/// </summary>
	[ComVisible(false)]
	public class ResourceFormatter
	{
		/// <summary>
		/// Only the static members are usable; the class cannot be created from outside.
		/// </summary>
		private ResourceFormatter()
		{
		}

		/// <summary>
		/// 根据默认计算机文化环境设置格式化
		/// </summary>
		/// <param name="rs">资源对象</param>
		/// <returns>返回格式化后的字符串,无数据则返回"",有错误则返回"[ResErr:Reason:Description]"</returns>
		public static string Format(CResource rs)
		{
			return Format(rs, ResourceHelper.DefaultCultureName);
		}

		/// <summary>
		/// 根据指定的文化环境设置格式化
		/// </summary>
		/// <param name="rs">资源类</param>
		/// <param name="lang">文化环境设置</param>
		/// <returns>返回格式化后的字符串,无数据则返回"",有错误则返回"[ResErr:Reason:Description]"</returns>
		public static string Format(CResource rs, string lang)
		{
			string result = "";

			try
			{
				if(rs.IsSingleString)
				{
					// An Id like "string:Hello" is literal text: the prefix is cut off and "Hello"
					// is returned without any lookup.
					result = rs.Id.Substring("string:".Length);
				}
				else if(rs.Arguments == null)
				{
					result = ResourceHelper.GetString(rs.Id, lang);
				}
				else
				{
					result = ResourceHelper.GetString(rs.Id, lang);

					int nArgumentsCount = rs.Arguments.Length;
					int nRsArgsCount = GetArgsCount(result);

					// Formats only when the counts match and are non-zero; for example, text "{0}
					// of {1}" with one argument is returned as the raw text, placeholders
					// included.
					if(!(nRsArgsCount != nArgumentsCount || nRsArgsCount == 0 || nArgumentsCount == 0))
					{
						object[] args = new object[rs.Arguments.Length];
						for(int i=0;i<rs.Arguments.Length;i++)
						{
							// Arguments whose type a CResource can be assigned to are cast and
							// formatted recursively; a null argument throws on GetType and ends in
							// the WhenFormat error text.
							if(rs.Arguments[i].GetType().IsAssignableFrom(typeof(CResource)))
							{
								CResource NewRs = (CResource)rs.Arguments[i];
								args[i] = Format(NewRs, lang);
							}
							else
							{
								args[i] = ConvertString(rs.Arguments[i], lang);
							}
						}
						
						// Returns directly, so the null check below only covers the other paths.
						return string.Format(LocalService.GetCultureInfo(lang), result, args);
					}
				}
			}
			catch
			{
				// A null rs reaches this branch because rs.IsSingleString throws before any other
				// work.
				if(rs == null)
				{
					result = "[ResErr:Format:Param rs is null]";
				}
				else if(rs.Id == null)
				{
					result = "[ResErr:Format:Param rs.Id is null]";
				}
				else
				{
					result = "[ResErr:Format:WhenFormat " + rs.Id + " Error]";
				}

			}

			if(result == null)
			{
				result = "[ResErr:Format:Null Exception]";
			}

			return result;
		}


		/// <summary>
		/// 取得参数个数
		/// </summary>
		/// <param name="rs">包含参数的资源字符串</param>
		/// <returns>参数个数</returns>
		private static int GetArgsCount(string rs)
		{
			int count = 0;

			// pos remembers the last '{' followed by a digit; a later '}' counts one placeholder
			// and resets pos. "{0} of {1}" gives 2, "{0}{0}" also gives 2, and "{x}" gives 0.
			int pos = -1;
			int strlen = rs.Length;
			for(int i=0;i<strlen;i++)
			{
				if(rs[i] == '{' && (i+1) < strlen && Char.IsDigit(rs[i+1]))
				{
					pos = i;
				}
				else if(rs[i] == '}' && pos >= 0 && pos < i)
				{
					count++;
					pos = -1;
				}
			}

			return count;
		}


		/// <summary>
		/// 格式化格式soap格式的资源并返回格式化后的字符串
		/// </summary>
		/// <param name="soap">包含资源信息的soap格式字符串</param>
		/// <returns>返回格式化后的字符串</returns>
		public static string FormatSoap(string soap)
		{
			return FormatSoap(soap,  ResourceHelper.DefaultCultureName);
		}


		public static string FormatSoap(string soap, string lang)
		{
			try
			{
				CResource rs = CResource.CreateFromSoap(soap);
				return Format(rs, lang);
			}
			catch(System.Exception ex)
			{
				// Parse or format failures return the exception message inside the error text.
				return "[ResErr:ResourceFormatter.FormatSoap" + ex.Message + "]";
			}
		}
		/// <summary>
		/// 根据文化环境设置格式化资源键及参数
		/// </summary>
		/// <param name="key">资源键</param>
		/// <param name="args">资源参数</param>
		/// <param name="lang">文化环境</param>
		/// <returns>格式化后的资源文本</returns>
		public static string GetString(string key, object[] args, string lang)
		{
			string result = "";
			try
			{
				// With null args nothing is looked up; result stays empty and the key-naming error
				// text below is returned.
				if( args != null)
				{
					int count = args.Length;
					object[] newArgs = new object[count];

					for(int i=0;i<count;i++)
					{
						// Arguments are converted before the lookup, so a null element throws into
						// the catch.
						newArgs[i] = ConvertString(args[i], lang);
					}


					//当参数个数和资源中参数个数不匹配时，认为是不会更改本字符串

					string sourResString = ResourceHelper.GetString(key, lang);
					int sourResArgsCount = GetArgsCount(sourResString);

					// A count mismatch, or a text with no placeholders, returns the looked-up text
					// unformatted.
					if(sourResArgsCount != count || sourResArgsCount == 0 || count == 0)
					{
						return sourResString;
					}


					return string.Format(LocalService.GetCultureInfo(lang), sourResString, newArgs);
				}
			}
			catch(System.Exception ex)
			{
				result = "[ResErr:("+ex.Message+")" + GetErrorFormatString(key, args, lang)+"]";
			}
			
			if(result==null || result == "")
			{
				if(key == null)
				{
					result = "[ResErr:ResourceFormatter.GetString And Param key is null]";
				}
				else
				{
					result = "[ResErr:ResourceFormatter.GetString key = " + key + "]";
				}
			}

			return result;
		}


		/// <summary>
		/// 获取错误的调用数据
		/// </summary>
		/// <param name="key">资源字符</param>
		/// <param name="args">参数</param>
		/// <param name="lang">文化设置</param>
		/// <returns>格式化后的字符串</returns>
		private static string GetErrorFormatString(string key, object[] args, string lang)
		{
			if(key == null)
			{
				key = "";
			}
			if(args == null)
			{
				return "[ResErr:GetErrorFormatString key="+ key +"]";
			}
			if(lang == null)
			{
				lang = "";
			}
			
			// Builds a format showing every argument: key "K" with args 5 and "x" gives
			// "K(arg)=(5)(x)".
			string format = key + "(arg)=";
			for(int i = 0, count = args.Length; i<count; i++)
			{
				format += "({" + i + "})";
			}


			string info = "";
			try
			{
				// A failure here, including from the culture lookup, falls back to a fixed error
				// text naming key and lang.
				info = string.Format(LocalService.GetCultureInfo(lang), format, args);
			}
			catch
			{
				info = "[ResErr:string.Format.Error with Key="+key+",lang="+lang+"]";
			}


			return info;
		}
		
		/// <summary>
		/// 根据默认的文化环境设置格式化资源操作
		/// </summary>
		/// <param name="key">资源键</param>
		/// <param name="args">参数</param>
		/// <returns>格式化后的字符串</returns>
		public static string GetString(string key, params object[] args)
		{
			return GetString(key, args, ResourceHelper.DefaultCultureName);
		}
		/// <summary>
		/// 将以"resid:"开头的字符串参数替换为对应语言的资源文本，其他参数原样返回
		/// </summary>
		/// <param name="arg">参数</param>
		/// <param name="lang">文化环境名称</param>
		/// <returns>转换后的参数</returns>
		private static object ConvertString(object arg, string lang)
		{

			object result = arg;
			// Only an exact string is checked; other types pass through unchanged, and a null arg
			// throws for the callers' catch blocks to handle.
			if(arg.GetType() == typeof(string))
			{
				string sarg = (string)arg;
				if(sarg.IndexOf("resid:") == 0)
				{
					// "resid:Menu.Save" is replaced by the text for key "Menu.Save" in lang.
					string Res = sarg.Substring("resid:".Length);
					result = ResourceHelper.GetString(Res, lang);
				}
			}

			return result;

		}
		/// <summary>
		/// 根据默认的文化环境设置对象的string格式，并返回
		/// </summary>
		/// <param name="obj">要格式化的对象</param>
		/// <returns>返回obj.ToString()格式化后的string</returns>
		public static string FormatObjectCultureString(object obj)
		{
			return FormatObjectCultureString(obj, ResourceHelper.DefaultCultureName);
		}
		/// <summary>
		/// 根据文化环境设置对象的string格式，并返回
		/// </summary>
		/// <param name="obj">要格式化的对象</param>
		/// <param name="cultureName">文化环境设置,如"zh-CN"</param>
		/// <returns>返回obj.ToString()格式化后的string</returns>
		public static string FormatObjectCultureString(object obj, string cultureName)
		{
			// The CultureInfo is built outside the try of the overload below, so an unknown
			// culture name throws to the caller.
			return FormatObjectCultureString(obj, new System.Globalization.CultureInfo(cultureName));
		}

		/// <summary>
		/// 根据文化环境设置对象的string格式，并返回
		/// </summary>
		/// <param name="obj">要格式化的对象</param>
		/// <param name="cultureInfo">文化环境设置</param>
		/// <returns>返回obj.ToString()格式化后的string</returns>
		public static string FormatObjectCultureString(object obj, System.Globalization.CultureInfo cultureInfo)
		{
			try
			{
				System.Type t = obj.GetType();
				// Only DateTime values use the culture; other objects use their own ToString(),
				// and a null obj returns the error text.
				if( t == typeof(DateTime) )
				{
					return ((DateTime)obj).ToString(cultureInfo);
				}
			
				return obj.ToString();
			}
			catch(System.Exception ex)
			{
				return "[ResErr:FormatObjectCultureString" + ex.Message + "]";
			}
		}

	}
}
