/*
 * Keeps archive items in two stores at once: the DictionaryBase hashtable, keyed by each item's
 * UniqueCode, and the Values list in insertion order. Add, Remove, the string indexer and clearing
 * update both stores. Enumeration, the integer indexer, Sort and XML output walk Values, while
 * Count and Contains read the dictionary. ReadXml and GetXml convert the items to and from an
 * Items element whose Item children carry each field as an attribute. The remaining members derive
 * views from the items: distinct sort and organ codes, new versus stamped items, item codes, and
 * sub-collections grouped by sort code.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// BudgetArchiveItemCollection 对象集合
    /// </summary>
    public class ArchiveItemCollection : DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created on first use by Values. It holds the same items as the dictionary, in the order
        /// they were added or last sorted.
        /// </summary>
        private ArrayList mValues;

        public ArchiveItemCollection()
        {
        }


        public void Add(ArchiveItem item)
        {

            // The dictionary insert runs first, so a duplicate UniqueCode throws ArgumentException
            // before Values changes. The key is fixed at this moment, even if the item's codes
            // change later.
            this.Dictionary.Add(item.UniqueCode, item);
            this.Values.Add(item);
        }

        #region 重构 20070315
        public void Sort()
        {
            // Sorts only the list, through ArchiveItem.CompareTo. Enumeration and the integer
            // indexer then follow ascending UniqueCode, and dictionary lookups are unaffected.
            this.Values.Sort();
        }

        public ArrayList UsedSortCodes
        {
            get
            {
                // The hashtable holds each sort code once. The returned list follows hashtable key
                // order, not item order.
                Hashtable ht = new Hashtable();

                foreach (ArchiveItem item in this)
                {
                    if (!ht.ContainsKey(item.SortCode))
                    {
                        ht.Add(item.SortCode, true);
                    }
                }

                ArrayList used = new ArrayList();
                foreach (string key in ht.Keys)
                {
                    used.Add(key);
                }

                return used;
            }
        }

        //已经添加的项
        public ArchiveItemCollection AddedItems
        {
            get
            {
                ArchiveItemCollection items = new ArchiveItemCollection();
                foreach (ArchiveItem item in this)
                {
                    // An empty TimeStamp, the constructors' default, marks a newly added item.
                    // ModifiedItems takes every other item, including one whose TimeStamp is null,
                    // so each item lands in exactly one of the two views.
                    if (item.TimeStamp == "")
                    {
                        items.Add(item);
                    }
                }
                return items;
            }
        }

        //已经修改过的项
        public ArchiveItemCollection ModifiedItems
        {
            get
            {
                ArchiveItemCollection items = new ArchiveItemCollection();
                foreach (ArchiveItem item in this)
                {
                    if (item.TimeStamp != "")
                    {
                        items.Add(item);
                    }
                }
                return items;
            }
        }

        public ArrayList UsedOrganCodes
        {
            get
            {
                // Same single-pass distinct scan as UsedSortCodes, applied to OrganCode. The
                // result is likewise in hashtable key order.
                Hashtable ht = new Hashtable();

                foreach (ArchiveItem item in this)
                {
                    if (!ht.ContainsKey(item.OrganCode))
                    {
                        ht.Add(item.OrganCode, true);
                    }
                }

                ArrayList used = new ArrayList();
                foreach (string key in ht.Keys)
                {
                    used.Add(key);
                }

                return used;
            }
        }

        #endregion

        //报表里用此成员获取对象值
        public ArrayList Values
        {
            get
            {
                // Created lazily, so Add and every other member can use Values without the
                // constructor preparing it.
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }

        }

        /// <summary>
        /// DictionaryBase.Clear empties the hashtable and then calls this hook, which empties
        /// Values too. ReadFromArrayList and ReadFromCodes rely on this when they call Clear.
        /// </summary>
        protected override void OnClearComplete()
        {
            Values.Clear();
        }

        public ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
        public void Remove(string key)
        {
            // The item is fetched by key before the key is removed, because the list entry can
            // only be found through the item object.
            Values.Remove((ArchiveItem)this.Dictionary[key]);
            Dictionary.Remove(key);
        }
        public new bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }
        /// <summary>
        /// Indexes Values, so a position follows insertion order or the order left by the last
        /// Sort.
        /// </summary>
        public ArchiveItem this[int index]
        {
            get
            {
                return (ArchiveItem)Values[index];
            }
        }

        public ArchiveItem this[string key]
        {
            get { return (ArchiveItem)Dictionary[key]; }
            set
            {
                // Records the old object's list position before overwriting it, so a replaced key
                // keeps its place and a new key is appended. Example: with A, B, C listed,
                // assigning D to B's key gives A, D, C.
                int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
                Dictionary[key] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        public int Count
        {
            get { return Dictionary.Count; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }
        #region IXmlSerialization 成员

        public void ReadXml(String strXml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(strXml);




            System.Xml.XmlNode root = doc.DocumentElement;

            //遍历所有预算档案项
            ArchiveItem obj;
            // Each child of the root becomes one item, appended to whatever the collection already
            // holds. A missing ItemCode, ItemName, SortCode, IsOwnerOrgan, OrganCode or TimeStamp
            // attribute makes .Value throw NullReferenceException.
            foreach (System.Xml.XmlNode node in root.ChildNodes)
            {
                obj = new ArchiveItem();
                obj.ItemCode = node.Attributes["ItemCode"].Value;
                obj.ItemName = node.Attributes["ItemName"].Value;
                obj.SortCode = node.Attributes["SortCode"].Value;

                // Convert.ToBoolean accepts "true" and "false" in any letter case, which covers
                // the lowercase text GetXml writes.
                obj.IsOwnerOrgan = Convert.ToBoolean(node.Attributes["IsOwnerOrgan"].Value);

                obj.OrganCode = node.Attributes["OrganCode"].Value;

                // Source is optional. Without it the item gets SourceEnum.Custom.
                if (node.Attributes["Source"] != null)
                {
                    obj.Source = BGEnum.ToSourceEnum(node.Attributes["Source"].Value);
                }
                else
                {
                    obj.Source = BGEnum.SourceEnum.Custom;
                }

                obj.TimeStamp = node.Attributes["TimeStamp"].Value;

                Add(obj);

            }
        }

        public string GetXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml("<Items/>");

            System.Xml.XmlNode root = doc.DocumentElement;
            System.Xml.XmlElement temp = doc.DocumentElement;


            XmlElement xe;
            //循环每个档案
            foreach (ArchiveItem obj in this)
            {
                xe = doc.CreateElement("Item");

                // Each item becomes one Item element under the root, in Values order.
                temp.AppendChild(xe);

                xe.SetAttribute("ItemCode", obj.ItemCode);
                xe.SetAttribute("ItemName", obj.ItemName);
                xe.SetAttribute("SortCode", obj.SortCode);
                xe.SetAttribute("OrganCode", obj.OrganCode);
                xe.SetAttribute("IsOwnerOrgan", obj.IsOwnerOrgan.ToString().ToLower());
                xe.SetAttribute("Source", obj.Source.ToString());
                xe.SetAttribute("TimeStamp", obj.TimeStamp);
            }


            return doc.InnerXml;
        }
        #endregion

        public ArrayList ItemCodes
        {
            get
            {
                ArrayList codes = new ArrayList();
                foreach (ArchiveItem item in this)
                {
                    codes.Add(item.ItemCode);
                }
                return codes;
            }
        }
        /// <summary>
        /// Groups the items into a new collection per SortCode. Example: items with sort codes "S",
        /// "" and "S" give key "S" holding two items and key "" holding one. The item objects are
        /// shared with this collection, not copied.
        /// </summary>
        public Hashtable BuildIndexBySortCodes()
        {
            Hashtable ht = new Hashtable();
            foreach (ArchiveItem item in this)
            {
                ArchiveItemCollection items = null;
                if (ht.ContainsKey(item.SortCode))
                {
                    items = (ArchiveItemCollection)ht[item.SortCode];
                }
                else
                {
                    items = new ArchiveItemCollection();
                    ht.Add(item.SortCode, items);
                }
                items.Add(item);
            }
            return ht;
        }
        public void ReadFromArrayList(ArrayList items)
        {
            // Clearing first makes the result exactly the list's items. A duplicate UniqueCode in
            // the list throws partway through, and the items before it stay added.
            this.Clear();
            foreach (ArchiveItem item in items)
            {
                this.Add(item);

            }
        }
        public void ReadFromCodes(ArrayList codes)
        {
            Clear();
            ArchiveItem item;
            foreach (string code in codes)
            {
                // Each item gets only its code, and SortCode stays empty, so its key is the bare
                // code. A repeated code throws ArgumentException.
                item = new ArchiveItem();
                item.ItemCode = code;
                this.Add(item);
            }
        }

        #region ISortItemCollection 成员

        public ArrayList GetSortItems()
        {
            // Returns the live list itself. Changes a caller makes to it bypass the dictionary.
            return Values;
        }
        #endregion
    }
}
