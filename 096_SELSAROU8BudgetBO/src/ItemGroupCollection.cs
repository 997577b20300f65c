/*
 * Keeps ItemGroup objects in two places: a keyed store indexed by ItemGroupCode and an ArrayList
 * that preserves insertion order. It also converts the set to and from XML. Add, Remove, Clear and
 * the string indexer's setter update both stores so they stay in step. Enumeration and the integer
 * indexer follow the list's order, while lookup by code goes through the keyed store. ReadXml
 * appends the groups it parses without clearing first, and GetXml writes the groups in list order
 * using the same element names that ReadXml expects.
 */
using System;
using System.Collections;
using System.Xml;



namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// ItemGroupCollection
	/// </summary>
	public class ItemGroupCollection : DictionaryBase,IXmlSerialization 
	{
        /// <summary>
        /// Created lazily by the Values getter, so code must go through Values rather than this
        /// field.
        /// </summary>
        private ArrayList mValues;

        public ItemGroupCollection()
        {
            
        }
		public	void Add(ItemGroup obj)
		{
			// The keyed store is written first. A duplicate or null code throws there, before
			// Values is touched, so the two stores cannot diverge.
			Dictionary.Add(obj.ItemGroupCode,obj);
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
                return mValues;
			}
		}

        public ICollection Keys
		{
			get
			{				
                return Dictionary.Keys;
			}
        }

        public void Remove(string groupID)
		{
            // The group is looked up before the key is removed, because afterwards the lookup
            // would return null. For an unknown code the lookup is null and the list is left
            // unchanged.
            Values.Remove((ItemGroup)Dictionary[groupID]);
            Dictionary.Remove(groupID);
        }

        public new void Clear()
		{
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string groupID)
		{
            return Dictionary.Contains(groupID);
		}

        /// <summary>
        /// The setter updates both the keyed store and Values, replacing an existing group in place.
        /// </summary>
        public ItemGroup this[string groupID] 
		{
			get
			{
                return (ItemGroup)Dictionary[groupID];
			}
			set
			{
                // Example: if code "G1" sits at list position 2, assigning this["G1"] replaces
                // position 2 in place. A code not yet present is appended at the end instead.
                int i = Dictionary.Contains(groupID) ? Values.IndexOf(Dictionary[groupID]) : -1;
                Dictionary[groupID] = value;
                if (i >= 0) Values[i] = value; else Values.Add(value);
			}
        }      

        public ItemGroup this[int index]
        {
            get
            {
                // Positions follow insertion order. An index outside 0..Count-1 throws
                // ArgumentOutOfRangeException.
                return (ItemGroup)Values[index];
            }
        }      

        public new int Count 
		{
			get 
			{
				return Dictionary.Count;
			}
        }
        /// <summary>
		/// 对集合中的对象进行遍历
		/// </summary>
		/// <returns>枚举器</returns>
		public new IEnumerator GetEnumerator()
		{
			// Enumerates the list, so foreach yields ItemGroup objects in insertion order rather
			// than key/value entries.
			return Values.GetEnumerator();
		}


        


        public void ReadXml(string strXml)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, external resources referenced by the input are not fetched while
            // loading.
            xml.XmlResolver = null;
            xml.LoadXml(strXml);
            XmlElement xn = xml.DocumentElement;
            // Each child of the root is one group. A missing ItemGroupName, ItemGroupCode, Stamp
            // or ItemCodes child makes SelectSingleNode return null, and reading InnerText on it
            // then throws.
            foreach(XmlNode node in xn.ChildNodes)
            {
                ItemGroup itemGroup = new ItemGroup();
                itemGroup.ItemGroupName = Convert.ToString(node.SelectSingleNode("ItemGroupName").InnerText);
                itemGroup.ItemGroupCode = Convert.ToString(node.SelectSingleNode("ItemGroupCode").InnerText);
                itemGroup.Stamp = Convert.ToString(node.SelectSingleNode("Stamp").InnerText);

                // Every child of ItemCodes adds its text to the group, whatever that child element
                // is named.
                foreach (XmlNode chd in node.SelectSingleNode("ItemCodes").ChildNodes)
                {
                    itemGroup.ItemCodes.Add(chd.InnerText);
                }
                // A code already in the collection, including one from an earlier read, makes Add
                // throw. Groups parsed before that point stay added.
                this.Add(itemGroup);
                itemGroup = null;
            }
            
        }

        public string GetXml()
        {
            XmlDocument xml = new XmlDocument();
            // Output shape: an ItemGroups root, then one ItemGroup per entry holding
            // ItemGroupCode, ItemGroupName, Stamp and ItemCodes/ItemCode. This matches what
            // ReadXml parses.
            xml.LoadXml("<ItemGroups></ItemGroups>");

            XmlElement xn = xml.DocumentElement;
            foreach(ItemGroup itemGroup in Values)
            {
                XmlElement xe1 = xml.CreateElement("ItemGroup");
                XmlNode xe = xml.CreateElement("ItemGroupCode");
                // Code and name call ToString directly, so a null code or name throws and stops
                // the whole serialisation.
                xe.InnerText = itemGroup.ItemGroupCode.ToString();
                xe1.AppendChild(xe);
                xe = null;

                xe = xml.CreateElement("ItemGroupName");
                xe.InnerText = itemGroup.ItemGroupName.ToString();
                xe1.AppendChild(xe);
                xe = null;

                xe = xml.CreateElement("Stamp");
                xe.InnerText = SELSARO.U8.Budget.SystemFramework.Utility.DataTypeConvert.ConvertToString(itemGroup.Stamp);
                xe1.AppendChild(xe);
                xe = null;


                xe = xml.CreateElement("ItemCodes");
                System.Collections.ArrayList list = itemGroup.ItemCodes;
                for (int i = 0; i < list.Count; i++)
                {
                    XmlNode node = xml.CreateElement("ItemCode");
                    node.InnerText = SELSARO.U8.Budget.SystemFramework.Utility.DataTypeConvert.ConvertToString(list[i]);
                    xe.AppendChild(node);
                    node = null;
                }
                xe1.AppendChild(xe);
                xe = null;

                xn.AppendChild(xe1);
            }
            // InnerXml returns the markup without an XML declaration.
            return xml.InnerXml;
	    }
	}
}
