/*
 * Exposes a single SOAP web method that accepts a request XML, picks an adapter factory from the
 * root type attribute and returns that factory's result string. Execute logs the input and output
 * through LogHelper and traces its progress to the debugger, while CreateFactory maps the type
 * name to a factory instance.
 */
using System.Web;
using System.Web.Services;
using System.Xml;
using U8Workflow.NORTATIA.Factory;
using U8Workflow.NORTATIA.LogWriter;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;

namespace U8Workflow.NORTATIA
{
    /// <summary>
    /// U8Interface 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class U8Interface : System.Web.Services.WebService
    {
        [DllImport("kernel32", EntryPoint = "OutputDebugStringA")]
        public static extern void OutputDebugString(string lpOutputString);   
        /// <summary>
        /// Matching is case-sensitive; any unrecognised or null type, such as "NET", falls through
        /// to DotNetFactory.
        /// </summary>
        protected AbstractFactory CreateFactory(string type)
        {
            AbstractFactory af;
            switch (type)
            {
                case "com":
                    af = new ComFactory();
                    break;
                case "http":
                    af = new HttpFactory();
                    break;
                case "net":
                    af = new DotNetFactory();
                    break;
                case "webservice":
                    af = new WebServiceFactory();
                    break;
                default:
                    af = new DotNetFactory();
                    break;
            }
            return af;
        }

        /// <summary>
        /// 功能描述: MERP方法，程序入口
        /// </summary>
        /// <returns>传入服务返回的XML格式消息</returns>
        [WebMethod]
        public string Execute(string xml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Parse errors and a missing type attribute are not caught here, so they reach the
            // SOAP caller as a fault.
            xmlDoc.LoadXml(xml);
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            string type = xmlRoot.Attributes["type"].Value.ToString();
            LogHelper.WriterLog("当前输入的xml为：");
            LogHelper.WriterLog(xml);
            OutputDebugString("开始实例化工厂...");
            AbstractFactory af = CreateFactory(type);
            OutputDebugString("实例化工厂成功!");
            OutputDebugString("开始创建适配器...");
            // The factory receives the raw string and parses it again itself.
            string result = af.CreateAdapter(xml);
            LogHelper.WriterLog("返回的xml为：");
            LogHelper.WriterLog(result);
            return result;
        }


    }
}
