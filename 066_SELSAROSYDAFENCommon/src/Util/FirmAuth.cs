/*
 * Decides whether a firm in a given status may use a function, based on a function list held as
 * XML text in one static field shared by all callers. That text must be assigned through
 * FirmAuthFileContext before Check or GetCheckResult runs. Both methods find the first root child
 * whose trimmed Code attribute equals the function code, read its Type attribute and apply the
 * same two status rules. Check throws the matching CommonException, while GetCheckResult returns
 * its ErrorCause text, or an empty string when access is allowed.
 */
using System;
using System.Xml;

namespace SELSARO.SYDAFEN.Common.Util
{
	public class FirmAuth
	{
		private const int ERROR_UNFIRM = 120;
		private const int ERROR_UNANALYSISFIRM = 121;
		private const int AUTHED = 0;

		/// <summary>
		/// Static, so setting it changes the outcome of every later check in the process.
		/// </summary>
		private static string strFileContext;

		public FirmAuth()
		{
		}

		public static string FirmAuthFileContext
		{
			get
			{
				return strFileContext;
			}
			set
			{
				strFileContext = value;
			}
		}

		public static bool IsFirmAuthFileContext()
		{
			// As a side effect, null is normalized to the empty string and false is returned; any
			// non-empty text, even text that is not valid XML, returns true.
			if((strFileContext==null)||(""==strFileContext))
				strFileContext="";
			else return true;
			return false;
		}

		public static void Check(string strFunctionCode,string strFirmstatus)
		{
			// Status '1' allows everything without loading the XML. strFirmstatus must not be
			// null, because Equals is called on it.
			if(strFunctionCode==null)
				return;
			if(strFirmstatus.Equals("1"))
				return;
			//加载授权文件
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, references to external DTDs or entities in the text are not
			// fetched.
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(strFileContext);
			//获取授权文件根节点
			XmlElement xmlElementRoot = xmlDocument.DocumentElement;
			//遍历功能授权信息
			int iChildNodesLen;
			XmlElement xmlChildNode;
			int iCount;
			iChildNodesLen = xmlElementRoot.ChildNodes.Count;
			string strCode;
			string strType = "";
			for(iCount = 0;iCount<iChildNodesLen;iCount++)
			{
				// The cast requires every child of the root to be an element; a comment or text
				// node there makes it throw InvalidCastException.
				xmlChildNode = (XmlElement)xmlElementRoot.ChildNodes.Item(iCount);
				if(xmlChildNode.HasAttribute("Code")) 
				{
					strCode = xmlChildNode.Attributes.GetNamedItem("Code").InnerXml.Trim();
				}
				else 
				{
					strCode ="";
				}
				//如果功能编码为空则跳过
				if(strCode ==null || ""== strCode)
				{
					continue;
				}
				if(strCode.Equals(strFunctionCode))//如果找到功能
				{
					if(xmlChildNode.HasAttribute("Type")) 
					{
						strType = xmlChildNode.Attributes.GetNamedItem("Type").InnerXml.Trim();
					}
					else 
					{
						strType ="";
					}
					// Only the first matching element counts, so a later duplicate Code with
					// another Type is ignored. If nothing matches, strType stays empty and neither
					// rule below fires.
					break;
				}//if(strCode.Equals(strFunctionCode))//如果找到功能
			}//遍历功能授权信息
			// Status '0' with Type 'Analysis' fails with error 121, but status '0' with
			// 'UnAnalysis' passes. A status other than '0' or '-1', such as '2', passes whatever
			// the Type.
			if(strFirmstatus.Equals("0")&&strType.Equals("Analysis")) //未核实 && 已分析
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException e = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				e.FindErrorByNumber(ERROR_UNANALYSISFIRM);//“此公司尚未核实，不能分析”
				throw e;
			}
			if(strFirmstatus.Equals("-1")&&(strType.Equals("Analysis")||strType.Equals("UnAnalysis"))) //未回执 && （已分析 || 未分析）
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException e= new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				e.FindErrorByNumber(ERROR_UNFIRM);//“您没有权限处理未回执的公司”
				throw e;
			}
		}
		public static string GetCheckResult(string strFunctionCode,string strFirmstatus)
		{
			string strErrorMessage = string.Empty;
			if(strFunctionCode==null)
				return strErrorMessage;
			if(strFirmstatus.Equals("1"))
				return strErrorMessage;
			//加载授权文件
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(strFileContext);
			//获取授权文件根节点
			XmlElement xmlElementRoot = xmlDocument.DocumentElement;
			//遍历功能授权信息
			int iChildNodesLen;
			XmlElement xmlChildNode;
			int iCount;
			iChildNodesLen = xmlElementRoot.ChildNodes.Count;
			string strCode;
			string strType = "";
			for(iCount = 0;iCount<iChildNodesLen;iCount++)
			{
				xmlChildNode = (XmlElement)xmlElementRoot.ChildNodes.Item(iCount);
				if(xmlChildNode.HasAttribute("Code")) 
				{
					strCode = xmlChildNode.Attributes.GetNamedItem("Code").InnerXml.Trim();
				}
				else 
				{
					strCode ="";
				}
				//如果功能编码为空则跳过
				if(strCode ==null || ""== strCode)
				{
					continue;
				}
				if(strCode.Equals(strFunctionCode))//如果找到功能
				{
					if(xmlChildNode.HasAttribute("Type")) 
					{
						strType = xmlChildNode.Attributes.GetNamedItem("Type").InnerXml.Trim();
					}
					else 
					{
						strType ="";
					}
					break;
				}//if(strCode.Equals(strFunctionCode))//如果找到功能
			}//遍历功能授权信息

			if(strFirmstatus.Equals("0")&&strType.Equals("Analysis")) //未核实 && 已分析
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException e = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				e.FindErrorByNumber(ERROR_UNANALYSISFIRM);//“此公司尚未核实，不能分析”
				// Returns the message instead of throwing; every passing case returns the empty
				// string.
				return e.ErrorCause;
			}
            else if (strFirmstatus.Equals("-1") && (strType.Equals("Analysis") || strType.Equals("UnAnalysis"))) //未回执 && （已分析 || 未分析）
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException e= new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				e.FindErrorByNumber(ERROR_UNFIRM);//“您没有权限处理未回执的公司”
				return e.ErrorCause;
			}
			else return strErrorMessage;
		}
	}
}
