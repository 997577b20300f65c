/*
 * Exports an IDataExchange object and delivers the result in one of three ways: as Base64 strings
 * in a list, as mail attachments sent through CDO over authenticated SMTP, or as a call to a
 * remote web service whose proxy is generated and compiled at run time from its WSDL. Every
 * payload passes through DataProcess, which serializes, encrypts and compresses it. The mail path
 * depends on the shared ServerFilePath: SaveToDiskMast and SaveToDiskList write the .BM and .LST
 * files there, SendMail attaches them by the same base name, and DeleteFromDisk removes them, so
 * the calls must run in that order.
 */
using System;
using System.Collections;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Security.Cryptography;
using System.IO;
using System.Net;		
using System.Web.Services;
using System.Web.Services.Description;
using System.Reflection;
using System.Text;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
 

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
	public class DataSend
	{
		string ServerFilePath="" ;
		public DataSend()
		{

            // File names are appended directly to this prefix, so it must end with a path
            // separator.
            ServerFilePath = "d:\\"; 
		}

        /// <summary>
        /// Returns two Base64 strings: index 0 is the processed export XML and index 1 is the
        /// processed preview XML wrapped as
        /// &lt;root&gt;&lt;objID&gt;id&lt;/objID&gt;…&lt;/root&gt;. objID must implement
        /// IDataExchange, or the cast throws InvalidCastException.
        /// </summary>
        public ArrayList SystemDown_File(Object objID, DataExchange objDataExchange)
        {
            ArrayList results = new ArrayList();
            DataExchange result = ((IDataExchange)objID).Export(objDataExchange);
            byte[] value = DataProcess(result.GetXml());
            String retData = Convert.ToBase64String(value);
            // Overwrites PreviewValueXML on the exported object with the wrapped form, so result
            // is changed as a side effect.
            result.PreviewValueXML = "<root><objID>" + ((IDataExchange)objID).GetId() + "</objID>" + result.PreviewValueXML + "</root>";
            value = DataProcess(result.PreviewValueXML);
            String retDataPreview = Convert.ToBase64String(value);
            results.Add(retData);
            results.Add(retDataPreview);
            return results;
        }
		/// <summary>
		/// 系统级下发 E-Mail
		/// </summary>
        public String SystemDown_Mail(Object objID, DataExchange objDataExchange, LoginData objLoginData, String SendOrgEmail, String MailServer, String UserName, String PassWord, String Port)
        {
	
			try
			{ 
				DataExchange result=((IDataExchange)objID).Export(objDataExchange );
				byte[] value=DataProcess(result.GetXml()) ;

				// Sends one mail per AppendMessage in the caller's collection; the same processed
				// payload is written again under each message's FileName.
				foreach(AppendMessage objAppendMessage in objDataExchange.MessageCollection)
				{

					// Both files must exist before SendMail runs, because it attaches them from
					// disk by name.
					FileInfo objFileInfo=SaveToDiskMast(value,objAppendMessage.FileName) ;
					FileInfo objFileInfoPreview = SaveToDiskList(result, objAppendMessage.FileName, ((IDataExchange)objID).GetId()  )  ;		

					// An empty title falls back to the exported object's name; a null title does
					// not match and is kept.
					if (objAppendMessage.EmailTitle=="")
					{
						objAppendMessage.EmailTitle=((IDataExchange)objID).GetName() ;
					}
					if (objAppendMessage.EmailContent == "")
					{
                        String sOrgName = objDataExchange.Condition.SendOrgName;
                        String tOrgName = objDataExchange.Condition.DestinationOrgName;
						// Appends to the empty content, giving text that names the sending and
						// receiving organizations.
						objAppendMessage.EmailContent +="发送机构："+sOrgName +"      接收机构："+tOrgName;

					}

					SendMail(SendOrgEmail  ,objAppendMessage.Email ,"","","",objAppendMessage.EmailTitle ,
						objAppendMessage.EmailContent  ,objAppendMessage.FileName ,MailServer,UserName ,PassWord ,Port );

					// Deletion comes after SendMail returns, so CDO can still read the attachments
					// while it sends.
					DeleteFromDisk(objFileInfo) ;
					DeleteFromDisk(objFileInfoPreview) ;		
				}

				return "true" ;

			} 
			catch(Exception oEx)
			{ 
				throw oEx;
			}
 
		}
        /// <summary>
        /// Builds a CDO message, configures an SMTP server, port and credentials through the
        /// message's configuration fields, attaches the .LST and .BM files saved under
        /// attachFileName, and sends it.
        /// </summary>
        protected virtual bool SendMail(String fromAddress, String toAddress, String sendCC, String sendBcc, String productName, String subject, String msgBody, String attachFileName, String MailServer, String UserName, String PassWord, String Port)
        {
			try
			{ 
				CDO.Message oMsg = new CDO.MessageClass() ;
				CDO.IConfiguration iConfg = oMsg.Configuration  ;
				ADODB.Fields oFields = iConfg.Fields  ;
				oMsg.To  = toAddress ;
				oMsg.CC = sendCC ;
				oMsg.BCC =sendBcc  ;
				oMsg.Subject =subject  ;
				oMsg.TextBody =msgBody  ;
				// An empty sender address stops the send with AppException code 99 before any
				// server settings are applied.
				if (fromAddress.Length == 0) throw new AppException("请在预算机构中先设置本级机构的邮件地址。", 99);
				oMsg.From =fromAddress  ;
				oFields["http://schemas.microsoft.com/cdo/configuration/sendusing"].Value = 2 ;//cdoSendUsingPort
				oFields["http://schemas.microsoft.com/cdo/configuration/smtpserver"].Value =MailServer ;
				oFields["http://schemas.microsoft.com/cdo/configuration/smtpserverport"].Value =Port ;
				// A value of 1 selects basic authentication with the user name and password set
				// below.
				oFields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"].Value = 1 ;
				oFields["http://schemas.microsoft.com/cdo/configuration/sendusername"].Value =UserName ;
				oFields["http://schemas.microsoft.com/cdo/configuration/sendpassword"].Value =PassWord ;
				
				// Update commits the field values; without it, Send would not use the server
				// settings written above.
				oFields.Update() ;
				// Attachments are read from ServerFilePath with the same base name and extensions
				// that SaveToDiskList and SaveToDiskMast use.
				oMsg.AddAttachment(ServerFilePath +attachFileName +".LST","",""  ) ;
				oMsg.AddAttachment(ServerFilePath +attachFileName +".BM","",""  ) ;
				oMsg.Send() ;
			}
			catch (Exception oEx)
			{ 
				throw oEx;
			}
 
			return true ;
		}

        #region 在线发送使用的方法
        /// <summary>
        /// 业务级下发 在线
        /// </summary>
        public String  SystemDown_Online(Object  objID , DataExchange  objDataExchange) 
		{
			DataExchange result=((IDataExchange)objID).Export(objDataExchange );
			// Clears the preview XML so only the main data is sent online.
			result.PreviewValueXML="";

			// Iterates the exported result's MessageCollection, whereas the mail path iterates the
			// caller's objDataExchange.
			foreach(AppendMessage objAppendMessage in result.MessageCollection)
			{
				WebServiceArgs webServiceArgs=new WebServiceArgs(objAppendMessage.URL  );
				webServiceArgs.User =objAppendMessage.IIS_UserID  ;
				webServiceArgs.Password =objAppendMessage.IIS_UserPWD   ;
				String ret=DoSendDown_Online (objAppendMessage.CodeNamespace ,objAppendMessage.CodeClassName  ,objAppendMessage.MethodName ,webServiceArgs,result) ;
					 
				// Stops at the first destination whose reply is not "true" and returns that reply;
				// later destinations are not contacted.
				if (ret != "true") return ret ;
			}
			return "true";
		}
 
		/// <summary>
		/// Compiles a proxy from the destination's WSDL, instantiates
		/// cCodeNamespace.cCodeClassName, looks up cCodeFunctionName, stamps ClintOpDate and
		/// invokes it. Any failure is rethrown as a plain Exception that names the destination
		/// organization and keeps only the original message.
		/// </summary>
		private String  DoSendDown_Online(string cCodeNamespace,string cCodeClassName ,string cCodeFunctionName  ,
		WebServiceArgs webServiceArgs,
		DataExchange objDataExchange) 
		{ 
			try
			{
				Assembly assembly=CreateAssembly  (cCodeNamespace,webServiceArgs ) ;
				//生成WebService所在“程序集”的一个对象	
				Type formType=assembly.GetType (cCodeNamespace+"."+cCodeClassName ) ;
				// If the type is not found, GetType returns null and CreateInstance throws, which
				// lands in the catch below.
				Object  ob=Activator.CreateInstance (formType  ) ;
				MethodInfo method=ob.GetType ().GetMethod (cCodeFunctionName) ;   
 
				objDataExchange.ClintOpDate =System.DateTime.Now.ToString();
				object objResult = method.Invoke (ob,CreateParams (method.GetParameters (),objDataExchange)) ;
				// A null return value causes a NullReferenceException here, which is also wrapped
				// by the catch.
				return objResult.ToString();
			}
			catch(Exception oEx)
			{
				throw new Exception("在线发送到"+objDataExchange.Condition.DestinationOrgName+"机构的操作失败("+oEx.Message+")！");   
			}
 
		}


        /// <summary>
        /// 创建参数
        /// </summary>
        private object[] CreateParams(ParameterInfo[] pi, DataExchange objDataExchange)
        {
            // Every parameter receives the same value: the exchange object run through DataProcess
            // and then serialized again to bytes. Because a byte array is not IConvertible,
            // Convert.ChangeType returns it only when the parameter type is byte[] and throws
            // InvalidCastException otherwise.
            object[] ret = new Object[pi.Length];
            for (int i = 0; i < pi.Length; i++)
            {
                ret[pi[i].Position] = Convert.ChangeType(new Serialize().SerialObj(DataProcess(objDataExchange)), pi[i].ParameterType);
            }
            return ret;
        }

 
		/// <summary>
		/// Reads the WSDL, imports it as SOAP into a CodeDom namespace named cCodeNamespace,
		/// generates C# source, and compiles it in memory against the System, Xml, Web.Services and
		/// Data assemblies.
		/// </summary>
		private Assembly CreateAssembly(string cCodeNamespace,WebServiceArgs webServiceArgs  )
		{
			try
			{ 
				//1.将WebService的描述导入到ServiceDescription类 
				ServiceDescriptionImporter importer=new ServiceDescriptionImporter() ;
				ServiceDescription description=ServiceDescription.Read(GetWsdlFromUri (webServiceArgs)) ;

				//2.转换到Soap1.1
				importer.ProtocolName="Soap";
				importer.AddServiceDescription (description,null,null );
 
				//3.将WebService描述信息//生成代码并存入内存中
				CodeNamespace codeNamespace=new CodeNamespace (cCodeNamespace);

				CodeCompileUnit codeCompileUnit=new CodeCompileUnit ();
				ServiceDescriptionImportWarnings warnings=importer.Import (codeNamespace,codeCompileUnit  );
				// The check uses equality, so it aborts only when the result is exactly one of
				// these two values.
				if (warnings==ServiceDescriptionImportWarnings.NoCodeGenerated||warnings==ServiceDescriptionImportWarnings.NoMethodsGenerated )
				{
					throw new Exception (string.Format("Import failed with {0} return code.",warnings));
				}

				Microsoft.CSharp.CSharpCodeProvider codeProvider=new Microsoft.CSharp.CSharpCodeProvider() ;   //CSharp//编译对应的语言
				ICodeGenerator generator=codeProvider.CreateGenerator( );
				StringBuilder sb=new StringBuilder ();
				StringWriter sw=new StringWriter (sb);
				generator.GenerateCodeFromNamespace (codeNamespace,sw,null);//从CodeDom生成的CodeNamespace生成代码
				string code=sb.ToString();
				sw.Close ();

				//4.编译代码

				CompilerParameters compilerParameters=new CompilerParameters(); 
				compilerParameters.ReferencedAssemblies.Add("System.dll" );
				compilerParameters.ReferencedAssemblies.Add("System.Xml.dll" );
				compilerParameters.ReferencedAssemblies.Add("System.Web.Services.dll" );
				compilerParameters.ReferencedAssemblies.Add("System.Data.dll" );
				compilerParameters.GenerateExecutable=false;
				compilerParameters.IncludeDebugInformation=false;
				compilerParameters.GenerateInMemory=true;
    
				 
				ICodeCompiler icc=codeProvider.CreateCompiler() ;//调用.Net Framework提供的C#代码编译器来编译生成的代码

				CompilerResults results;

				results=icc.CompileAssemblyFromSource(compilerParameters,code );
 
 
				// Compiler error texts are joined with two spaces into one exception message.
				if(results.Errors.HasErrors )
				{
					StringBuilder oSB_Errs=new StringBuilder ();
					for(int i=0;i <results.Errors.Count ;i++)
					{
						oSB_Errs.Append (results.Errors[i].ErrorText ) ; 
						oSB_Errs.Append ("  ") ; 
					}

					throw new Exception (oSB_Errs.ToString()) ;
				}
				return results.CompiledAssembly;
			}
			catch(AppException oAppE)
			{
				throw oAppE ;
			}
			catch
			{
				throw new Exception("在线接收机构的相关信息设置的不正确，请检查！");
			}
		}
		private NetworkCredential GetCredentials (WebServiceArgs webServiceArgs)
		{
			//验证的凭据
			return new NetworkCredential(webServiceArgs.User,webServiceArgs.Password,webServiceArgs.Domain);
		}	
		/// <summary>
		/// Requests StationDirectory plus "?WSDL" through the default proxy using the caller's
		/// credentials. If the request fails, it logs the message and throws AppException code 0.
		/// </summary>
		private Stream GetWsdlFromUri (WebServiceArgs webServiceArgs)
		{
			//1.获得“请求”对象
			WebRequest request=WebRequest.Create(webServiceArgs.StationDirectory +"?WSDL") ;  
			//2.使用WebProxy获得客户端访问Internet所使用的代理  
			request.Proxy =WebProxy.GetDefaultProxy () ; 
			//3.将验证凭据赋值给“请求”的Credentials属性  
			request.Credentials =GetCredentials(webServiceArgs) ;
			//4.获得类型为Stream的响应流，指向相应的WSDL文件
			Stream resultStream = null;
			try
			{
				resultStream=request.GetResponse ().GetResponseStream() ;
			}
			catch(Exception oEx)
			{
				 
				LogFile.WriteLog("GetWsdlFromUri:"+oEx.Message  ) ;
				throw new AppException("无法连接远程服务器,可能是预算机构设置错误或发生网络故障!",0);
					
			}
			return resultStream;
		}
        #endregion


        #region 数据处理（加压缩、加密）
        /// <summary>
        /// Serializes, then encrypts, then compresses; DataReceive.UndoDataProcess reverses these
        /// steps in the opposite order.
        /// </summary>
        private byte[] DataProcess(object content)
        {
            byte[] result = new Serialize().SerialObj(content);
            byte[] encryptBuffer = new EnDecrypt().Encrypt(result);
            result = Compress.CompByte(encryptBuffer);
            return result;
        }
        #endregion

		/// <summary>
		/// Writes the Base64 text of content to ServerFilePath plus the name plus ".BM", creating
		/// the directory if needed; FileInfo.CreateText replaces any existing file.
		/// </summary>
		protected virtual  FileInfo SaveToDiskMast(byte[] content, string attachFileName)
		{ 
         // Rejects separators, a drive colon and wildcard characters, so the name cannot point to
         // another directory.
         if(attachFileName.IndexOfAny(new char[] {   '\\', '/', ':', '*', '?', '"', '<', '>', '|'})!=-1)
	         {
				 throw new CustomException("文件名称中不能包含字符\\ / : * ? \" < > |");
			 }

			FileInfo objFileInfo=null;
			StreamWriter SW=null;	
    		try 
            {

				objFileInfo=new FileInfo(ServerFilePath +attachFileName +".BM" ) ;
				if (!objFileInfo.Directory.Exists )
				{
					objFileInfo.Directory.Create();
				}
				SW = objFileInfo.CreateText();
				SW.Write(Convert.ToBase64String(content));
			}
			catch (Exception ex) 
			{
				// Any I/O failure is wrapped in a CustomException that keeps the original as its
				// inner exception.
				throw new CustomException ("文件保存服务器失败！",ex);
			} 
			finally
			{
			 // The writer is closed on both success and failure; the text is fully written only
			 // after Close flushes it.
			 if (SW != null) SW.Close();
			}

			return objFileInfo; 
		}
        protected virtual FileInfo SaveToDiskList(DataExchange result, string attachFileName, string sObjID)
        {
         if(attachFileName.IndexOfAny(new char[] {   '\\', '/', ':', '*', '?', '"', '<', '>', '|'})!=-1)
	         {
				 throw new CustomException("文件名称中不能包含字符\\ / : * ? \" < > |");
			 }
            // Builds the same wrapped preview as SystemDown_File, but in a local string, so
            // result.PreviewValueXML is left unchanged.
            string previewValueXML = "<root><objID>" + sObjID + "</objID>" + result.PreviewValueXML + "</root>";
            byte[] value = DataProcess(previewValueXML);

			FileInfo objFileInfo=null;
			StreamWriter SW=null;	
    		try 
            {

				objFileInfo=new FileInfo(ServerFilePath +attachFileName +".LST" ) ;
				if (!objFileInfo.Directory.Exists )
				{
					objFileInfo.Directory.Create();
				}
				SW = objFileInfo.CreateText();
				SW.Write(Convert.ToBase64String(value));
			}
			catch (Exception ex) 
			{
				throw new CustomException ("文件保存服务器失败！",ex);
			} 
			finally
			{
			 if (SW != null) SW.Close();
			}

			return objFileInfo; 
		}

 
		/// <summary>
		/// FileInfo.Delete does not throw for a missing file; other errors are wrapped in a
		/// CustomException.
		/// </summary>
		private bool DeleteFromDisk(FileInfo file)
		{ 
			try
			{
				file.Delete ();
			}
			catch(Exception oEx)
			{
				throw new CustomException("文件从服务器删除失败！",oEx );
			}
			return true ;
		}
	}
}
