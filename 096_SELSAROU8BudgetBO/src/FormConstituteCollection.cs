/*
 * Holds FormConstitute objects twice, in insertion order in an ArrayList and by HashKey in a
 * Hashtable, so they can be reached by position or by key; GetXml writes them all under a Root
 * element.
 */
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
    public class FormConstituteCollection
    {
        private ArrayList items = new ArrayList();
        private Hashtable ht = new Hashtable();

        public FormConstituteCollection()
        {
        }

        public FormConstitute this[int index]
        {
            get {
                return (FormConstitute)items[index];
            }
        }
        public FormConstitute this[string hashKey] {
            get {
                // A missing key returns null after this check; a null key makes ContainsKey throw
                // ArgumentNullException.
                if (Contain(hashKey)) {
                    return (FormConstitute)ht[hashKey]; 

                }
                else
                {
                    return null;
                }
            }
        
        }

        

        /// <summary>
        /// 判断是否包含该key
        /// </summary>
        /// <param name="hashKey"></param>
        /// <returns></returns>
        public bool Contain(string hashKey) {
            return ht.ContainsKey(hashKey);
        
        }

        public void Add(FormConstitute obj)
        {
            items.Add(obj);
            // Hashtable.Add throws ArgumentException for a HashKey that is already present, and by
            // then the object has already been appended to items.
            ht.Add(obj.HashKey, obj);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public int Count
        {
            get { return items.Count; }
        }
        

        /// <summary>
        /// 获取XML
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<Root/>");
            foreach (FormConstitute item in items)
            {
                // The document is passed in so that each item builds its element in this same
                // document; AppendChild throws for a node created by another XmlDocument.
                xmlDoc.DocumentElement.AppendChild(item.ToXmlElement(xmlDoc));
            }
            return xmlDoc.InnerXml;
    
        }
    }
}
