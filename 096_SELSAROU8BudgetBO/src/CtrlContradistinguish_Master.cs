/*
 * Holds a master record that links a control archive key to a budget archive key for one account,
 * owns a collection of field-pairing details, and converts itself to and from XML. GetXml writes a
 * <CtrlContradistinguish_Master> root with ID, AccountID, CtrlArchiveKey, BudgetArchiveKey, the
 * detail collection and Stamp as child elements. ReadXml reads the same element names back and
 * hands the nested collection markup to the collection's own ReadXml, so these element names and
 * the collection's format must stay in step.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// CtrlContradistinguish_Master 的摘要说明。
    /// </summary>
    public class CtrlContradistinguish_Master
    {
        private string mID;

        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }
        private string mAccountID;

        public string AccountID
        {
            get { return mAccountID; }
            set { mAccountID = value; }
        }
        private string mCtrlArchiveKey;

        public string CtrlArchiveKey
        {
            get { return mCtrlArchiveKey; }
            set { mCtrlArchiveKey = value; }
        }
        private string mBudgetArchiveKey;

        public string BudgetArchiveKey
        {
            get { return mBudgetArchiveKey; }
            set { mBudgetArchiveKey = value; }
        }
        /// <summary>
        /// Starts as an empty collection, so GetXml can check Count and ReadXml can fill it without
        /// first creating one.
        /// </summary>
        private CtrlContradistinguish_DetailCollection mCtrlContradistinguish_DetailCollection = new CtrlContradistinguish_DetailCollection();
        public CtrlContradistinguish_DetailCollection CtrlContradistinguish_DetailCollection
        {
            get { return mCtrlContradistinguish_DetailCollection; }
            set { mCtrlContradistinguish_DetailCollection = value; }
        }
        private string mStamp;

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }

        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // All five text elements must be present under the root, or SelectSingleNode returns
            // null and reading InnerText throws. The detail collection element must exist even
            // when it is empty.
            xmlDoc.LoadXml(strXml);
            XmlElement root = xmlDoc.DocumentElement;

            this.ID = Convert.ToString(root.SelectSingleNode("ID").InnerText);
            this.AccountID = Convert.ToString(root.SelectSingleNode("AccountID").InnerText);
            this.CtrlArchiveKey = Convert.ToString(root.SelectSingleNode("CtrlArchiveKey").InnerText);
            this.BudgetArchiveKey = Convert.ToString(root.SelectSingleNode("BudgetArchiveKey").InnerText);

            // An empty collection element is skipped, which leaves the current details untouched.
            // Otherwise its inner markup is passed to the collection.
            if (Convert.ToString(root.SelectSingleNode("CtrlContradistinguish_DetailCollection").InnerXml) != "")
            {
                this.CtrlContradistinguish_DetailCollection.ReadXml(Convert.ToString(root.SelectSingleNode("CtrlContradistinguish_DetailCollection").InnerXml));
            }
            this.Stamp = Convert.ToString(root.SelectSingleNode("Stamp").InnerText);
        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<CtrlContradistinguish_Master></CtrlContradistinguish_Master>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlNode node;

            // Every string property must be non-null here, since ToString on a null property
            // throws.
            node = xmlDoc.CreateElement("ID");
            node.InnerText = this.ID.ToString();
            root.AppendChild(node);
            node = null;

            node = xmlDoc.CreateElement("AccountID");
            node.InnerText = this.AccountID.ToString();
            root.AppendChild(node);
            node = null;

            node = xmlDoc.CreateElement("CtrlArchiveKey");
            node.InnerText = this.CtrlArchiveKey.ToString();
            root.AppendChild(node);
            node = null;

            node = xmlDoc.CreateElement("BudgetArchiveKey");
            node.InnerText = this.BudgetArchiveKey.ToString();
            root.AppendChild(node);
            node = null;

            node = xmlDoc.CreateElement("CtrlContradistinguish_DetailCollection");
            // An empty collection yields an empty element, which ReadXml recognises by its empty
            // InnerXml and skips.
            if (this.CtrlContradistinguish_DetailCollection.Count > 0)
            {
                node.InnerXml = this.CtrlContradistinguish_DetailCollection.GetXml();
            }
            else
            {
                node.InnerText = "";
            }
            root.AppendChild(node);
            node = null;

            node = xmlDoc.CreateElement("Stamp");
            node.InnerText = this.Stamp.ToString();
            root.AppendChild(node);
            node = null;
            // Returns the document markup without an XML declaration, since none was loaded.
            return (xmlDoc.InnerXml);
        }
    }
}
