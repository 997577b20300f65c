/*
 * Keeps CheckErrorByOrgan entries in two stores: the base Hashtable-backed dictionary keyed by
 * OrganCode, and an ArrayList that records insertion order. Add, Remove, Clear and the indexer
 * setter update both stores together. Count and Contains consult the dictionary, while enumeration
 * and GetXml walk the list. GetXml writes one element per entry and embeds each entry's nested
 * collection by parsing that collection's own XML as child markup.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO.CheckData
{
    public class CheckErrorCollectionByOrgan : System.Collections.DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created lazily by the Values getter; holds the same objects as the dictionary, in the
        /// order they were added.
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// Collection实体构造函数
        /// </summary>
        public CheckErrorCollectionByOrgan()
            : base()
        {
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="obj"></param>
        public void Add(CheckErrorByOrgan obj)
        {
            // The dictionary throws here on a duplicate or null OrganCode before the list is
            // touched, so both stores stay the same size.
            Dictionary.Add(obj.OrganCode, obj);
            Values.Add(obj);
        }

        /// <summary>
        /// 实体列表
        /// </summary>
        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }

                return (mValues);
            }

        }

        /// <summary>
        /// 关键字
        /// </summary>
        public System.Collections.ICollection Keys
        {
            get
            {
                return (Dictionary.Keys);
            }
        }

        /// <summary>
        /// 移除数据
        /// </summary>
        public void Remove(string OrganCode)
        {
            // The object is fetched before its key is removed, because afterwards the lookup
            // returns null. For an unknown code the lookup yields null and both removals change
            // nothing.
            Values.Remove((CheckErrorByOrgan)this.Dictionary[OrganCode]);
            this.Dictionary.Remove(OrganCode);
        }

        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string OrganCode)
        {
            return (Dictionary.Contains(OrganCode));
        }

        public CheckErrorByOrgan this[string OrganCode]
        {
            get
            {
                return ((CheckErrorByOrgan)Dictionary[OrganCode]);
            }
            // Updates the dictionary and the ordered list, replacing an existing entry in place.
            set
            {
                // The position must be read before the next line, while the dictionary still holds
                // the old object the list contains. Example: if code "A" sits at list position 2,
                // the new object replaces position 2; an unknown code gives -1 and the object is
                // appended.
                int index = Dictionary.Contains(OrganCode) ? Values.IndexOf(Dictionary[OrganCode]) : -1;
                Dictionary[OrganCode] = value;
                if (index >= 0)
                {
                    Values[index] = value;
                }
                else
                {
                    Values.Add(value);
                }
            }
        }

        public int Count
        {
            get
            {
                // Read from the dictionary; the list holds the same count as long as every change
                // goes through this class's members.
                return (Dictionary.Count);
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates in insertion order and yields CheckErrorByOrgan objects rather than
            // dictionary entries.
            return Values.GetEnumerator();
        }

        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CheckErrorsByOrgan></CheckErrorsByOrgan>");
            XmlElement root = doc.DocumentElement;//获取根节点	
            XmlElement tableElement;
            XmlNode columnNode;

            foreach (CheckErrorByOrgan obj in Values)
            {
                tableElement = doc.CreateElement("CheckErrorByOrgan");
                columnNode = doc.CreateElement("OrganCode");
                columnNode.InnerText = obj.OrganCode.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("OrganName");
                columnNode.InnerText = obj.OrganName.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("CheckErrorCollectionByOrgan");
                // Assigning InnerXml parses the nested collection's XML string, so that string
                // must be well-formed or this call throws.
                columnNode.InnerXml = obj.CheckErrorCollectionWithOrgan.GetXml();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                root.AppendChild(tableElement);
            }

            // An empty collection yields just the root element with no children.
            return doc.InnerXml;

        }

        public void ReadXml(string strXml)
        {

        }
    }
}
