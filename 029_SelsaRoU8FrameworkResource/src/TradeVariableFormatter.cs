/*
 * Replaces "@"-marked trade variables in resource text with their text for a given trade id and
 * locale. The constructor registers TradeVariableMacroProcess as the handler for the "@" flag;
 * each Format call resets the _outStr buffer, stores the trade id and normalized locale in fields,
 * and runs the text through the inherited DocumentProcess. The only code here that appends to
 * _outStr is NormalProcess for plain text and the macro handler for variables. Format returns the
 * buffer, or the input when nothing was appended, and calls on one instance share _outStr,
 * _sTradeId and _sLocalId.
 */
namespace SelsaRo.U8.Framework.Resource
{
	using System;
	using System.Text;
	using System.IO;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 针对帐套信息(如：公司名，公司简称，省市，年度，期间等信息)的格式化器
	/// </summary>
	[ComVisible(false)]
	public class TradeVariableFormatter:TemplateService
	{
		#region Const
		/// <summary>
		/// 标识帐套变量的标记
		/// </summary>
		private const string FLAG = "@";
		/// <summary>
		/// 公化名前三段的字符串
		/// </summary>
		private const string GLOBALFLAG = "global";
		#endregion
		/// <summary>
		/// 存放输出结果
		/// </summary>
		private StringBuilder _outStr;

		/// <summary>
		/// 帐套ID
		/// </summary>
		private string _sTradeId = "";

		/// <summary>
		/// 本地语言ID
		/// </summary>
		private string _sLocalId = "";

		/// <summary>
		/// 构造函数
		/// </summary>
		public TradeVariableFormatter()
		{
			// Registers the "@" handler once per instance; all three Format overloads depend on
			// it.
			this.RegisterTradeVariableMacroProcess();
		}

		/// <summary>
		/// 格式化字符串，使用当前线程的帐套信息
		/// 由于不能用？、？等通配符来表示帐套变量，所以目前用@表示帐套变量，
		/// 如：CN.UFIDA.U8.Frame.BaseInfos.UnitAddr.UnitName.@UnitName
		/// 结果集：CN.UFIDA.U8.Frame.BaseInfos.UnitAddr.UnitName.(单位名称)
		/// </summary>
		/// <param name="sResource">被格式化的字符串</param>
		/// <returns>返回格式化后的字符串</returns>
		public string Format(string sResource)
		{
			this._outStr = new StringBuilder();
			// Text that TradeInfoService does not accept as a trade resource is returned
			// unchanged, as is any text when the current thread has no trade id.
			if(!TradeInfoService.CheckTradeResource(sResource))
			{
				return sResource;
			}
			string sTradeId = TradeInfoService.TradeID;
			if(sTradeId == null || sTradeId.Trim().Length == 0)
			{
				return sResource;
			}

			return Format(sResource,sTradeId);
		}
		

		/// <summary>
		/// 格式化字符串，使用当前线程的本地语言
		/// 由于不能用？、？等通配符来表示帐套变量，所以目前用@表示帐套变量，
		/// 如：CN.UFIDA.U8.Frame.BaseInfos.UnitAddr.UnitName.@UnitName
		/// 结果集：CN.UFIDA.U8.Frame.BaseInfos.UnitAddr.UnitName.(单位名称)
		/// </summary>
		/// <param name="sResource">被格式化的字符串</param>
		/// <param name="sTradeId">帐套ID，如果为空，则使用当前线程帐套ID</param>
		/// <returns>返回格式化后的字符串</returns>
		public string Format(string sResource,string sTradeId)
		{
			this._outStr = new StringBuilder();
			// This check runs before the empty check, so its verdict decides first even for null
			// or blank input; blank input that passes it returns null.
			if(!TradeInfoService.CheckTradeResource(sResource))
			{
				return sResource;
			}
			if(sResource == null || sResource.Trim().Length == 0)
			{
				return null;
			}
			if(sTradeId == null || sTradeId.Trim().Length == 0)
			{
				sTradeId = TradeInfoService.TradeID;
			}
			// Still blank after falling back to TradeInfoService.TradeID, so nothing can be
			// substituted.
			if(sTradeId == null || sTradeId.Trim().Length == 0)
			{
				return sResource;
			}
			
			this._sTradeId = sTradeId;
			this._sLocalId = LocalService.GetLocalID();
			// Case-folds three known locale ids to canonical form, so "ZH-CN" becomes "zh-CN"; any
			// other id is kept as given.
			if(this._sLocalId.ToLower() == "zh-cn")
			{
				this._sLocalId = "zh-CN";
			}
			else if(this._sLocalId.ToLower() == "zh-tw")
			{
				this._sLocalId = "zh-TW";
			}
			else if(this._sLocalId.ToLower() == "en-us")
			{
				this._sLocalId = "en-US";
			}

			TextReader reader = new StringReader(sResource);
			this.DocumentProcess(reader);
			// An empty buffer means no handler wrote output, so the original text is returned.
			if(this._outStr.Length > 0)
			{
				return this._outStr.ToString();
			}
			else
			{
				return sResource;
			}
		}
		
