/*
 * Holds in-memory business objects for a budgeting module as keyed collections and converts them
 * to and from XML strings. Three of the collections pair a DictionaryBase hashtable keyed by code
 * with a Values ArrayList that fixes the order of enumeration and of positional access, and each
 * of their mutators updates both stores. The activity-define collection adds a third hashtable
 * that maps each entry's composite content key to its PKID, so a duplicate by content can be found
 * under a different PKID. The target collection instead keeps two parallel ArrayLists aligned by
 * position. ItemCollection can also build a nested tree XML by placing each item under the longest
 * item code already emitted that is a prefix of its own. The remaining classes are plain data
 * holders, one of which maps a job frequency to SQL Server Agent freq_type codes.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections.Generic;

namespace SELSARO.U8.Budget.BO
{
    #region 安全管理
    /// <summary>
    /// 菜单项角色对应集合类
    /// </summary>
    public class WF_ActivityDefineCollection : DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Insertion-ordered list of the same objects held in Dictionary. Enumeration, the int
        /// indexer and GetXml follow this order, so it must change in step with Dictionary and
        /// OnlyIndex.
        /// </summary>
        private ArrayList mValues;
        /// <summary>
        /// Activity PKID given at construction and passed on to the copy made by
        /// GetDefinesByUserID; entries carry their own ActPKID, which this value does not override.
        /// </summary>
        private string mActPKID;
        public string ActPKID
        {
            get { return mActPKID; }
            set { mActPKID = value; }
        }
        public WF_ActivityDefineCollection(string actPKID)
        {
            mActPKID = actPKID;
        }
        /// <summary>
        /// Maps each entry's GetKey() composite string to its PKID, which lets Contains detect an
        /// entry with the same content stored under another PKID.
        /// </summary>
        private Hashtable mOnlyIndex;
        private Hashtable OnlyIndex
        {
            get
            {
                if (mOnlyIndex == null)
                    mOnlyIndex = new Hashtable();
                return mOnlyIndex;
            }
        }
        /// <summary>
        /// Registers the entry in all three stores. Dictionary.Add and Hashtable.Add throw
        /// ArgumentException when the PKID or the composite key is already present.
        /// </summary>
        public void Add(WF_ActivityDefine obj)
        {
            Dictionary.Add(obj.PKID, obj);
            Values.Add(obj);
            OnlyIndex.Add(obj.GetKey(), obj.PKID);
        }
        /// <summary>
        /// 通过UserID获取权限
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public WF_ActivityDefineCollection GetDefinesByUserID(string userID)
        {
            // The copy holds references to the same WF_ActivityDefine objects, so editing an item
            // through it also edits the item in this collection.
            WF_ActivityDefineCollection collection = new WF_ActivityDefineCollection(ActPKID);
            foreach (WF_ActivityDefine item in this)
            {
                if (item.UserID == userID)
                    collection.Add(item);
            }
            return collection;
        }
        /// <summary>
        /// Returns Code1 of each entry owned by userID in insertion order, with duplicates kept; an
        /// unmatched user gives an empty list.
        /// </summary>
        public ArrayList GetCode1ListByUserID(string userID)
        {
            ArrayList list = new ArrayList();
            foreach (WF_ActivityDefine item in this)
            {
                if (item.UserID == userID)
                    list.Add(item.Code1);
            }
            return list;
        }
        /// <summary>
        /// Same filter as GetCode1ListByUserID, collecting Code2 instead.
        /// </summary>
        public ArrayList GetCode2ListByUserID(string userID)
        {
            ArrayList list = new ArrayList();
            foreach (WF_ActivityDefine item in this)
            {
                if (item.UserID == userID)
                    list.Add(item.Code2);
            }
            return list;
        }
        /// <summary>
        /// Same filter as GetCode1ListByUserID, collecting Code3 instead.
        /// </summary>
        public ArrayList GetCode3ListByUserID(string userID)
        {
            ArrayList list = new ArrayList();
            foreach (WF_ActivityDefine item in this)
            {
                if (item.UserID == userID)
                    list.Add(item.Code3);
            }
            return list;
        }
        /// <summary>
        /// Merges the AuthString flags of all entries for userID into a list of 1-based position
        /// strings. A '1' at index i yields (i+1) as text and any other character adds nothing. For
        /// AuthString "1011" the result is "1", "3", "4"; a second entry "0110" then adds only "2",
        /// because IndexOf skips ids already present.
        /// </summary>
        public ArrayList GetAuthListByUserID(string userID)
        {
            ArrayList list = new ArrayList(10);
            foreach (WF_ActivityDefine item in this)
            {
                if (item.UserID == userID)
                {
                    for (int i = 0; i < item.AuthString.Length; i++)
                    {
                        string authId = Convert.ToString(i + 1);
                        if (list.IndexOf(authId) == -1)
                        {
                            if (item.AuthString[i] == '1')
                            {
                                list.Add(authId);
                            }
                        }
                    }
                }
            }
            // ArrayList.Sort compares the string ids with the default comparer, so the ordering is
            // textual rather than numeric.
            list.Sort();
            return list;
        }
        /// <summary>
        /// PKIDs are gathered in a first pass and removed in a second because Remove edits Values.
        /// Changing an ArrayList while its enumerator is active makes the next MoveNext throw
        /// InvalidOperationException.
        /// </summary>
        public void DeleteByUserID(string userID)
        {
            ArrayList list = new ArrayList();
            foreach (WF_ActivityDefine item in this)
            {
                if (item.UserID == userID)
                    list.Add(item.PKID);
            }
            foreach (string item in list)
            {
                Remove(item);
            }
        }
        /// <summary>
        /// ArrayList holding the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ArrayList Values
        {
            // Created on first access, so each member can use it without any setup in the
            // constructor.
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// List of the keys of the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ICollection Keys
        {
            get
            {
                return this.Dictionary.Keys;
            }
        }

        /// <summary>
        /// pkid must be present. For an unknown key this[pkid] returns null and GetKey() throws
        /// NullReferenceException before anything is removed. Both earlier lookups read the entry
        /// through Dictionary, so Dictionary is emptied last.
        /// </summary>
        public void Remove(string pkid)
        {
            OnlyIndex.Remove(this[pkid].GetKey());
            Values.Remove((WF_ActivityDefine)Dictionary[pkid]);
            Dictionary.Remove(pkid);
        }
        /// <summary>
        /// Empties all three stores together, so that Values and OnlyIndex never keep entries that
        /// Dictionary no longer has.
        /// </summary>
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
            OnlyIndex.Clear();
        }
        /// <summary>
        /// Checks the PKID only; Contains(WF_ActivityDefine) tests by content instead.
        /// </summary>
        public bool Contains(string pkid)
        {
            return Dictionary.Contains(pkid);
        }
        /// <summary>
        /// Content check: true when any entry, under any PKID, has the same GetKey() string.
        /// </summary>
        public bool Contains(WF_ActivityDefine obj)
        {
            return OnlyIndex.Contains(obj.GetKey());
        }
        /// <summary>
        /// Duplicate check for editing an existing entry, true only when a different PKID already
        /// holds the same composite key. If key K maps to "A", Contains(obj, "A") is false because
        /// the match is the entry itself, while Contains(obj, "B") is true.
        /// </summary>
        public bool Contains(WF_ActivityDefine obj, string pkid)
        {
            if (OnlyIndex.Contains(obj.GetKey()))
            {
                if (OnlyIndex[obj.GetKey()].ToString() == pkid)
                {
                    return false;
                }
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The getter returns null for an unknown pkid. The setter replaces an existing entry in
        /// its Values slot and drops its old composite key from OnlyIndex, while a new pkid is
        /// appended. OnlyIndex is written by indexer assignment, so a composite key already held by
        /// another PKID is remapped to this one instead of throwing.
        /// </summary>
        public WF_ActivityDefine this[string pkid]
        {
            get
            {
                return ((WF_ActivityDefine)(Dictionary[pkid]));
            }
            set
            {
                if (Dictionary.Contains(pkid))
                {
                    WF_ActivityDefine old = (WF_ActivityDefine)Dictionary[pkid];
                    OnlyIndex.Remove(old.GetKey());
                    Values[Values.IndexOf(old)] = value;
                }
                else
                    Values.Add(value);
                Dictionary[pkid] = value;
                OnlyIndex[value.GetKey()] = pkid;
            }
        }

        /// <summary>
        /// Positional access into Values; throws ArgumentOutOfRangeException outside 0..Count-1.
        /// </summary>
        public WF_ActivityDefine this[int index]
        {
            get
            {
                return (WF_ActivityDefine)Values[index];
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
        /// Enumerates Values, so foreach over the collection yields WF_ActivityDefine objects in
        /// insertion order rather than DictionaryEntry pairs.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.Values.GetEnumerator();
        }

        /// <summary>
        /// 从XML加载集合
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            // Appends to the current contents without clearing them. Each child of the root
            // element becomes one entry, and a missing child element makes SelectSingleNode return
            // null so the InnerText access throws. AuthString is not part of the format, so loaded
            // entries keep it empty.
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml(strXml);
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            foreach (System.Xml.XmlNode vNode in xElement.ChildNodes)
            {
                WF_ActivityDefine obj = new WF_ActivityDefine();

                obj.PKID = System.Convert.ToString(vNode.SelectSingleNode("PKID").InnerText);
                obj.ActPKID = System.Convert.ToString(vNode.SelectSingleNode("ActPKID").InnerText);
                obj.UserID = System.Convert.ToString(vNode.SelectSingleNode("UserID").InnerText);
                obj.Key1 = System.Convert.ToString(vNode.SelectSingleNode("Key1").InnerText);
                obj.Code1 = System.Convert.ToString(vNode.SelectSingleNode("Code1").InnerText);
                obj.Key2 = System.Convert.ToString(vNode.SelectSingleNode("Key2").InnerText);
                obj.Code2 = System.Convert.ToString(vNode.SelectSingleNode("Code2").InnerText);
                obj.Key3 = System.Convert.ToString(vNode.SelectSingleNode("Key3").InnerText);
                obj.Code3 = System.Convert.ToString(vNode.SelectSingleNode("Code3").InnerText);
                obj.Key4 = System.Convert.ToString(vNode.SelectSingleNode("Key4").InnerText);
                obj.Code4 = System.Convert.ToString(vNode.SelectSingleNode("Code4").InnerText);
                obj.Stamp = System.Convert.ToString(vNode.SelectSingleNode("Stamp").InnerText);
                // Add rejects a repeated PKID or composite key, so a duplicate record stops the
                // load and leaves the earlier records already added.
                this.Add(obj);
                obj = null;
            }
        }

        /// <summary>
        /// Writes each entry in Values order as a WF_ActivityDefine element under a
        /// WF_ActivityDefines root. Every field is read with ToString(), so PKID, ActPKID and
        /// UserID, which start null, must be set first; AuthString is not written.
        /// </summary>
        public string GetXml()
        {
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml("<WF_ActivityDefines></WF_ActivityDefines>");
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            foreach (WF_ActivityDefine obj in Values)
            {
                System.Xml.XmlElement vElement = vXml.CreateElement("WF_ActivityDefine");

                System.Xml.XmlNode vNode = vXml.CreateElement("PKID");
                vNode.InnerText = obj.PKID.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("ActPKID");
                vNode.InnerText = obj.ActPKID.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("UserID");
                vNode.InnerText = obj.UserID.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Key1");
                vNode.InnerText = obj.Key1.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Code1");
                vNode.InnerText = obj.Code1.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Key2");
                vNode.InnerText = obj.Key2.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Code2");
                vNode.InnerText = obj.Code2.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Key3");
                vNode.InnerText = obj.Key3.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Code3");
                vNode.InnerText = obj.Code3.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Key4");
                vNode.InnerText = obj.Key4.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Code4");
                vNode.InnerText = obj.Code4.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Stamp");
                vNode.InnerText = obj.Stamp.ToString();
                vElement.AppendChild(vNode);
                vNode = null;

                xElement.AppendChild(vElement);
            }
            return vXml.InnerXml;
        }
    }
    /// <summary>
    /// 菜单项角色对应类
    /// </summary>
    public class WF_ActivityDefine
    {
        #region 属性声明

        /// <summary>
        /// PKID, ActPKID and UserID start null, while the Key/Code fields, Stamp and AuthString
        /// start empty.
        /// </summary>
        private string mPKID;
        private string mActPKID;
        private string mUserID;
        private string mKey1 = "";
        private string mCode1 = "";
        private string mKey2 = "";
        private string mCode2 = "";
        private string mKey3 = "";
        private string mCode3 = "";
        private string mKey4 = "";
        private string mCode4 = "";
        private string mStamp = "";
        private string mAuthString = "";

        #endregion

        /// <summary>
        /// Composite identity used by OnlyIndex: ActPKID, UserID and the four Key/Code pairs, each
        /// followed by '#'. ActPKID "A", UserID "u", Key1 "k", Code1 "c" and the rest empty give
        /// "A#u#k#c#######". PKID, Stamp and AuthString are excluded, so two entries that differ
        /// only in those count as duplicates.
        /// </summary>
        public string GetKey()
        {
            return mActPKID + "#" + mUserID + "#" + mKey1 + "#" + mCode1 + "#" + mKey2 + "#" + mCode2 + "#" + mKey3 + "#" + mCode3 + "#" + mKey4 + "#" + mCode4 + "#";
        }

        /// <summary>
        /// GetKey without ActPKID and UserID, so entries of different activities or users that have
        /// equal key/code values share it. The values above give "k#c#######".
        /// </summary>
        public string GetDataKey()
        {
            return mKey1 + "#" + mCode1 + "#" + mKey2 + "#" + mCode2 + "#" + mKey3 + "#" + mCode3 + "#" + mKey4 + "#" + mCode4 + "#";
        }
        /// <summary>
        /// One character per permission position, read by GetAuthListByUserID, where '1' at index i
        /// grants id i+1.
        /// </summary>
        public string AuthString
        {
            get { return mAuthString; }
            set { mAuthString = value; }
        }

        #region 构造函数

        public WF_ActivityDefine()
        {
        }
        #endregion

        #region 属性访问函数

        public string PKID
        {
            get { return mPKID; }
            set { mPKID = value; }
        }

        public string ActPKID
        {
            get { return mActPKID; }
            set { mActPKID = value; }
        }

        public string UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }

        public string Key1
        {
            get { return mKey1; }
            set { mKey1 = value; }
        }

        public string Code1
        {
            get { return mCode1; }
            set { mCode1 = value; }
        }

        public string Key2
        {
            get { return mKey2; }
            set { mKey2 = value; }
        }

        public string Code2
        {
            get { return mCode2; }
            set { mCode2 = value; }
        }

        public string Key3
        {
            get { return mKey3; }
            set { mKey3 = value; }
        }

        public string Code3
        {
            get { return mCode3; }
            set { mCode3 = value; }
        }

        public string Key4
        {
            get { return mKey4; }
            set { mKey4 = value; }
        }

        public string Code4
        {
            get { return mCode4; }
            set { mCode4 = value; }
        }

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
        #endregion
    }
    #endregion

    #region 指标项
    /// <summary>
    /// Target集合类
    /// </summary>
    public class TargetCollection
    {
        /// <summary>
        /// Set only by the one-argument constructor and read-only afterwards; the parameterless
        /// constructor leaves it null.
        /// </summary>
        private string mTargetGroupCode;
        /// <summary>
        /// Keys and Values are parallel lists, with Keys[i] holding the Code of the BudgetTarget at
        /// Values[i]. Duplicate codes are allowed, and lookups by code find the first one.
        /// </summary>
        private ArrayList mKeys;
        private ArrayList mValues;
        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear()
        {
            Keys.Clear();
            Values.Clear();
        }
        /// <summary>
        /// 指标组编码
        /// </summary>
        public string TargetGroupCode
        {
            get { return mTargetGroupCode; }
        }
        public TargetCollection(string sTargetGroupCode)
        {
            mTargetGroupCode = sTargetGroupCode;
        }
        public TargetCollection()
        {
        }
        /// <summary>
        /// Appends the code and the object at the same position, which keeps the two lists aligned.
        /// There is no duplicate check.
        /// </summary>
        public void Add(BudgetTarget obj)
        {
            Keys.Add(obj.Code);
            Values.Add(obj);
        }

        /// <summary>
        /// ArrayList holding the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ArrayList Keys
        {
            get
            {
                if (mKeys == null)
                {
                    mKeys = new ArrayList();
                }
                return mKeys;
            }
        }
        /// <summary>
        /// ArrayList holding the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }
        /// <summary>
        /// 移除指标
        /// </summary>
        /// <param name="sCode">指标编码</param>
        public void Remove(string sCode)
        {
            // The index is looked up before Keys.Remove deletes the code, and both calls act on
            // the first occurrence, so the lists stay aligned. An absent code gives index -1, and
            // RemoveAt then throws ArgumentOutOfRangeException.
            Values.RemoveAt(Keys.IndexOf(sCode));
            Keys.Remove(sCode);
        }
        /// <summary>
        /// 判断包含的指标
        /// </summary>
        /// <param name="sCode"></param>
        /// <returns></returns>
        public bool Contains(string sCode)
        {
            if (Keys.IndexOf(sCode) >= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// An absent code gives index -1, and Values[-1] throws ArgumentOutOfRangeException, so
        /// call Contains first.
        /// </summary>
        public BudgetTarget this[string sCode]
        {
            get
            {
                return (BudgetTarget)Values[Keys.IndexOf(sCode)];
            }
        }

        public BudgetTarget this[int index]
        {
            get
            {
                return (BudgetTarget)Values[index];
            }
        }

        public int Count
        {
            get
            {
                return this.Values.Count;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        /// <summary>
        /// 从Xml中装载集合
        /// </summary>
        /// <param name="strXml"></param>
        public void LoadXml(string strXml)
        {
            // Appends one BudgetTarget for each child of the root element, reading TargetCode,
            // TargetName and TargetAlias; existing entries are kept.
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml(strXml);
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            foreach (System.Xml.XmlNode vNode in xElement.ChildNodes)
            {
                BudgetTarget obj = new BudgetTarget();
                obj.Code = vNode.SelectSingleNode("TargetCode").InnerText;
                obj.Name = vNode.SelectSingleNode("TargetName").InnerText;
                obj.Alias = vNode.SelectSingleNode("TargetAlias").InnerText;
                Add(obj);
                obj = null;
            }
        }
        /// <summary>
        /// 为Xml生成内容
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            // Inverse of LoadXml: a Targets root with one Target element for each object, in
            // Values order.
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml("<Targets></Targets>");
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            foreach (BudgetTarget obj in Values)
            {
                System.Xml.XmlElement vElement = vXml.CreateElement("Target");
                System.Xml.XmlNode vNode = vXml.CreateElement("TargetCode");
                vNode.InnerText = obj.Code;
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("TargetName");
                vNode.InnerText = obj.Name;
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("TargetAlias");
                vNode.InnerText = obj.Alias;
                vElement.AppendChild(vNode);
                vNode = null;
                xElement.AppendChild(vElement);
            }
            return vXml.InnerXml;
        }
    }
    #endregion

    #region 预算关系

    /// <summary>
    /// 树型结构的数据集
    /// </summary>
    public class ItemRelation
    {
        #region 构造函数
        public ItemRelation()
        {
        }
        #endregion

        #region 属性访问函数

        private int mOrder;

        public int Order
        {
            get { return mOrder; }
            set { mOrder = value; }
        }

        private string mLeftItemCode;

        public string LeftItemCode
        {
            get { return mLeftItemCode; }
            set { mLeftItemCode = value; }
        }

        private string mLeftGroupCode;

        public string LeftGroupCode
        {
            get { return mLeftGroupCode; }
            set { mLeftGroupCode = value; }
        }

        /// <summary>
        /// The organ codes start empty, while the item codes, group codes and Stamp start null.
        /// </summary>
        private string mLeftOrganCode = "";

        public string LeftOrganCode
        {
            get { return mLeftOrganCode; }
            set { mLeftOrganCode = value; }
        }

        private string mRightItemCode;

        public string RightItemCode
        {
            get { return mRightItemCode; }
            set { mRightItemCode = value; }
        }

        private string mRightGroupCode;

        public string RightGroupCode
        {
            get { return mRightGroupCode; }
            set { mRightGroupCode = value; }
        }

        private string mRightOrganCode = "";

        public string RightOrganCode
        {
            get { return mRightOrganCode; }
            set { mRightOrganCode = value; }
        }

        private string mStamp;

        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
        #endregion
        /// <summary>
        /// Identity of a relation from the left and right item and group codes joined by '#', with
        /// no trailing separator; Order, the organ codes and Stamp are not included. Left "I1"/"G1"
        /// and right "I2"/"G2" give "I1#G1#I2#G2".
        /// </summary>
        public string GetKey()
        {
            return this.LeftItemCode + "#" + this.LeftGroupCode + "#" + this.RightItemCode + "#" + this.RightGroupCode;

        }
    }
    #endregion

    #region 科目
    /// <summary>
    /// 树型结构的数据集
    /// </summary>
    public class ItemCollection : System.Collections.DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Mirrors Dictionary, which is keyed by ItemCode, and fixes the order used by enumeration,
        /// the int indexer and both XML outputs.
        /// </summary>
        private ArrayList mValues;

        public ItemCollection()
        {
        }
        /// <summary>
        /// Dictionary.Add throws ArgumentException for an ItemCode already present, before Values
        /// is touched.
        /// </summary>
        public void Add(Item obj)
        {
            Dictionary.Add(obj.ItemCode, obj);
            Values.Add(obj);
        }
        /// <summary>
        /// ArrayList holding the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// List of the keys of the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ICollection Keys
        {
            get
            {
                return this.Dictionary.Keys;
            }
        }

        /// <summary>
        /// Values.Remove needs the object, so it is fetched from Dictionary before the key is
        /// removed. For an unknown code the Hashtable yields null, which ArrayList.Remove does not
        /// find, so nothing changes.
        /// </summary>
        public void Remove(string itemcode)
        {
            Values.Remove(((Item)(Dictionary[itemcode])));
            Dictionary.Remove(itemcode);
        }
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }
        public bool Contains(string itemcode)
        {
            return Dictionary.Contains(itemcode);
        }

        /// <summary>
        /// The getter returns null for an unknown code. The setter keys the entry by the itemcode
        /// argument, not by value.ItemCode: an existing key keeps its Values position and a new one
        /// is appended at the end.
        /// </summary>
        public Item this[string itemcode]
        {
            get
            {
                return ((Item)(Dictionary[itemcode]));
            }
            set
            {
                int i = Dictionary.Contains(itemcode) ? Values.IndexOf(Dictionary[itemcode]) : -1;
                Dictionary[itemcode] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        public Item this[int index]
        {
            get
            {
                return (Item)Values[index];
            }

            set
            {
                // Replaces the list slot and moves the Dictionary entry from the old code to the
                // new one.
                Dictionary.Remove(((Item)Values[index]).ItemCode);
                Values[index] = value;
                Dictionary[value.ItemCode] = value;
            }
        }

        public int Count
        {
            get
            {
                return this.Dictionary.Count;
            }
        }
        /// <summary>
        /// itemcode的集合
        /// </summary>
        public System.Collections.ArrayList ItemCodes
        {
            get
            {
                ArrayList alRet = new ArrayList();
                foreach (Item o in this)
                {
                    alRet.Add(o.ItemCode);
                }
                return alRet;
            }
        }

        /// <summary>
        /// Enumerates Values, so foreach yields Item objects in insertion order.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.Values.GetEnumerator();
        }

        /// <summary>
        /// 从XML加载集合
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            // Appends to the existing contents. End goes through Convert.ToBoolean, which accepts
            // the "True"/"False" text that GetXml writes, and Source goes through Convert.ToInt16.
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml(strXml);
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            foreach (System.Xml.XmlNode vNode in xElement.ChildNodes)
            {
                Item obj = new Item();

                obj.ItemCode = System.Convert.ToString(vNode.SelectSingleNode("ItemCode").InnerText);
                obj.ItemName = System.Convert.ToString(vNode.SelectSingleNode("ItemName").InnerText);
                obj.ItemTypeCode = System.Convert.ToString(vNode.SelectSingleNode("ItemTypeCode").InnerText);
                obj.End = System.Convert.ToBoolean(vNode.SelectSingleNode("End").InnerText);
                obj.Source = System.Convert.ToInt16(vNode.SelectSingleNode("Source").InnerText);
                obj.ForeignCurrency = System.Convert.ToString(vNode.SelectSingleNode("ForeignCurrency").InnerText);
                obj.Stamp = System.Convert.ToString(vNode.SelectSingleNode("Stamp").InnerText);
                // A repeated ItemCode stops the load with a plain Exception, and items read before
                // it stay in the collection.
                if (Contains(obj.ItemCode))
                {

                    throw new Exception("记录重复");
                }

                this.Add(obj);

                obj = null;
            }
        }

        /// <summary>
        /// Writes one Item element for each object in Values order. Every field passed through
        /// ToString() must be non-null.
        /// </summary>
        public string GetXml()
        {
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml("<Items></Items>");
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            foreach (Item obj in Values)
            {
                System.Xml.XmlElement vElement = vXml.CreateElement("Item");

                System.Xml.XmlNode vNode = vXml.CreateElement("ItemCode");
                vNode.InnerText = obj.ItemCode.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("ItemName");
                vNode.InnerText = obj.ItemName.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("ItemTypeCode");
                vNode.InnerText = obj.ItemTypeCode.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("End");
                vNode.InnerText = obj.End.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Source");
                vNode.InnerText = obj.Source.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("Stamp");
                vNode.InnerText = obj.Stamp.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("FormRef");
                vNode.InnerText = obj.FormRef.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("ItemGroupCode");
                vNode.InnerText = obj.ItemGroupCode;
                vElement.AppendChild(vNode);
                vNode = null;

                // CodeGrade travels as an attribute on ForeignCurrency and is emitted only when it
                // is non-null.
                vNode = vXml.CreateElement("ForeignCurrency");
                vNode.InnerText = obj.ForeignCurrency;
                if (obj.CodeGrade != null)
                {
                    vNode.Attributes.Append(vXml.CreateAttribute("CodeGrade"));
                    vNode.Attributes["CodeGrade"].InnerText = obj.CodeGrade;
                }
                vElement.AppendChild(vNode);
                vNode = null;

                xElement.AppendChild(vElement);
            }
            return vXml.InnerXml;
        }
        /// <summary>
        /// Builds a nested tree under a root element with id "root". Each item is placed beneath
        /// the longest ItemCode already emitted that is a prefix of its own code, or under the root
        /// when there is none. Parents must therefore come before their children in Values, or a
        /// child ends up under the root or under a shorter ancestor.
        /// </summary>
        public string GetTreeXml()
        {
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml("<items id=\"root\" child=\"1\"></items>");
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            // Maps each emitted ItemCode to its element and is the only source of candidate
            // parents.
            Hashtable ht = new Hashtable();

            foreach (Item obj in Values)
            {
                System.Xml.XmlNode vNode = xElement;
                string str = string.Empty;
                // The first prefix match replaces the root, and later matches win only when
                // longer, so the order of the hashtable does not change the result. With "10",
                // "1001" and "100101" already emitted, "10010101" matches all three and ends up
                // under "100101".
                foreach (object l in ht.Keys)
                {
                    if (vNode == xElement)
                    {
                        if (obj.ItemCode.IndexOf(l.ToString()) == 0)
                        {
                            vNode = (System.Xml.XmlNode)ht[l];
                            str = l.ToString();
                        }
                    }
                    else
                    {
                        if (obj.ItemCode.IndexOf(l.ToString()) == 0 && l.ToString().Length > str.Length)
                        {
                            vNode = (System.Xml.XmlNode)ht[l];
                            str = l.ToString();
                        }
                    }
                }

                System.Xml.XmlElement vElement = vXml.CreateElement("item");

                System.Xml.XmlAttribute vNode2 = default(System.Xml.XmlAttribute);

                vNode2 = vXml.CreateAttribute("id");
                vNode2.InnerText = obj.ItemCode;
                vElement.Attributes.Append(vNode2);
                vNode2 = null;

                vNode2 = vXml.CreateAttribute("text");
                // An item whose code equals its type code is shown as "(code)name"; otherwise the
                // type-code prefix is cut off, so type "10", code "1001" and name "Cash" give
                // "(01)Cash". Substring throws if ItemTypeCode is longer than ItemCode.
                if (obj.ItemTypeCode == obj.ItemCode)
                {
                    vNode2.InnerText = "(" + obj.ItemCode + ")" + obj.ItemName.ToString();
                }
                else
                {
                    vNode2.InnerText = "(" + obj.ItemCode.Substring(obj.ItemTypeCode.Length) + ")" + obj.ItemName.ToString();
                }
                vElement.Attributes.Append(vNode2);
                vNode2 = null;

                System.Xml.XmlElement vNode3 = default(System.Xml.XmlElement);

                // Each userdata child carries one value under the label in its name attribute;
                // this first one holds the same shortened code that the text shows.
                vNode3 = vXml.CreateElement("userdata");
                if (obj.ItemTypeCode == obj.ItemCode)
                {
                    vNode3.InnerText = obj.ItemCode.ToString();
                }
                else
                {
                    vNode3.InnerText = obj.ItemCode.Substring(obj.ItemTypeCode.Length).ToString();
                }

                System.Xml.XmlAttribute vNode4 = default(System.Xml.XmlAttribute);
                vNode4 = vXml.CreateAttribute("name");
                vNode4.InnerText = "ItemCode";
                vNode3.Attributes.Append(vNode4);
                vElement.AppendChild(vNode3);
                vNode3 = null;

                // NodeType is "ItemType" for a type's own node and "Item" otherwise, using the
                // same equality test as the text.
                vNode3 = vXml.CreateElement("userdata");
                if (obj.ItemTypeCode == obj.ItemCode)
                {
                    vNode3.InnerText = "ItemType";
                }
                else
                {
                    vNode3.InnerText = "Item";
                }
                vNode4 = null;
                vNode4 = vXml.CreateAttribute("name");
                vNode4.InnerText = "NodeType";
                vNode3.Attributes.Append(vNode4);
                vElement.AppendChild(vNode3);
                vNode3 = null;

                vNode3 = vXml.CreateElement("userdata");
                vNode4 = null;
                vNode4 = vXml.CreateAttribute("name");
                vNode4.InnerText = "ItemName";
                vNode3.Attributes.Append(vNode4);
                vNode3.InnerText = obj.ItemName.ToString();
                vElement.AppendChild(vNode3);
                vNode3 = null;

                vNode3 = vXml.CreateElement("userdata");
                vNode4 = null;
                vNode4 = vXml.CreateAttribute("name");
                vNode4.InnerText = "ParentId";
                vNode3.Attributes.Append(vNode4);
                // Reads the chosen parent's id attribute, which is "root" for top-level items.
                vNode3.InnerText = vNode.SelectSingleNode("@id").InnerText;
                vElement.AppendChild(vNode3);
                vNode3 = null;

                vNode3 = vXml.CreateElement("userdata");
                vNode4 = null;
                vNode4 = vXml.CreateAttribute("name");
                vNode4.InnerText = "ItemTypeCode";
                vNode3.Attributes.Append(vNode4);
                vNode3.InnerText = obj.ItemTypeCode.ToString();
                vElement.AppendChild(vNode3);
                vNode3 = null;

                vNode3 = vXml.CreateElement("userdata");
                vNode4 = null;
                vNode4 = vXml.CreateAttribute("name");
                vNode4.InnerText = "ItemGroupCode";
                vNode3.Attributes.Append(vNode4);
                vNode3.InnerText = obj.ItemGroupCode.ToString();
                vElement.AppendChild(vNode3);

                // Each new node starts as a leaf with child "0". A node gets its flag set to "1"
                // only later, when a following item attaches under it.
                vNode2 = vXml.CreateAttribute("child");
                vNode2.InnerText = "0";
                vElement.Attributes.Append(vNode2);
                vNode2 = null;

                vNode2 = vXml.CreateAttribute("tooltip");
                vNode2.InnerText = vElement.Attributes["text"].InnerText;
                vElement.Attributes.Append(vNode2);
                vNode2 = null;

                vNode.Attributes["child"].InnerText = "1";
                vNode.AppendChild(vElement);

                // Registers the node so later items can attach beneath it; the unique ItemCode
                // keys of Dictionary keep Hashtable.Add from meeting a repeat.
                ht.Add(obj.ItemCode, vElement);
            }
            return vXml.InnerXml;
        }
    }


    /// <summary>
    /// 科目对应类
    /// </summary>
    public class IoItem : ISortItem
    {
        private string mstrcode;
        private string mstrname;
        private string mstrupcode;

        public IoItem()
        { 
        }

        public string strcode
        {
            get { return this.mstrcode; }
            set { this.mstrcode = value; }
        }

        public string strname
        {
            get { return this.mstrname; }
            set { this.mstrname = value; }
        }

        public string strupcode
        {
            get { return this.mstrupcode; }
            set { this.mstrupcode = value; }
        }
        #region ISortItem 成员

        /// <summary>
        /// Sorting sees strcode as the code and strname as the name; strupcode is not exposed
        /// through ISortItem.
        /// </summary>
        public string SortItemCode
        {
            get { return this.strcode; }
        }

        public string SortItemName
        {
            get { return this.strname; }
        }

        #endregion
    }
    #endregion

    /// <summary>
    /// 通用码集合类
    /// </summary>
    public class CodeCollection : System.Collections.DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Mirrors Dictionary, which is keyed by ccode, with the same Add, Remove and indexer rules
        /// as ItemCollection.
        /// </summary>
        private ArrayList mValues;

        public CodeCollection()
        {
        }
        public void Add(Code obj)
        {
            Dictionary.Add(obj.ccode, obj);
            Values.Add(obj);
        }
        /// <summary>
        /// ArrayList holding the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// List of the keys of the objects. 
        /// The objects order is not significant.
        /// </summary>
        public System.Collections.ICollection Keys
        {
            get
            {
                return this.Dictionary.Keys;
            }
        }

        public void Remove(string itemcode)
        {
            Values.Remove(((Code)(Dictionary[itemcode])));
            Dictionary.Remove(itemcode);
        }
        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }
        public bool Contains(string itemcode)
        {
            return Dictionary.Contains(itemcode);
        }

        /// <summary>
        /// The setter keys by the itemcode argument. An existing key keeps its Values position, and
        /// a new one is appended.
        /// </summary>
        public Code this[string itemcode]
        {
            get
            {
                return ((Code)(Dictionary[itemcode]));
            }
            set
            {
                int i = Dictionary.Contains(itemcode) ? Values.IndexOf(Dictionary[itemcode]) : -1;
                Dictionary[itemcode] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        public Code this[int index]
        {
            get
            {
                return (Code)Values[index];
            }

            // Drops the Dictionary entry of the code previously at this position, then stores
            // value in the same slot under its own ccode.
            set
            {
                Dictionary.Remove(((Code)Values[index]).ccode);
                Values[index] = value;
                Dictionary[value.ccode] = value;
            }
        }

        /// <summary>
        /// Enumerates Values, so foreach yields Code objects in insertion order.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        /// <summary>
        /// 从XML加载集合
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
        }

        /// <summary>
        /// Each code becomes an element named by its cclass_engl value, with code and name
        /// children, so codes of different classes sit under one Items root with different tag
        /// names. XmlDocument.CreateElement throws if cclass_engl is not a valid XML name.
        /// </summary>
        public string GetXml()
        {
            System.Xml.XmlDocument vXml = new System.Xml.XmlDocument();
            vXml.LoadXml("<Items></Items>");
            System.Xml.XmlElement xElement = vXml.DocumentElement;
            foreach (Code obj in Values)
            {
                System.Xml.XmlElement vElement = vXml.CreateElement(obj.cclass_engl);
                System.Xml.XmlNode vNode = vXml.CreateElement("code");
                vNode.InnerText = obj.ccode.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                vNode = vXml.CreateElement("name");
                vNode.InnerText = obj.ccode_name.ToString();
                vElement.AppendChild(vNode);
                vNode = null;
                xElement.AppendChild(vElement);
            }
            return vXml.InnerXml;
        }
    }

    /// <summary>
    /// 抽取作业实体类
    /// </summary>
    public class FetchJobData
    {

        /// <summary>
        /// Fixed schedule and step names, exposed read-only through ScheName and StepName, so each
        /// job uses the same two names.
        /// </summary>
        private const string c_StepName = "BgStep";
        private const string c_ScheName = "BgSche";
        private string mJobID;
        private string mPlanID;
        private string mPlanName;
        private string mScript;
        private int mBeginPeriod;
        private int mEndPeriod;
        private bool mIsDelete = false;
        /// <summary>
        /// Together with Space this describes when the job runs; FreqTypeValue translates it to a
        /// numeric code.
        /// </summary>
        private BGEnum.JobFrequencyEnum mFrequency;
        private int mSpace;
        private int mLocation;
        private string mUserName;
        private string mPlanDate;
        private string mStartup;
        private string mAccID;
        private string mYearID;
        private string mStamp;
        private bool mIsStart;
        private ArrayList mItemCodes;
        //是否一次性任务(时点作业、择时作业)或周期性任务(定时作业)
        private BGEnum.FetchJobType mJobType = BGEnum.FetchJobType.Auto;

        /// <summary>
        /// 获取或设置要执行抽取的预算科目列表，返回ArrayList中各个元素是String，值是itemcode,元素数量为0时新建成功以后直接执行作业
        /// </summary>
        public ArrayList ItemCodes
        {
            // Created on first read and there is no setter, so callers fill the returned list
            // directly.
            get { if (mItemCodes == null)mItemCodes = new ArrayList(); return mItemCodes; }
        }

        /// <summary>

        /// 用作SQLSERVER Agent作业中的freq_type参数的关联常量
        /// </summary>
        public int FreqTypeValue
        {
            get
            {
                // OnlyOnce gives 1, Day 4, Week 8, Month 16 and LastDay 32. Any other enum value
                // throws AppException with the key "BG.TypeConvertError" and the enum type name
                // and value as arguments.
                switch (this.mFrequency)
                {
                    case BGEnum.JobFrequencyEnum.OnlyOnce: return 1;
                    case BGEnum.JobFrequencyEnum.Day: return 4;
                    case BGEnum.JobFrequencyEnum.Week: return 8;
                    case BGEnum.JobFrequencyEnum.Month: return 16;
                    case BGEnum.JobFrequencyEnum.LastDay: return 32;
                    default:
                        string err = "BG.TypeConvertError";
                        throw new AppException(err, new string[] { "BGEnum.JobFrequencyEnum", mFrequency.ToString() });
                }
            }
        }

        /// <summary>
        /// 获取或设置任务是否标记为删除，如果是的话保存时需要删除作业
        /// </summary>
        public bool IsDelete
        {
            get { return mIsDelete; }
            set { mIsDelete = value; }
        }

        /// <summary>
        /// 获取或设置作业是否启动
        /// </summary>
        public bool IsStart
        {
            get { return mIsStart; }
            set { mIsStart = value; }
        }

        /// <summary>
        /// A fixed prefix followed by PlanID, so JobName changes whenever PlanID does; a null
        /// PlanID concatenates as empty, which leaves just the prefix.
        /// </summary>
        private string GetJobName()
        {
            return "U8BudgetJob_" + this.PlanID;
        }

        /// <summary>
        /// 获取或设置作业运行时间表达式
        /// </summary>
        public string Startup
        {
            get { return mStartup; }
            set { mStartup = value; }
        }

        /// <summary>
        /// 作业列表中的位置
        /// </summary>
        public int Location
        {
            get { return mLocation; }
            set { mLocation = value; }
        }

        /// <summary>
        /// 获取或设置间隔多少分钟实施一次作业，与Frequency配合使用
        /// </summary>
        public int Space
        {
            get { return this.mSpace; }
            set { mSpace = value; }
        }

        /// <summary>
        /// 获取或设置执行频率
        /// </summary>
        public BGEnum.JobFrequencyEnum Frequency
        {
            get { return this.mFrequency; }
            set { mFrequency = value; }
        }

        /// <summary>
        /// 获取或设置抽取期间的末期
        /// </summary>
        public int EndPeriod
        {
            get { return mEndPeriod; }
            set { mEndPeriod = value; }
        }

        /// <summary>
        /// 获取或设置抽取期间的始期
        /// </summary>
        public int BeginPeriod
        {
            get { return mBeginPeriod; }
            set { this.mBeginPeriod = value; }
        }

        /// <summary>
        /// 获取或设置实施抽取作业时使用的脚本
        /// </summary>
        public string Script
        {
            get { return this.mScript; }
            set { this.mScript = value; }
        }

        /// <summary>
        /// 获取或设置工作计划调度名称
        /// </summary>
        public string ScheName
        {
            get { return c_ScheName; }
        }

        /// <summary>
        /// 获取或设置工作计划步骤名称
        /// </summary>
        public string StepName
        {
            get { return c_StepName; }
        }

        /// <summary>
        /// 工作计划作业名称
        /// </summary>
        public string JobName
        {
            get { return this.GetJobName(); }
        }

        /// <summary>
        /// 获取或设置工作计划作业定义
        /// </summary>
        public string JobID
        {
            get { return this.mJobID; }
            set { this.mJobID = value; }
        }

        /// <summary>
        /// 获取或设置抽取队列定义
        /// </summary>
        public string PlanID
        {
            get { return this.mPlanID; }
            set { this.mPlanID = value; }
        }

        /// <summary>
        /// 抽取队列名称
        /// </summary>
        public string PlanName
        {
            get { return mPlanName; }
            set { this.mPlanName = value; }
        }

        /// <summary>
        /// 队列创建人
        /// </summary>
        public string UserName
        {
            get { return this.mUserName; }
            set { this.mUserName = value; }
        }

        /// <summary>
        /// 队列建立日期
        /// </summary>
        public string PlanDate
        {
            get { return this.mPlanDate; }
            set { this.mPlanDate = value; }
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public string Stamp
        {
            get { return this.mStamp; }
            set { this.mStamp = value; }
        }

        /// <summary>
        /// Defaults to FetchJobType.Auto when it is not set.
        /// </summary>
        public BGEnum.FetchJobType JobType
        {
            set { this.mJobType = value; }
            get { return mJobType; }
        }

        /// <summary>
        /// 抽取作业实体的构造
        /// </summary>
        public FetchJobData(string AccID, string YearID)
        {
            // Account and year IDs are assigned only through this constructor; the parameterless
            // constructor leaves them null.
            mAccID = AccID;
            mYearID = YearID;
        }

        /// <summary>
        /// 抽取作业实体的构造
        /// </summary>
        public FetchJobData() { }
    }
}
