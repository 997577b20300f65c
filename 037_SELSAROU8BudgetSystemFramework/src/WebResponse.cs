/*
 * Holds a web method's result as a success flag plus two strings, and converts it to and from an
 * XML document whose root, response, has the children ok, value and SubValue. GetXml and ReadXml
 * are inverses: the flag is written as lowercase "true" or "false", which Convert.ToBoolean reads
 * back without regard to case.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.SystemFramework
{
    /// <summary>
    /// 作为一个调用WebSevice方法的返回结果对象，包括正确标志和返回值两个部分，可以方便的从XML与对象中转换。
    /// </summary>
    public class WebResponse
    {
        private bool bOk;

        /// <summary>
        /// OK的描述
        /// </summary>
        public bool OK
        {
            get { return bOk; }
            set { bOk = value; }
        }

        /// <summary>
        /// Defaults to an empty string, so GetXml writes an empty element when nothing has been
        /// set.
        /// </summary>
        private String retValue = "";

        /// <summary>
        /// Value的
        /// </summary>
        public String Value
        {
            get { return retValue; }
            set { retValue = value; }
        }
        //子返回结果
        private String retSubValue = "";


        /// <summary>
        /// SubValue
        /// </summary>
        public String SubValue
        {
            get { return retSubValue; }
            set { retSubValue = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bOK">是否正确</param>
        /// <param name="retValue">返回值</param>
        public WebResponse(bool bOK, String retValue)
        {
            bOk = bOK;
            this.retValue = retValue;
        }

        /// <summary>
        /// Leaves OK false and both strings empty until the setters or ReadXml fill them.
        /// </summary>
        public WebResponse()
        { }

        /// <summary>
        /// 转换成xml字符串
        /// </summary>
        /// <returns>返回xml格式的字符串</returns>
        public String GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<response/>");
            XmlElement okEle = doc.CreateElement("ok");
            // For example, true becomes "True" and then "true".
            okEle.InnerText = OK.ToString().ToLower();
            doc.DocumentElement.AppendChild(okEle);
            XmlElement valueEle = doc.CreateElement("value");
            valueEle.InnerText = Value;
            doc.DocumentElement.AppendChild(valueEle);
            //子返回值
            XmlElement subValueEle = doc.CreateElement("SubValue");
            subValueEle.InnerText = SubValue;
            doc.DocumentElement.AppendChild(subValueEle);
            // InnerXml has no XML declaration; for OK true, Value "x" and SubValue "s", it yields
            // <response><ok>true</ok><value>x</value><SubValue>s</SubValue></response>.
            return doc.InnerXml;
        }
        /// <summary>
        /// 读取xml字符串
        /// </summary>
        /// <param name="strXml">xml格式的字符串</param>
        public void ReadXml(String strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement responseEle = doc.DocumentElement;
            // The ok and value elements are required: if either is missing, SelectSingleNode
            // returns null and reading InnerText throws NullReferenceException.
            OK = Convert.ToBoolean(responseEle.SelectSingleNode("ok").InnerText);
            Value = responseEle.SelectSingleNode("value").InnerText;
            //子返回值
            XmlNode subValueNode = responseEle.SelectSingleNode("SubValue");
            // SubValue is optional, so XML that lacks it leaves the current SubValue unchanged.
            if (subValueNode != null)
                SubValue = subValueNode.InnerText;
        }
    }
}
