/*
 * Holds IoItem objects keyed by strcode in the DictionaryBase store, and also in an ArrayList that
 * keeps insertion order. Add, Remove, Clear and both indexer setters update the two stores
 * together, while enumeration and GetXml follow the list. GetXml writes one element per item,
 * named by its strupcode, with code and name children.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Xml;
	using System.Data.SqlClient;

	using SELSARO.U8.Budget.SystemFramework.Utility;

	public class IoItemCollection : System.Collections.DictionaryBase,IXmlSerialization
	{
		
		private System.Collections.ArrayList mValues;
		public IoItemCollection()
		{
		}

		#region 方法
		public void Add(IoItem obj)
		{
			
			// Dictionary.Add throws for a null or repeated strcode before the list is touched, so
			// the two stores stay the same size.
			Dictionary.Add(obj.strcode,obj);
			Values.Add(obj); 
		}

         #endregion
		
		#region 属性
		/// <summary>
		/// Created on first use; adding to this list directly bypasses the dictionary.
		/// </summary>
		public System.Collections.ArrayList Values
		{
			get
			{
				if ( mValues == null ) 
				{
					mValues = new System.Collections.ArrayList();
				}
				return mValues;
			}
		}


		public System.Collections.ICollection Keys
		{
			get
			{
				return Dictionary.Keys;
			}
		}



		#endregion

		#region 索引

		public void Remove(string itemcode)
		{
			// The object has to be fetched from the dictionary before its entry is removed,
			// because the list is searched for that same object.
			Values.Remove((IoItem)Dictionary[itemcode]);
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

		public IoItem this[string itemcode] 
		{
			get
			{
				return (IoItem)Dictionary[itemcode];
			}
			// Writes the dictionary and keeps the list in step: any old object under that code is
			// replaced in place, and a new code is appended.
			set
			{
				int i = Dictionary.Contains(itemcode) ? Values.IndexOf(Dictionary[itemcode]) : -1;
				Dictionary[itemcode] = value;
				if (i >= 0) Values[i] = value; else Values.Add(value);
			}
		}
		public IoItem this[int index] 
		{
			get
			{
				return (IoItem)Values[index];
			}
			// The list slot is replaced, and the dictionary entry for the old item's code is
			// dropped before the new code is stored.
			set
			{
				Dictionary.Remove(((IoItem)Values[index]).strcode);
				Values[index] = value;
				Dictionary[value.strcode] = value;
			}
		}
		
		/// <summary>
		/// Hides the DictionaryBase enumerator, so foreach on this type yields IoItem objects in
		/// list order instead of DictionaryEntry pairs.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		#endregion

		#region 序列化

		public void ReadXml(string strXml)
		{
			return;

		}
		public string GetXml()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<Items></Items>");
			XmlElement xmlRoot = xmlDoc.DocumentElement;
			XmlElement itemElement;
			XmlNode xmlNode;
			foreach(IoItem item in Values)
			{ 
				// Items that share a strupcode become sibling elements with the same name, in the
				// list's order.
				itemElement = xmlDoc.CreateElement(item.strupcode);
				xmlNode = xmlDoc.CreateElement("code");
				xmlNode.InnerText = item.strcode.ToString();
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("name");
				xmlNode.InnerText = item.strname.ToString();
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlRoot.AppendChild(itemElement);
			}
			return xmlDoc.InnerXml;
		}


		#endregion
	}
}
