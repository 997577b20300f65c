/*
 * Scans a text document character by character and hands each {...} macro to a handler chosen by
 * its flag, passing all other text to NormalProcess. Handlers are kept in a table keyed by flag.
 * Push opens a file, or wraps a stream, with the configured encoding and runs DocumentProcess,
 * which calls DispatchTasks for each complete macro. Subclasses override ParseFlag to extract the
 * flag and NormalProcess to emit output.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// 模板服务类，文件翻译引擎，主要功能为文档语言宏替换
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
    public class TemplateService
	{
		private Hashtable __handlerTable=new Hashtable();
		public string UEncoding="utf-8";//缺省设置

		/// <summary>
		/// 构造函数
		/// </summary>
		public TemplateService()
		{
			
		}

		public bool AddHandler(MacroHandlerInfo handler)
		{
			if(__handlerTable!=null)
			{
				// Flags are unique keys; adding a second handler for the same flag returns false
				// and keeps the first.
				if(!__handlerTable.ContainsKey(handler.Flag))
				{
					__handlerTable.Add(handler.Flag,handler);
					return true;
				}
			}
			return false;
		}
		public bool RemoveHandler(string flag)
		{
			if(__handlerTable!=null)
			{
				if(__handlerTable.ContainsKey(flag))
				{
					__handlerTable.Remove(flag);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns false without adding anything when no handler with that flag exists yet.
		/// </summary>
		public bool ModiHandler(MacroHandlerInfo handler)
		{
			if(RemoveHandler(handler.Flag))
			{
				if(AddHandler(handler))
				{
					return true;
				}
			}
			return false;
		}

		protected Encoding GetEncoding() 
		{
			try 
			{
				return Encoding.GetEncoding(this.UEncoding);
			} 
			catch 
			{
				// An unknown encoding name falls back to the system default encoding instead of
				// throwing.
				return Encoding.Default;
			}
		}
		public void Push(string docPath) 
		{
			// With no handlers registered the document is not read at all.
			if(this.__handlerTable!=null && this.__handlerTable.Count>0)
			{
				//读文件
				FileStream dataFile=new FileStream(docPath,System.IO.FileMode.Open,
					FileAccess.Read,FileShare.Read);

				StreamReader srReader=new StreamReader(dataFile,GetEncoding());
				//扫描文件
				DocumentProcess(srReader);
				dataFile.Close();
			}
		}

		/// <summary>
		/// The stream is read but not closed, so the caller keeps ownership.
		/// </summary>
		public void Push(Stream doc) 
		{
			if(this.__handlerTable!=null && this.__handlerTable.Count>0)
			{
				//读流
				StreamReader srReader=new StreamReader(doc,GetEncoding());
				//扫描文件
				DocumentProcess(srReader);
			}
		}

		public static bool IsChinese(char c)
		{
			if(c>=0x4E00 && c<=0x9FA5)
			{
				return true;
			}
			return false;
		}

		protected virtual void DocumentProcess(TextReader txtRdr)
		{
			ArrayList bufList=new ArrayList();
			bufList.Clear();
			// A positive macroBeginPos means a brace is open; -1 means the scanner is outside a
			// macro.
			long macroBeginPos=-1;
			//记录第一个{的位置，有些文档里会有多于1个的"{" ，比如js文件
			long charPoint=0;

			for(int ip=txtRdr.Peek();ip!=-1&&ip!=0x7FFFFFFF;ip=txtRdr.Peek()){
				charPoint++;
				char c=(char)txtRdr.Read();
				switch(c) 
				{
					case '{':
						//第一个{，且后面不为{的话，先输出这个{，如果有多余的{，直接输出
						if(macroBeginPos>0)
						{
							// A new { while a macro is open flushes the earlier { and its text as
							// plain output, so in "{a{resid:X}" only "{resid:X}" is treated as a
							// macro.
							string sInputTxt=string.Empty;
							if(bufList.Count>0)
							{
								sInputTxt=new string((char[])bufList.ToArray(typeof(char)));
							}

							sInputTxt="{"+sInputTxt;
							this.NormalProcess(sInputTxt.ToCharArray());
							bufList.Clear();
						}//else skip
						macroBeginPos=charPoint;//类型：long
						break;
					case '}':
						if(macroBeginPos>0 && bufList.Count>0)
						{
							char[] ch=(char[])bufList.ToArray(typeof(char));
							string sInputTxt=new string(ch);
							this.DispatchTasks(sInputTxt);
						}
						else if(macroBeginPos>0 && bufList.Count<=0)
						{
							// An empty pair {} is written back unchanged.
							this.NormalProcess(new char[]{'{',c});
						}
						else		
						{
							this.NormalProcess(new char[]{c});
						}
						bufList.Clear();
						macroBeginPos=-1;
						break;
					default:
						bool isChCnSimpl=false;//这里可针对特定语言扩展
						if(!isChCnSimpl && macroBeginPos>0)//收集字符
						{
							try
							{
								bufList.Add(c);
							}
							catch
							{
							}
						}
						else if(isChCnSimpl && macroBeginPos>0)//不处理中文简体中简体中文简体中文...之类的
						{
							try
							{
								bufList.Add(c);
							}
							catch
							{
							}
							string sInputTxt=new string((char[])bufList.ToArray(typeof(char)));//不处理中文简体中简体中文简体中文...之类的
							sInputTxt="{"+sInputTxt;
							this.NormalProcess(sInputTxt.ToCharArray());
							bufList.Clear();
							macroBeginPos=-1;
						}
						else
						{
							this.NormalProcess(new char[]{c});
						}
						break;
				}
			}
			// An unclosed { at the end of input is written back together with the text after it.
			if(macroBeginPos>0)
			{
				string sRestTxt="{"+new string((char[])bufList.ToArray(typeof(char)));
				this.NormalProcess(sRestTxt.ToCharArray());
				bufList.Clear();
			}
		}
		private string DispatchTasks(string inputStr)
		{
			if(this.__handlerTable!=null && this.__handlerTable.Count>0)
			{
				string sFlag=this.ParseFlag(inputStr);
				if(sFlag!=null && sFlag.Length>0)
				{
					// Flags match case-insensitively, so "RESID:" reaches the "resid:" handler; a
					// macro with no matching handler is written back in braces.
					foreach(object obj in this.__handlerTable.Keys)
					{
						string key=(string)obj;
						if(sFlag.ToLower()==key.ToLower())
						{
							MacroHandlerInfo handlerInfo=this.GetMacroHandlerInfo(key);
							if(handlerInfo!=null && handlerInfo.Handler!=null)
							{
								return handlerInfo.Handler(inputStr);
							}
						}
					}
				}
			}
			inputStr="{"+inputStr+"}";
			return this.NormalProcess(inputStr.ToCharArray());
		}
		protected virtual string ParseFlag(string inputStr)
		{
			return inputStr;
		}
		protected virtual string NormalProcess(char[] cs)
		{
			return new String(cs);
		}
		private MacroHandlerInfo GetMacroHandlerInfo(string flag)
		{
			if(this.__handlerTable.ContainsKey(flag) && this.__handlerTable[flag] is MacroHandlerInfo)
			{
				return (MacroHandlerInfo)this.__handlerTable[flag];
			}
			return null;
		}
	}
}
