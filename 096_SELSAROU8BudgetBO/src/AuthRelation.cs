/*
 * Holds one authorization relation and converts it to and from an <AuthRelation> XML fragment. The
 * relation has an ID, a name, up to four key strings, two budget flags, an order and a count.
 * GetXml writes the same element names that ReadXml(XmlNode) looks up, so ReadXml(string) can read
 * its output back. The two derived properties check whether the keys are just "Item", or "Item"
 * then "Organ", with Count saying how many keys are in use.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	public class AuthRelation
	{
		private string mRelAuthID;
		private string mRelAuthName;
		private string mRelAuthKey1;
		private string mRelAuthKey2;
		private string mRelAuthKey3;
		private string mRelAuthKey4;
        private bool bBudgetMaking = false;
        private bool bBudgetControl = false;
        private int iOrder=0;
        private int iCount=0;
        /// <summary>
        /// Starts true and is neither written nor read by the XML methods, so any object rebuilt
        /// from XML has it back at true.
        /// </summary>
        private bool bReturnValue = true;
		public AuthRelation()
		{}

		public string RelAuthID
		{
			get{return mRelAuthID;}
			set{mRelAuthID=value;}
		}

		public string RelAuthName
		{
			get{return mRelAuthName;}
			set{mRelAuthName=value;}
		}

		public string RelAuthKey1
		{
			get{return mRelAuthKey1;}
			set{mRelAuthKey1=value;}
		}

		public string RelAuthKey2
		{
			get{return mRelAuthKey2;}
			set{mRelAuthKey2=value;}
		}

		public string RelAuthKey3
		{
			get{return mRelAuthKey3;}
			set{mRelAuthKey3=value;}
		}

		public string RelAuthKey4
		{
			get{return mRelAuthKey4;}
			set{mRelAuthKey4=value;}
		}

        public bool BudgetMaking
        {
            get { return bBudgetMaking; }
            set { bBudgetMaking = value; }
        }

        public bool BudgetControl
        {
            get { return bBudgetControl; }
            set { bBudgetControl = value; }
        }

        /// <summary>
        /// True only when BudgetMaking is set and the keys take one of two shapes: Count 1 with
        /// RelAuthKey1 "Item", or Count 2 with "Item" then "Organ". For example, Count 2 with keys
        /// "Item"/"Organ" gives true, but the same keys with BudgetMaking false give false. The
        /// comparisons are exact and case-sensitive.
        /// </summary>
        public bool BudgetItem
        {
            get
            {
                if (bBudgetMaking)
                {
                    if (iCount == 1 && mRelAuthKey1 == "Item")
                        return true;
                    else if (iCount == 2
                        && mRelAuthKey1 == "Item"
                        && mRelAuthKey2 == "Organ")
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses the same key test as BudgetItem but ignores BudgetMaking, so Count 1 with "Item" is
        /// true whatever the flags are, and Count 3 is always false.
        /// </summary>
        public bool OnlyAuthRelationIsItem
        {
            get
            {
                if (iCount == 1 && mRelAuthKey1 == "Item")
                    return true;
                else if (iCount == 2
                    && mRelAuthKey1 == "Item"
                    && mRelAuthKey2 == "Organ")
                    return true;
                else
                    return false;
            }
        }

        public int Order
        {
            get { return iOrder; }
            set { iOrder = value; }
        }

        public int Count
        {
            get { return iCount; }
            set { iCount = value; }
        }

        public bool isReturnValue
        {
            get { return bReturnValue; }
            set { bReturnValue = value; }
        }

		/// <summary>
		/// Parses the whole string and reads the fields from its root element; malformed text makes
		/// LoadXml throw an XmlException.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);
			XmlElement root = doc.DocumentElement;
			ReadXml(root);
		}
		/// <summary>
		/// Each field is looked up as a direct child by element name, so root must be the
		/// &lt;AuthRelation&gt; element itself. A missing child makes SelectSingleNode return null
		/// and the InnerText access throw, after earlier fields have already been assigned.
		/// </summary>
		public void ReadXml(XmlNode root)
		{
			RelAuthID=root.SelectSingleNode("RelAuthID").InnerText;
			RelAuthName=root.SelectSingleNode("RelAuthName").InnerText;
			RelAuthKey1=root.SelectSingleNode("RelAuthKey1").InnerText;
			RelAuthKey2=root.SelectSingleNode("RelAuthKey2").InnerText;
			RelAuthKey3=root.SelectSingleNode("RelAuthKey3").InnerText;
			RelAuthKey4=root.SelectSingleNode("RelAuthKey4").InnerText;
            // Convert.ToBoolean accepts the "True"/"False" text that GetXml writes; text such as
            // "1" throws a FormatException.
            BudgetMaking = Convert.ToBoolean(root.SelectSingleNode("BudgetMaking").InnerText);
            BudgetControl = Convert.ToBoolean(root.SelectSingleNode("BudgetControl").InnerText);
            Order = Convert.ToInt32(root.SelectSingleNode("Order").InnerText);
            Count = Convert.ToInt32(root.SelectSingleNode("Count").InnerText);
		}
		/// <summary>
		/// Builds a fresh document with one child per field, in a fixed order. Booleans and
		/// integers go through ToString and are parsed back by ReadXml.
		/// </summary>
		public string GetXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<AuthRelation></AuthRelation>");
			XmlElement root = doc.DocumentElement;
			XmlNode RelAuthIDNode = doc.CreateElement("RelAuthID");
			RelAuthIDNode.InnerText=RelAuthID;
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
			RelAuthIDNode = doc.CreateElement("RelAuthName");
			RelAuthIDNode.InnerText=RelAuthName;
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
			RelAuthIDNode = doc.CreateElement("RelAuthKey1");
			RelAuthIDNode.InnerText=RelAuthKey1;
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
			RelAuthIDNode = doc.CreateElement("RelAuthKey2");
			RelAuthIDNode.InnerText=RelAuthKey2;
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
			RelAuthIDNode = doc.CreateElement("RelAuthKey3");
			RelAuthIDNode.InnerText=RelAuthKey3;
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
			RelAuthIDNode = doc.CreateElement("RelAuthKey4");
			RelAuthIDNode.InnerText=RelAuthKey4;
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
			RelAuthIDNode = doc.CreateElement("BudgetMaking");
            RelAuthIDNode.InnerText = bBudgetMaking.ToString();
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
            RelAuthIDNode = doc.CreateElement("BudgetControl");
            RelAuthIDNode.InnerText = BudgetControl.ToString();
			root.AppendChild(RelAuthIDNode);
			RelAuthIDNode=null;
            RelAuthIDNode = doc.CreateElement("Order");
            RelAuthIDNode.InnerText = Order.ToString();
            root.AppendChild(RelAuthIDNode);
            RelAuthIDNode = null;
            RelAuthIDNode = doc.CreateElement("Count");
            RelAuthIDNode.InnerText = Count.ToString();
            root.AppendChild(RelAuthIDNode);
			return doc.InnerXml;
		}
	}
}