		/// <summary>
		/// 格式化字符串
		/// 由于不能用？、？等通配符来表示帐套变量，所以目前用@表示帐套变量，
		/// 如：CN.UFIDA.U8.Frame.BaseInfos.UnitAddr.UnitName.@UnitName
		/// 结果集：CN.UFIDA.U8.Frame.BaseInfos.UnitAddr.UnitName.(单位名称)
		/// </summary>
		/// <param name="sResource">被格式化的字符串</param>
		/// <param name="sTradeId">帐套ID，如果为空，则使用当前线程帐套ID</param>
		/// <param name="sLocalId">本地语言ID，如果为空，则使用当前线程本地语言</param>
		/// <returns>返回格式化后的字符串</returns>
		public string Format(string sResource,string sTradeId,string sLocalId)
		{
			this._outStr = new StringBuilder();
			if(sResource == null || sResource.Trim().Length == 0)
			{
				return null;
			}
			// Unlike the two-argument form, this overload skips CheckTradeResource and lets the
			// caller choose the locale, falling back to LocalService.GetLocalID().
			if(sTradeId == null || sTradeId.Trim().Length == 0)
			{
				sTradeId = TradeInfoService.TradeID;
			}
			if(sTradeId == null || sTradeId.Trim().Length == 0)
			{
				return sResource;
			}
			this._sTradeId = sTradeId;
			
			if(sLocalId == null || sLocalId.Trim().Length == 0)
			{
				sLocalId = LocalService.GetLocalID();
			}
			this._sLocalId = sLocalId;
			if(this._sLocalId.ToLower() == "zh-cn")
			{
				this._sLocalId = "zh-CN";
			}
			else if(this._sLocalId.ToLower() == "zh-tw")
			{
				this._sLocalId = "zh-TW";
			}
			else if(this._sLocalId.ToLower() == "en-us")
			{
				this._sLocalId = "en-US";
			}
			
			TextReader reader = new StringReader(sResource);
			this.DocumentProcess(reader);
			if(this._outStr.Length > 0)
			{
				return this._outStr.ToString();
			}
			else
			{
				return sResource;
			}
		}
		
		/// <summary>
		/// 注册帐套变量替换转翼
		/// </summary>
		private void RegisterTradeVariableMacroProcess()
		{
			MacroHandlerInfo handlerInfo = new MacroHandlerInfo(FLAG);
			handlerInfo.Handler +=new MacroHandler(TradeVariableMacroProcess);
			this.AddHandler(handlerInfo);
		}

		/// <summary>
		/// 帐套变用替换算法
		/// </summary>
		/// <remarks>如果查询到帐套变量 <c>@ResName</c> 的翻译文字且不为空,则输出翻译文字;
		/// 否则输出 <c>{@ResName}</c>。</remarks>
		/// <param name="inputTxt">被转换的字符</param>
		/// <returns>转换结果写入输出缓冲,该方法恒返回<c>null</c></returns>
		public string TradeVariableMacroProcess(string inputTxt)
		{
			//全局帐套变量
			if(inputTxt.Length > 0)
			{
				string txtBuilder = "";
				// Strips the one-character flag: "@UnitName" gives "UnitName", while "@" alone
				// gives an empty id and is written back as "{@}".
				string pText = this.ParseResId(inputTxt,FLAG);
				if(pText != null && pText.Length > 0)
				{
					string sTradeId = this._sTradeId;
					// Ids whose third segment is "global" are looked up under the trade id
					// "global" instead of the current one.
					if(this.IsGlobalRes(pText))
					{
						sTradeId = GLOBALFLAG;
					}
					string sText = ResourceServiceForTrade.GetResourceService(sTradeId).GetString(pText,this._sLocalId);
					if(sText == null || sText.Length == 0)
					{
						// When no text is found, the variable is written back in braces, so
						// "@UnitName" becomes "{@UnitName}".
						txtBuilder = "{" + inputTxt + "}";
					}
					else
					{
						this._outStr.Append(sText);
						return null;
					}
				}
				else
				{
					txtBuilder = "{" + inputTxt + "}";
				}

				this._outStr.Append(txtBuilder);
			}
			// Output goes only to _outStr; the return value is always null.
			return null;
		}

		/// <summary>
		/// 从包含前缀的字符串中解析出资源ID
		/// </summary>
		/// <param name="input">前缀+资源ID</param>
		/// <param name="preFix">前缀 </param>
		/// <returns>资源ID,解析失败返回<c>null</c></returns>
		private string ParseResId(string input,string preFix)
		{
			try
			{
				int preFixLen = preFix.Length;
				// Only preFix's length is used: the first preFix.Length characters are dropped
				// whatever they are, and input shorter than that throws and yields null.
				return input.Substring(preFixLen);				
			}
			catch 
			{
				return null;
			}
		}
		
		/// <summary>
		/// 判断资源是否为公化资源
		/// </summary>
		/// <param name="sResId">资源Id</param>
		/// <returns>true:公化资源；false:非公化资源 </returns>
		private bool IsGlobalRes(string sResId)
		{
			int i = sResId.Length;
			int j = sResId.IndexOf('.');
			// Walks to the third dot-separated segment: for "CN.UFIDA.Global.X" the dots are at 2,
			// 8 and 15, giving "Global", which matches case-insensitively. A fourth segment is
			// required, so "CN.UFIDA.global" returns false.
			if(j > 0 && i > (j + 1))
			{
				j = sResId.IndexOf('.',(j+1));
				if(j > 0 && i > (j + 1))
				{
					int k = sResId.IndexOf('.',(j+1));
					if(k > 0)
					{
						string sPrefix = sResId.Substring((j+1),(k - j -1));
						if(sPrefix.ToLower() == GLOBALFLAG)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 普通处理程序，直接将字符串装载入结果缓冲中
		/// </summary>
		/// <param name="cs">css数组</param>
		/// <returns>恒返回<c>null</c></returns>
		protected override string NormalProcess(char[] cs)
		{
			// Plain text outside macros is copied to the buffer as is.
			if(cs.Length > 0)
			{
				this._outStr.Append(cs);
			}
			return null;
		}	

		/// <summary>
		/// 重载解析标记的方法
		/// </summary>
		/// <param name="inputStr">被分析的字符串</param>
		/// <returns>固定返回<c>@</c></returns>
		protected override string ParseFlag(string inputStr)
		{
			// The flag is "@" for every input string.
			return FLAG;
		}


	}
}
