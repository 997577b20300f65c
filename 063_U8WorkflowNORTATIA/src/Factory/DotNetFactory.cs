/*
 * Turns a workflow request XML into a reflective call on a class in bin/Adapter.dll and returns
 * that call's result string. CreateAdapter takes the target class and method from the net element,
 * server and account data from root attributes and optional values from prop elements, then passes
 * fifteen positional arguments. Failures inside the try become an error return XML, with code 001
 * for XPathException and 002 for anything else.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Web;
using System.Runtime.InteropServices;
using System.Reflection;

namespace U8Workflow.NORTATIA.Factory
{
    class DotNetFactory : AbstractFactory
    {
        [DllImport("kernel32", EntryPoint = "OutputDebugStringA")]
        public static extern void OutputDebugString(string lpOutputString);

        public override string CreateAdapter(string xml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Without a resolver, external DTDs or entities referenced by the input are not
            // fetched during LoadXml.
            xmlDoc.XmlResolver = null;
            // Parsing happens before the try, so malformed XML throws XmlException to the caller
            // instead of producing an error return.
            xmlDoc.LoadXml(xml);
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            string strResault;
            try
            {
                //获取xml中的装配件类、仓库方法、消息类型、服务器ip、账套名称等参数
                string assClass = xmlRoot.SelectSingleNode("//net").Attributes["class"].Value.ToString();
                string assMethod = xmlRoot.SelectSingleNode("//net").Attributes["method"].Value.ToString();
                string methodType = xmlRoot.SelectSingleNode("//busixml/invoke").Attributes["type"].Value.ToString();

                string ip = xmlRoot.Attributes["ServerIP"].Value.ToString();
                string account = xmlRoot.Attributes["DataSouce"].Value.ToString();

                XmlNode doctype = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""doctype""]");
                // Optional prop values default to an empty string when their element is absent.
                string doctypeValue = doctype != null ? doctype.InnerText : string.Empty;
                XmlNode doccode = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""doccode""]");
                string doccodeValue = doccode != null ? doccode.InnerText : string.Empty;
                XmlNode docid = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""docid""]");
                string docidValue = docid != null ? docid.InnerText : string.Empty;
                string accountNo = xmlRoot.Attributes["AccountNo"].Value.ToString();
                string yearValue = xmlRoot.Attributes["Year"].Value.ToString();
                // Prefers a prop named userids and falls back to userid; if neither exists the
                // value is empty.
                XmlNode userId = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""userids""]") != null ? xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""userids""]") : xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""userid""]");
                string userIdValue = userId != null ? userId.InnerText : string.Empty;
                XmlNode approvalActionName = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""approvalactname""]");
                // The approval code stays 0 when the prop is missing or its text matches neither
                // case; 同意 gives 1 and 不同意 gives 2.
                short approvalAction = 0;
                if (approvalActionName != null)
                {
                    switch (approvalActionName.InnerText)
                    {
                        case "同意":
                            approvalAction = 1;
                            break;
                        case "不同意":
                            approvalAction = 2;
                            break;
                    }
                }
                XmlNode comments = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""value""]");
                string commentsValue = comments != null ? comments.InnerText : string.Empty;
                XmlNode assignTime = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""assigntime""]");
                string assignTimeValue = assignTime != null ? assignTime.InnerText : string.Empty;

                XmlNode timeStmp = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""timestamp""]");
                string timeStmpValue = timeStmp != null ? timeStmp.InnerText : string.Empty;
                XmlNode date = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""date""]");
                // When no date prop is given, the current local time is used, formatted as
                // yyyy-MM-dd HH:mm:ss on a 24-hour clock.
                string dateValue = date != null ? date.InnerText : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                XmlNode taskType = xmlRoot.SelectSingleNode(@"//busixml/invoke/params/object/prop[@name=""tasktype""]");
                string tasktype = taskType != null ? taskType.InnerText : string.Empty;

                #region 反射
                OutputDebugString("开始反射...");
                // MapPath resolves the relative path against the current request, so this needs a
                // live HttpContext; LoadFrom throws if the file is absent.
                Assembly assmbly = Assembly.LoadFrom(HttpContext.Current.Server.MapPath("bin/Adapter.dll"));
                OutputDebugString("装配件加载成功!");
                // The class name is looked up inside the U8Workflow.NORTATIA.Adapter namespace; an
                // unknown name returns null, CreateInstance then throws, and the error is reported
                // as code 002.
                Type type = assmbly.GetType("U8Workflow.NORTATIA.Adapter." + assClass);
                object obj = Activator.CreateInstance(type);
                // GetMethod matches public methods by name only; a missing name leaves null so
                // Invoke throws, and overloaded names raise AmbiguousMatchException.
                MethodInfo method = type.GetMethod(assMethod);
                object result = null;
                // Arguments are positional, so this order and count must match the adapter
                // method's parameter list or Invoke throws.
                object[] param = { methodType, doctypeValue, doccodeValue, docidValue, accountNo,
                                     yearValue, userIdValue, ip, account, approvalAction, commentsValue,assignTimeValue, dateValue,timeStmpValue,tasktype};
                OutputDebugString("开始反射调用方法...");
                // Exceptions thrown inside the adapter method arrive wrapped in
                // TargetInvocationException, which the generic catch unwraps.
                result = method.Invoke(obj, param);
                #endregion
                // A null return from the adapter throws here and is reported as code 002.
                strResault = result.ToString();
            }
            catch (XPathException ex)
            {
                string strResualut = "<return type=\"error\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"return.xsd\">";
                strResualut += "<object name=\"error\"><prop name=\"code\">001</prop>"; ;
                strResualut += string.Format("<prop name = \"describe\">{0}</prop>", ex.Message);
                strResualut += "</object></return>";
                strResault = strResualut;
            }
            catch (Exception ex)
            {
                string strResualut = "<return type=\"error\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"return.xsd\">";
                strResualut += "<object name=\"error\"><prop name=\"code\">002</prop>"; ;
                // Uses the inner exception's message when present, so an adapter's own error text
                // is reported rather than the reflection wrapper's.
                strResualut += string.Format("<prop name = \"describe\">{0}</prop>", (ex.InnerException ?? ex).Message);
                strResualut += "</object></return>";
                OutputDebugString(strResualut);
                strResault = strResualut;
            }
            return strResault;
        }
    }

}
