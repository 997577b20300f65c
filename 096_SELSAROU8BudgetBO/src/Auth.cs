/*
 * Holds one authority record and converts it to and from a flat XML element. GetXml writes the
 * seven properties as child elements of an Auth root. ReadXml(string) parses such text and passes
 * the document element to ReadXml(XmlNode), which reads the same seven children back. Integer and
 * boolean fields go through Convert, so the text forms GetXml writes read back unchanged.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	public class Auth
	{
        public const int iMaking = 1;
        public const int iControl = 2;
        public const int iItem = 3;
		public Auth()
		{
		}

        #region Auth Property Define

        private string mAuthID;
        private string mAuthName;
        private string mSupAuthID;
        private int iOrder;
        private int iDigit;
        private bool bIsEndGrade;
        private int iFlowObj;

        public string AuthID
        {
            get { return mAuthID; }
            set { mAuthID = value; }
        }
        public string AuthName
        {
            get { return mAuthName; }
            set { mAuthName = value; }
        }
        public string SupAuthID
        {
            get { return mSupAuthID; }
            set { mSupAuthID = value; }
        }
        public int Order
        {
            get { return iOrder; }
            set { iOrder = value; }
        }
        public int Digit
        {
            get { return iDigit; }
            set { iDigit = value; }
        }
        public bool IsEndGrade
        {
            get { return bIsEndGrade; }
            set { bIsEndGrade = value; }
        }
        public int FlowObj
        {
            get { return iFlowObj; }
            set { iFlowObj = value; }
        }

        #endregion

        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;

            this.ReadXml(root);

        }
        /// <summary>
        /// Works on any node that has AuthID, AuthName, SupAuthID, Order, Digit, IsEndGrade and
        /// FlowObj children, so an Auth element nested in a larger document can be passed directly.
        /// A missing child throws on InnerText, and non-numeric Order, Digit or FlowObj text throws
        /// FormatException.
        /// </summary>
        public void ReadXml(XmlNode root)
        {
            this.AuthID = root.SelectSingleNode("AuthID").InnerText;
            this.AuthName = root.SelectSingleNode("AuthName").InnerText;
            this.SupAuthID = root.SelectSingleNode("SupAuthID").InnerText;
            this.Order = Convert.ToInt32(root.SelectSingleNode("Order").InnerText);
            this.Digit = Convert.ToInt32(root.SelectSingleNode("Digit").InnerText);
            // Convert.ToBoolean accepts "True" or "False" in any letter case, matching what
            // bool.ToString writes in GetXml.
            this.IsEndGrade = Convert.ToBoolean( root.SelectSingleNode("IsEndGrade").InnerText);
            this.FlowObj = Convert.ToInt32(root.SelectSingleNode("FlowObj").InnerText);
        }
        /// <summary>
        /// Builds a new document on each call and writes the elements in a fixed order; ReadXml
        /// finds children by name, so order does not matter when reading.
        /// </summary>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Auth></Auth>");
            XmlElement root = doc.DocumentElement;

            XmlNode node = doc.CreateElement("AuthID");
            node.InnerText = this.AuthID;
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("AuthName");
            node.InnerText = this.AuthName;
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("SupAuthID");
            node.InnerText = this.SupAuthID;
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("Order");
            node.InnerText = this.Order.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("Digit");
            node.InnerText = this.Digit.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("IsEndGrade");
            node.InnerText = this.IsEndGrade.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("FlowObj");
            node.InnerText = this.FlowObj.ToString();
            root.AppendChild(node);

            return doc.InnerXml;
        }

	}
}
