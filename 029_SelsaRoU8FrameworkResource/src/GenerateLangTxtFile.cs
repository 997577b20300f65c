/*
 * Produces a localized copy of a template file: macros in the source are replaced with resource
 * text for a chosen culture, and everything else is copied through. GetLangFileContent and
 * GetLangFileStream normalize the culture name, build the target file with GeneralLangFile only
 * when it is missing, and then read it back. GeneralLangFile opens the output writer, registers
 * three macro handlers with the TemplateService base and calls Push. The scanner then calls
 * NormalProcess for plain text and the handlers for {flag:...} macros, and all of them write to
 * the one writer, so it must be open before Push.
 */
using System;
using System.IO;
using System.Text;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	///  文本语言布局文件生产器
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
    public class GenerateLangTxtFile:TemplateService
	{
		private const string FLAG="resid:";
		private const string LANGFLAG="localid:";
		private const string ORIGFLAG="resid.orig:";

		/// <summary>
		/// Output writer shared by the handlers and NormalProcess; it is only open while
		/// GeneralLangFile runs.
		/// </summary>
		private System.IO.StreamWriter __desStream;
		/// <summary>
		/// Culture used for every lookup; GeneralLangFile sets it before scanning.
		/// </summary>
		private string __localId = "";

		/// <summary>
		/// When true and IsWeb is false, looked-up text is escaped as XML entities before it is
		/// written. An SQL lookup sets this to false, and it stays false for later calls on the
		/// same instance.
		/// </summary>
		private bool __isConvert=true;

		public bool IsConvert
		{
			get {return __isConvert;}
			set {__isConvert = value;}
		}

		private bool __isSQL=false;
		/// <summary>
		/// a param just for resource process ,is sql resource or not
		/// </summary>
		public bool IsSQL
		{
			set {__isSQL = value;}
			get  {return __isSQL;}
		}

		private bool __isWeb=false;
		/// <summary>
		/// a param just for resource process ,is web resource or not
		/// </summary>
		public bool IsWeb
		{
			get {return __isWeb;}
			set {__isWeb = value;}
		}

		public bool bAppendWebClientScriptFunction = false;
		public string WebClientScriptFunctionName = "Replace";
		public bool bReplaceTradeVar = false;

		/// <summary>
		///文本文件
		/// </summary>
		public GenerateLangTxtFile()
		{
		}

        public bool IsLangFileExist(string langFilePath)
        {
            return File.Exists(langFilePath);
        }
        public string GetLangFileContent(string defaultFilePath, string langFilePath, string localID)
        {
            if (localID == null || localID.Trim().Length == 0)
            {
                localID = LocalService.GetLocalID();
            }

            // Only these three culture names are recased, so "ZH-CN" becomes "zh-CN" while other
            // names pass unchanged. The value reaches GeneralLangFile but has no effect on which
            // path is read.
            if (localID.ToLower() == "zh-cn")
            {
                localID = "zh-CN";
            }
            else if (localID.ToLower() == "zh-tw")
            {
                localID = "zh-TW";
            }
            else if (localID.ToLower() == "en-us")
            {
                localID = "en-US";
            }
            // An existing target file is returned without regeneration; only a missing one is
            // built.
            if (!IsLangFileExist(langFilePath))
            {
                this.GeneralLangFile(defaultFilePath, langFilePath, localID);
            }
            char[] cs = GetData(langFilePath);
            // An empty file yields null rather than an empty string.
            if (cs == null || cs.Length == 0) return null;
            return new string(cs);
        }

        /// <summary>
        /// Reads the whole file into a char array sized by its byte length, which is never smaller
        /// than the char count, then trims the array to the chars actually read. For example, a
        /// 3000-byte file holding 2500 chars reads 1024, then 1024, then a short read of 452 that
        /// ends the loop, and the array is resized to 2500.
        /// </summary>
        private char[] GetData(string filename)
        {
            FileStream GreatStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            long FSLength = GreatStream.Length;
            StreamReader LilleStream = new StreamReader(GreatStream);
            GreatStream.Position = 0;
            char[] StrContent = new char[FSLength];/*分配出你要取值的空间..*/
            int CurPos = 0;
            int Readed = 0;
            long LeavedLength = FSLength;
            int BlockSize = 1024;
            if (BlockSize > FSLength)
            {
                BlockSize = (int)FSLength;
            }
            while (LilleStream.Peek() >= 0)
            {
                Readed = LilleStream.Read(StrContent, CurPos, BlockSize);
                if (Readed < BlockSize)
                {
                    CurPos += Readed;
                    break;
                }
                CurPos += Readed;
                LeavedLength -= Readed;
                if (LeavedLength <= 0)
                {
                    break;
                }
                if (LeavedLength < BlockSize)
                {
                    BlockSize = (int)LeavedLength;
                }
            }
            LilleStream.Close();
            GreatStream.Close();
            if (CurPos < StrContent.Length)
            {
                Array.Resize(ref StrContent, CurPos);
            }
            return StrContent;
        }

        public Stream GetLangFileStream(string defaultFilePath, string langFilePath, string localID)
        {
            if (localID == null || localID.Trim().Length == 0)
            {
                localID = LocalService.GetLocalID();
            }

            if (localID.ToLower() == "zh-cn")
            {
                localID = "zh-CN";
            }
            else if (localID.ToLower() == "zh-tw")
            {
                localID = "zh-TW";
            }
            else if (localID.ToLower() == "en-us")
            {
                localID = "en-US";
            }
            if (!IsLangFileExist(langFilePath))
            {
                this.GeneralLangFile(defaultFilePath, langFilePath, localID);
            }
            // The caller owns the returned stream and must close it; FileShare.Read lets other
            // readers open the file at the same time.
            return new FileStream(langFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        }

        /// <summary>
        /// Unlike the two readers, this method stores the normalized culture in __localId, where
        /// the macro handlers read it during Push.
        /// </summary>
        public void GeneralLangFile(string defaultFilePath, string langFilePath, string localID)
        {
            if (localID == null || localID.Trim().Length == 0)
            {
                localID = LocalService.GetLocalID();
            }

            if (localID.ToLower() == "zh-cn")
            {
                __localId = "zh-CN";
            }
            else if (localID.ToLower() == "zh-tw")
            {
                __localId = "zh-TW";
            }
            else if (localID.ToLower() == "en-us")
            {
                __localId = "en-US";
            }
            else
            {
                __localId = localID;
            }

            FileStream valuesFile = null;
            try
            {
                // FileMode.Create truncates an existing file, so a direct call rebuilds the layout
                // even when one already exists.
                valuesFile = new FileStream(langFilePath, System.IO.FileMode.Create, FileAccess.Write);
                this.__desStream = new StreamWriter(valuesFile, this.GetEncoding());

                // Handlers must be registered before Push, because Push reads nothing when the
                // handler table is empty.
                this.RegisterResMacroProcess();
                this.RegisterResOriginMacroProcess();
                this.RegisterLocalMacroProcess();

                this.Push(defaultFilePath);

                // The writer is closed before the file stream so that its buffered text reaches
                // the file.
                __desStream.Close();
                valuesFile.Close();
            }
            catch (Exception ex)
            {
                // Wraps the error with the path; a partly written file is closed and removed.
                if (valuesFile != null)
                {
                    try { valuesFile.Close(); } catch { }
                    try { File.Delete(langFilePath); } catch { }
                }
                throw new Exception("Create layout file[" + langFilePath + "] failed!" + ex.Message);
            }
        }

		/// <summary>
		/// 注册{resid: ...} 过程
		/// </summary>
		private void RegisterResMacroProcess() 
		{
			MacroHandlerInfo handler=new MacroHandlerInfo(FLAG);
			handler.Handler+=new MacroHandler(ResourceMacroProcess);
			this.AddHandler(handler);
		}

		private void RegisterResOriginMacroProcess() 
		{
			MacroHandlerInfo handler=new MacroHandlerInfo(ORIGFLAG);
			handler.Handler+=new MacroHandler(ResourceOriginMacroProcess);
			this.AddHandler(handler);
		}

		/// <summary>
		/// 注册本地化区域 {localid:...}
		/// </summary>
		private void RegisterLocalMacroProcess()
		{
			MacroHandlerInfo handler=new MacroHandlerInfo(LANGFLAG);
			handler.Handler+=new MacroHandler(LocalIdMacroProcess);
			this.AddHandler(handler);
		}
		/// <summary>
		/// Handles {resid:Id} by stripping the prefix and looking the id up for __localId, using
		/// the SQL lookup when IsSQL is set. Non-empty text is optionally escaped and wrapped, then
		/// written and returned. Empty text writes nothing, and a failed lookup writes the macro
		/// back, so {resid:A.B} stays {resid:A.B}.
		/// </summary>
		public string ResourceMacroProcess(string inputTxt)
		{
			if(inputTxt.Length>0)
			{
				string id="";
				string resid=this.ParseResId(inputTxt,FLAG);
				if(resid!=null && resid.Length>0)
				{
					string str=null;
					if(this.__isSQL)
					{
						str=ResourceHelper.GetStringForSQL(resid,this.__localId,this.bReplaceTradeVar);
						//sql文件语言文本本地话时不允许进行转义处理
						this.__isConvert=false;
					}
					else
					{
						str=ResourceHelper.GetString(resid,this.__localId,this.bReplaceTradeVar);
					}
					if(str!=null)
					{
						//local//和unlocal//
						if(str=="")
						{
							id="";
						}
						else
						{
							if(this.__isConvert && !this.__isWeb)
							{
								str=this.ParseSymbol(str);
							}
							if(str!=null)
							{
								if(bAppendWebClientScriptFunction)
								{
									if(TradeInfoService.CheckTradeResource(str))
									{
										str = this.WebClientScriptFunctionName + "(\"" + str + "\")";
									}
								}
								this.__desStream.Write(str);
								this.__desStream.Flush();

								return str; //local
							}
							else
							{
								id="{"+inputTxt+"}";//unlocal
							}
						}
					}
					else
					{
						id="{"+inputTxt+"}";
					}
				}
				else
				{
					id="{"+inputTxt+"}";
				}
				this.__desStream.Write(id);
				this.__desStream.Flush();
				return id;
			}
			return null;
		}

		private string ParseSymbol(string str)
		{
			// The ampersand is replaced first so that the ampersands introduced by the later
			// entities are not escaped a second time.
			string newstr = str.Replace("&","&amp;");
			newstr = newstr.Replace("<","&lt;");
			newstr = newstr.Replace(">","&gt;");
			newstr = newstr.Replace("\"","&quot;");
			return newstr;
		}

		/// <summary>
		/// Drops the first preFix.Length characters without checking them; input shorter than the
		/// prefix makes Substring throw, and the method then returns null.
		/// </summary>
		private string ParseResId(string input,string preFix)
		{
			try
			{
				int ipos=preFix.Length;
				return input.Substring(ipos);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 字符输出{resid.orig:...}形式
		/// </summary>
		/// <param name="inputTxt"></param>
		/// <returns></returns>
		public string ResourceOriginMacroProcess(string inputTxt)
		{
			// Works like ResourceMacroProcess but always uses the plain lookup and never escapes,
			// so {resid.orig:Id} emits the raw text; a missing id is written back in braces.
			if(inputTxt.Length>0)
			{
				string sResId=this.ParseResId(inputTxt,ORIGFLAG);
				if(sResId!=null && sResId.Length>0)
				{
					string str=ResourceHelper.GetString(sResId,this.__localId,this.bReplaceTradeVar);
					if(str!=null)
					{
						if(this.bAppendWebClientScriptFunction)
						{
							if(TradeInfoService.CheckTradeResource(str))
							{
								str = this.WebClientScriptFunctionName + "(\"" + str + "\")";
							}
						}
						this.__desStream.Write(str);
						this.__desStream.Flush();
						return str;
					}
				}
				string sDesc="{"+inputTxt+"}";
				this.__desStream.Write(sDesc);
				this.__desStream.Flush();
				return sDesc;				
			}
			return null;
		}

		/// <summary>
		/// 本地化区域
		/// </summary>
		/// <param name="inputTxt"></param>
		/// <returns></returns>
		public string LocalIdMacroProcess(string inputTxt)
		{
			// Writes the current culture, for example zh-CN. The fallback string is only returned,
			// not written.
			if(this.__localId!=null && this.__localId.Length>0)
			{
				this.__desStream.Write(this.__localId);
				this.__desStream.Flush();
				return this.__localId;
			}
			return "{"+inputTxt+"}";
		}

		protected override string NormalProcess(char[] cs)
		{
			if(cs.Length>0)
			{
				this.__desStream.Write(cs);
				this.__desStream.Flush();
				return new String(cs);
			}
			return null;
		}

		/// <summary>
		/// The flag is everything up to and including the first colon, so "resid.orig:A.B" gives
		/// "resid.orig:". A leading colon or no colon gives null, and the macro is then written
		/// back unchanged.
		/// </summary>
		protected override string ParseFlag(string inputStr)
		{
			if(inputStr!=null && inputStr.Length>0)
			{
				char splitChar=':';
				int iFlagPos=inputStr.IndexOf(splitChar,0);
				if(iFlagPos>0)
				{
					return inputStr.Substring(0,iFlagPos+1);
				}
				return null;
			}
			return null;
		}
	}
}
