/*
 * Models alert formulas and converts them to and from XML. An AlertFormula holds its message,
 * expression and flags, plus two child collections. AlertUsers is keyed by user code and
 * AlertItems by a derived item id, and both are created on first access with the formula's AlertID
 * at that moment. AlertFormulas keeps formulas in a dictionary keyed by AlertID and also in an
 * ArrayList that preserves insertion order. ReadXml builds formulas row by row and calls Add, and
 * GetXml walks the ordered list to write the same row layout. Lookups use the dictionary and
 * output order uses the list, so every change must update both.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.BO.Alert
{
    /// <summary>
    /// Holds one alert definition; apart from the two lazily created child collections and the
    /// computed Key, every property is a plain field accessor.
    /// </summary>
    public class AlertFormula
    {
        private string mAlertID;
        private string mSourceName;
        private int mOrder;
        private string mMessage;
        private string mExpr;
        private bool mIsRealTime;
        /// <summary>
        /// The stamp starts as an empty string, while every other string field starts null.
        /// </summary>
        private string mStamp = "";

        private AlertUsers mUsers;        
        private AlertItems mItems;

        public AlertUsers Users
        {
            get
            {
                // Created on first read with whatever AlertID is set at that moment, and the
                // collection keeps that id even if AlertID changes later, so set AlertID before
                // touching Users or Items.
                if (mUsers == null)
                {
                    mUsers = new AlertUsers(this.mAlertID);
                }
                return mUsers;
            }
            set
            {
                // Assigning a collection skips lazy creation; assigning null makes the next read
                // build a fresh empty one.
                mUsers = value;
            }
        }
        public AlertItems Items
        {
            get
            {
                // Same lazy creation as Users, capturing the current AlertID.
                if (mItems == null)
                {
                    mItems = new AlertItems(this.mAlertID);
                }
                return mItems;
            }
            set
            {
                mItems = value;
            }
        }
        public string SourceName
        {
            get
            {
                return mSourceName;
            }
            set
            {
                mSourceName = value;
            }
        }
        public string AlertID
        {
            get
            {
                return mAlertID;
            }
            set
            {
                mAlertID = value;
            }
        }
        public int Order
        {
            get
            {
                return mOrder;
            }
            set
            {
                mOrder = value;
            }
        }
        public string Message
        {
            get
            {
                return mMessage;
            }
            set
            {
                mMessage = value;
            }
        }
        public string Expression
        {
            get
            {
                return mExpr;
            }
            set
            {
                mExpr = value;
            }
        }
        public bool IsRealTime
        {
            get
            {
                return this.mIsRealTime;
            }
            set
            {
                this.mIsRealTime = value;
            }
        }
        public string Stamp
        {
            get
            {
                return mStamp;
            }
            set
            {
                mStamp = value;
            }
        }
        public string Key
        {
            get
            {
                // Joins Message and Expression with a single quote, e.g. Message "Over limit" and
                // Expression "A>B" give "Over limit'A>B"; a null part contributes an empty string.
                return this.Message + "'" + this.Expression;
            }
        }
      
    }
    /// <summary>
    /// Backed by two structures: the DictionaryBase hashtable for lookup by AlertID, and _formulas
    /// for the order in which formulas were added.
    /// </summary>
    public class AlertFormulas : DictionaryBase
    {
        /// <summary>
        /// Holds the same objects as the dictionary values, in insertion order; GetXml writes rows
        /// in this order.
        /// </summary>
        private ArrayList _formulas = new ArrayList();
        public AlertFormulas()
        {

        }

        public void Add(AlertFormula obj)
        {
            // Dictionary.Add runs first, so a duplicate or null AlertID throws before the list is
            // touched and both structures stay in step.
            Dictionary.Add(obj.AlertID, obj);
            _formulas.Add(obj);
        }
        public void Remove(string sAlertID)
        {
            // Looks up the object before its key is removed, because the list removes by
            // reference; an unknown id gives null from the lookup, and then neither call changes
            // anything.
            _formulas.Remove(Dictionary[sAlertID]);
            Dictionary.Remove(sAlertID);
        }
        public bool Contains(string sAlertID)
        {
            return Dictionary.Contains(sAlertID);
        }
        public AlertFormula this[string sAlertID]
        {
            get
            {
                // Returns null for an unknown id rather than throwing.
                return (AlertFormula)Dictionary[sAlertID];
            }
            set
            {
                // The indexer setter keeps the ordered list in step with the dictionary: an
                // existing entry is replaced in place, a new one is appended.
                int i = Dictionary.Contains(sAlertID) ? _formulas.IndexOf(Dictionary[sAlertID]) : -1;
                Dictionary[sAlertID] = value;
                if (i >= 0) _formulas[i] = value; else _formulas.Add(value);
            }
        }
        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }
        /// <summary>
        /// Hides DictionaryBase's enumerator, which yields DictionaryEntry pairs, so foreach gets
        /// AlertFormula values directly; this follows hashtable order, not insertion order.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return Dictionary.Values.GetEnumerator();
        }
        /// <summary>
        /// Each child of the document element is one formula row that needs AlertID, SourceName,
        /// Message, IsRealTime, Expression and Stamp children; if one is missing, SelectSingleNode
        /// returns null and reading InnerText throws. Order is not read, so loaded formulas keep 0.
        /// </summary>
        public void ReadXml(XmlDocument docAlertFormula)
        {
            XmlElement root = docAlertFormula.DocumentElement;
            foreach (XmlNode xrow in root.ChildNodes)
            {
                AlertFormula formula = new AlertFormula();
                formula.AlertID = xrow.SelectSingleNode("AlertID").InnerText;
                // A blank id is replaced by a fresh GUID before Users or Items is first read, so
                // both collections capture the final id.
                if (formula.AlertID == "")
                {
                    formula.AlertID = System.Guid.NewGuid().ToString();
                }
                formula.SourceName = xrow.SelectSingleNode("SourceName").InnerText;
                formula.Message = xrow.SelectSingleNode("Message").InnerText;
                // Lower-casing makes this match the "True" that GetXml writes through
                // bool.ToString; any other text, including "1", reads as false.
                if (xrow.SelectSingleNode("IsRealTime").InnerText.ToLower() == "true")
                    formula.IsRealTime = true;
                else
                    formula.IsRealTime = false;
                formula.Expression = xrow.SelectSingleNode("Expression").InnerText;
                formula.Stamp = xrow.SelectSingleNode("Stamp").InnerText;

                // The Users and Items sections are optional; when present, each user needs
                // UserCode and AlertModes children.
                XmlNode users = xrow.SelectSingleNode("Users");
                if (users != null)
                {
                    foreach (XmlNode xuser in users.ChildNodes)
                    {
                        AlertUser user = new AlertUser();
                        user.UserCode = xuser.SelectSingleNode("UserCode").InnerText;
                        
                        AlertModes modes = new AlertModes();
                        XmlNode xmodes = xuser.SelectSingleNode("AlertModes");
                        // Each child of AlertModes becomes one mode string, in document order;
                        // UserName is not read here.
                        foreach (XmlNode xmode in xmodes)
                        {
                            modes.Add(xmode.InnerText);
                        }
                        user.AlertModes = modes;
                        // AlertUsers.Add throws AppException if the same UserCode appears twice in
                        // one row.
                        formula.Users.Add(user);
                    }
                }
                XmlNode items = xrow.SelectSingleNode("Items");
                if (items != null)
                {
                    foreach (XmlNode MyNode in items.ChildNodes)
                    {
                        // PKID is not read from the XML; Add derives it from ItemCode and
                        // TargetCode, which is why both are set before the call, and a repeated
                        // pair replaces the earlier item.
                        AlertItem item = new AlertItem();
                        item.ItemCode = MyNode.SelectSingleNode("ItemCode").InnerText;
                        item.TargetCode = MyNode.SelectSingleNode("TargetCode").InnerText;

                        formula.Items.Add(item);
                    }
                }
                // A row whose AlertID is already present makes Dictionary.Add throw, which stops
                // the load partway and keeps the rows added so far.
                this.Add(formula);
                formula = null;
            }
        }
        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            this.ReadXml(doc);
        }
        /// <summary>
        /// Writes one row element per formula in insertion order, with children AlertID,
        /// SourceName, Order, Message, Expression, IsRealTime, Stamp, Users and Items, and returns
        /// the serialized string.
        /// </summary>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<root></root>");
            XmlElement root = doc.DocumentElement;

            foreach (AlertFormula formula in _formulas)
            {
                XmlElement nodeRow = doc.CreateElement("row");
                XmlNode node = doc.CreateElement("AlertID");
                node.InnerText = formula.AlertID;
                nodeRow.AppendChild(node);
                node = doc.CreateElement("SourceName");
                // Calling ToString requires SourceName to be non-null.
                node.InnerText = formula.SourceName.ToString();
                nodeRow.AppendChild(node);
                node = doc.CreateElement("Order");
                node.InnerText = formula.Order.ToString();
                nodeRow.AppendChild(node);
                node = doc.CreateElement("Message");
                node.InnerText = formula.Message;
                nodeRow.AppendChild(node);
                node = doc.CreateElement("Expression");
                node.InnerText = formula.Expression;
                nodeRow.AppendChild(node);
                node = doc.CreateElement("IsRealTime");
                // bool.ToString gives "True" or "False", which ReadXml accepts case-insensitively.
                node.InnerText = formula.IsRealTime.ToString();
                nodeRow.AppendChild(node);
                node = doc.CreateElement("Stamp");
                node.InnerText = formula.Stamp;
                nodeRow.AppendChild(node);

                // Users and Items elements are always written, even when empty; reading
                // formula.Users here also creates an empty collection on a formula that had none.
                node = doc.CreateElement("Users");
                foreach (AlertUser user in formula.Users)
                {
                    XmlNode nodeUser = doc.CreateElement("User");
                    XmlNode nodeTmp;
                    nodeTmp = doc.CreateElement("UserCode");
                    nodeTmp.InnerText = user.UserCode;
                    nodeUser.AppendChild(nodeTmp);

                    // UserName is written even though ReadXml does not read it back.
                    nodeTmp = doc.CreateElement("UserName");
                    nodeTmp.InnerText = user.UserName;
                    nodeUser.AppendChild(nodeTmp);

                    nodeTmp = doc.CreateElement("AlertModes");
                    foreach (string mode in user.AlertModes)
                    {
                        XmlNode nodeMode = doc.CreateElement("AlertMode");
                        nodeTmp.AppendChild(nodeMode);
                        nodeMode.InnerText = mode;
                    }
                    nodeUser.AppendChild(nodeTmp);
                    node.AppendChild(nodeUser);
                }
                nodeRow.AppendChild(node);

                node = doc.CreateElement("Items");
                foreach (AlertItem item in formula.Items)
                {
                    XmlNode nodeItem = doc.CreateElement("Item");
                    XmlNode nodeTmp;
                    // Reading PKID here fixes its cached value from the current ItemCode and
                    // TargetCode if it was still empty.
                    nodeTmp = doc.CreateElement("PKID");
                    nodeTmp.InnerText = item.PKID;
                    nodeItem.AppendChild(nodeTmp);

                    nodeTmp = doc.CreateElement("ItemCode");
                    nodeTmp.InnerText = item.ItemCode;
                    nodeItem.AppendChild(nodeTmp);

                    nodeTmp = doc.CreateElement("TargetCode");
                    nodeTmp.InnerText = item.TargetCode;
                    nodeItem.AppendChild(nodeTmp);

                    node.AppendChild(nodeItem);
                }

                nodeRow.AppendChild(node);

                root.AppendChild(nodeRow);
            }
            return doc.InnerXml;
        }
    }

    /// <summary>
    /// Ordered list of mode strings; duplicates are kept, and there is no way to remove one.
    /// </summary>
    public class AlertModes:IEnumerable
    {
        private ArrayList _modes = new ArrayList();
        public void Add(string mode)
        {
            _modes.Add(mode);
        }
        public IEnumerator GetEnumerator()
        {
            return _modes.GetEnumerator();
        }

    }
    public class AlertUser
    {
        private string mUserCode;
        private string mUserName;
        private AlertModes _modes;
        public string UserName
        {
            get
            {
                return mUserName;
            }
            set
            {
                mUserName = value;
            }
        }
        public string UserCode
        {
            get
            {
                return mUserCode;
            }
            set
            {
                mUserCode = value;
            }
        }
        public AlertModes AlertModes
        {
            get
            {
                // Created empty on first read, so callers can enumerate without a null check.
                if (_modes == null)
                {
                    _modes = new AlertModes();
                }
                return _modes;              
            }
            set
            {
                _modes = value;
            }
        }

    }
    /// <summary>
    /// Users keyed by UserCode; AlertID is only stored, taken from the owning formula when the
    /// collection was created.
    /// </summary>
    public class AlertUsers : DictionaryBase
    {
        private string mAlertID;

        public string AlertID
        {
            get
            {
                return mAlertID;
            }
        }
        public AlertUsers(string sAlertID)
        {
            this.mAlertID = sAlertID;
        }

        public void Add(AlertUser obj)
        {
            
            // Rejects a second user with the same code instead of replacing it; a null UserCode
            // makes the hashtable throw.
            if (!Dictionary.Contains(obj.UserCode))
            {
                Dictionary.Add(obj.UserCode, obj);
            }
            else
            {
                throw new AppException("通知对象不能重复!");
            }
        }
        public void Remove(string sUserCode)
        {
            Dictionary.Remove(sUserCode);
        }
        public bool Contains(string sUserCode)
        {
            return Dictionary.Contains(sUserCode);
        }
        public AlertUser this[string sUserCode]
        {
            get
            {
                return (AlertUser)Dictionary[sUserCode];
            }
            set
            {
                // Unlike Add, the setter overwrites or inserts without a duplicate check, and the
                // key need not match the user's UserCode.
                Dictionary[sUserCode] = value;
            }
        }
        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }
        public new IEnumerator GetEnumerator()
        {
            // Yields AlertUser values rather than DictionaryEntry pairs, in hashtable order.
            return Dictionary.Values.GetEnumerator();
        }

    }
    
    /// <summary>
    /// Identified by PKID, which is derived from ItemCode and TargetCode rather than assigned.
    /// </summary>
    public class AlertItem
    {
        private string mPKID;
        private string mItemCode;
        private string mTargetCode;
        public string PKID
        {
            get
            {
                // Computed on the first read while still empty, e.g. ItemCode "A01" and TargetCode
                // "T5" give "A01#T5". After that the value is cached, so later changes to ItemCode
                // or TargetCode leave it as it was, and there is no setter.
                if ((this.mPKID == null) || (this.mPKID == ""))
                {
                    this.mPKID = mItemCode + "#" + mTargetCode;
                }
                return mPKID;
            }
        }
        public string ItemCode
        {
            get
            {
                return mItemCode;
            }
            set
            {
                mItemCode = value;
            }
        }
        public string TargetCode
        {
            get
            {
                return mTargetCode;
            }
            set
            {
                mTargetCode = value;
            }
        }        
    }

    public class AlertItems : DictionaryBase
    {
        private string mAlertID;

        public string AlertID
        {
            get
            {
                return this.mAlertID;
            }
        }
        public AlertItems(string sAlertID)
        {
            this.mAlertID = sAlertID;
        }

        public void Add(AlertItem obj)
        {
            // Unlike AlertUsers.Add, a repeated PKID replaces the stored item instead of throwing;
            // reading PKID here fixes its value for this item.
            if (!Dictionary.Contains(obj.PKID))
            {
                Dictionary.Add(obj.PKID, obj);
            }
            else
            {
                Dictionary[obj.PKID] = obj;
            }
        }
        public void Remove(string sPKID)
        {
            Dictionary.Remove(sPKID);
        }
        public bool Contains(string sPKID)
        {
            return Dictionary.Contains(sPKID);
        }
        public AlertItem this[string sPKID]
        {
            get
            {
                return (AlertItem)Dictionary[sPKID];

            }
            set
            {
                Dictionary[sPKID] = value;
            }
        }
        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }
        public new IEnumerator GetEnumerator()
        {
            // Yields AlertItem values rather than DictionaryEntry pairs, in hashtable order.
            return Dictionary.Values.GetEnumerator();
        }

    }
}
