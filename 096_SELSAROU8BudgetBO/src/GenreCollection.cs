/*
 * Holds Genre objects in two stores: the base dictionary keyed by GenreCode, and an ArrayList kept
 * in insertion order. Add, Remove, Clear and the indexer setter change both stores together.
 * ReadXml appends one Genre per child element of the root, and GetXml writes the list in the same
 * layout, so output from one can be read by the other.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    public class GenreCollection : System.Collections.DictionaryBase, IXmlSerialization
    {
        /// <summary>
        /// Created lazily by Values; mirrors the dictionary's contents in the order they were
        /// added.
        /// </summary>
        private ArrayList mValues;

        public GenreCollection()
            : base()
        {
        }

        public void Add(Genre obj)
        {
            // A repeated or null GenreCode throws here, before the list changes.
            Dictionary.Add(obj.GenreCode, obj);
            Values.Add(obj);
        }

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

        public System.Collections.ICollection Keys
        {
            get
            {
                return (Dictionary.Keys);
            }
        }

        public void Remove(string genrecode)
        {
            // The object is read before its key is removed, since the lookup would return null
            // afterwards. An unknown code changes nothing.
            Values.Remove((Genre)Dictionary[genrecode]);
            Dictionary.Remove(genrecode);
        }

        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string genrecode)
        {
            return (Dictionary.Contains(genrecode));
        }

        public Genre this[string genrecode]
        {
            get
            {
                return ((Genre)Dictionary[genrecode]);
            }
            // Replaces the dictionary entry and the matching item in the ordered list, or appends
            // to the list when the code is new.
            set
            {
                // The position is read before the assignment on the next line, while the
                // dictionary still holds the old object that the list contains.
                int i = Dictionary.Contains(genrecode) ? Values.IndexOf(Dictionary[genrecode]) : -1;
                Dictionary[genrecode] = value;
                if (i >= 0)
                {
                    Values[i] = value;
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
                return (Dictionary.Count);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;
            // Entries are appended to what is already held. Every child element must have all five
            // fields, or InnerText on a null node throws.
            foreach (XmlNode tableNode in root.ChildNodes)
            {
                Genre obj = new Genre();
                obj.GenreCode = Convert.ToString(tableNode.SelectSingleNode("GenreCode").InnerText);
                obj.GenreName = Convert.ToString(tableNode.SelectSingleNode("GenreName").InnerText);
                // Reads the "True" or "False" text that GetXml produces from bool.ToString; any
                // other text makes Convert throw.
                obj.End = Convert.ToBoolean(tableNode.SelectSingleNode("End").InnerText);
                // Parsed as a 16-bit number; a value outside -32768..32767 throws
                // OverflowException.
                obj.Source = Convert.ToInt16(tableNode.SelectSingleNode("Source").InnerText);
                obj.Stamp = Convert.ToString(tableNode.SelectSingleNode("Stamp").InnerText);
                Add(obj);
                obj = null;
            }
        }

        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Genres></Genres>");
            XmlElement root = doc.DocumentElement;//获取根节点
            XmlElement tableElement;
            XmlNode columnNode;

            foreach (Genre obj in Values)
            {
                tableElement = doc.CreateElement("Genre");
                columnNode = doc.CreateElement("GenreCode");
                columnNode.InnerText = obj.GenreCode.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("GenreName");
                columnNode.InnerText = obj.GenreName.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("End");
                columnNode.InnerText = obj.End.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("Source");
                columnNode.InnerText = obj.Source.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                columnNode = doc.CreateElement("Stamp");
                // A null Stamp throws here, as does a null code or name above.
                columnNode.InnerText = obj.Stamp.ToString();
                tableElement.AppendChild(columnNode);
                columnNode = null;

                root.AppendChild(tableElement);
            }
            return doc.InnerXml;
        }
    }
}
