/*
 * Extends Condition with a TestValue field that is written and read as a TestValue child element
 * beside the six base elements.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    public class TestBGDataCondition : Condition
    {
        private string mTestValue = "";

        public TestBGDataCondition()
        {
        }

        public string TestValue
        {
            get { return mTestValue; }
            set { mTestValue = value; }
        }
        protected override void ReadOtherXml(System.Xml.XmlNode node)
        {
            // The TestValue element must exist in the input, because a missing node makes
            // InnerText throw.
            this.TestValue = System.Convert.ToString(node.SelectSingleNode("TestValue").InnerText);
        }
        protected override void GetOtherXml(System.Xml.XmlDocument doc, System.Xml.XmlNode node)
        {
            // The element is created from the document being built so it can be appended to the
            // Condition root.
            System.Xml.XmlNode element2 = doc.CreateElement("TestValue");
            element2.InnerText = this.TestValue.ToString();
            node.AppendChild(element2);
            element2 = null;
        }
    }
}
