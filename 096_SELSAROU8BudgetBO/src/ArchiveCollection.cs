using System;
using System.Collections;
using System.Xml;
using System.Text;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 档案集合类
	/// </summary>
	public class ArchiveCollection : System.Collections.DictionaryBase, IXmlSerialization
	{
		public ArchiveCollection()
		{
		}

		/// <summary>
		/// Adds item to collection
		/// </summary>
		/// <param name="obj">object to add</param>
		public void Add(Archive obj)
		{
			// Keyed by Archive.Key. A duplicate key throws before the list is updated.
			Dictionary.Add(obj.Key, obj);
			Values.Add(obj);
		}

		private ArrayList mValues;
		public ArrayList Values
		{
			get
			{
				if(mValues == null)
					mValues = new ArrayList();

				return mValues;
			}
		}

		/// <summary>
		/// Accesses users collecton by key
		/// </summary>
		public System.Collections.ICollection Keys
		{
			get { return Dictionary.Keys; }
		}

		/// <summary>
		/// Removes item from collecton
		/// </summary>
		/// <param name="objectKey">key to remove</param>
		public void Remove(string key)
		{
			// The lookup has to precede Dictionary.Remove. An absent key removes nothing from the
			// list.
			this.Values.Remove((Archive)Dictionary[key]);
			this.Dictionary.Remove(key);
		}

		/// <summary>
		/// Checks if collection contains item
		/// </summary>
		/// <param name="objectKey">key to check</param>
		/// <returns>contains or not</returns>
		public bool Contains(string key)
		{
			return Dictionary.Contains(key);
		}

		/// <summary>
		/// Default property. Allows to access users collection
		/// by its name through this[key] instead of this["key"]
		/// </summary>
		public Archive this[string key]
		{
			get { return (Archive)Dictionary[key]; }
			set
			{
				int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
				Dictionary[key] = value;
				if (i >= 0) Values[i] = value; else Values.Add(value);
			}
		}

		public Archive this[int index]
		{
			get { return (Archive)Values[index]; }
		}

		/// <summary>
		/// 取得集合内的记录总数
		/// </summary>
		public int Count
		{
			get
			{
				return Dictionary.Count;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		#region IXmlSerialization 成员

		/// <summary>
		/// 根据序列化后的字符串读取对像
		/// </summary>
		/// <param name="strXml">序列化字符串(XML)</param>
		public void ReadXml(string strXml) {
			XmlDocument doc = new XmlDocument();

			doc.LoadXml(strXml);

			// Read root element
			XmlElement el = doc.DocumentElement;

			Archive obj;

			// Each child of the root is handed whole to Archive.ReadXml. Loaded items are added to
			// any already present, and a repeated key throws.
			foreach (XmlNode node in el.ChildNodes) {
				obj = new Archive();
				obj.ReadXml(node.OuterXml);
				Add(obj);
			}
		}

		/// <summary>
		/// 将对象转换成序列化后的字符串
		/// </summary>
		/// <returns>序列化后的字符串(XML)</returns>
		public string GetXml() {
			// Concatenates each Archive's own XML inside <Archives>, in insertion order. ReadXml
			// expects exactly this root-with-children shape.
			StringBuilder sbXml=new StringBuilder("<Archives>");

			foreach( Archive obj in this )
			{
				sbXml.Append( obj.GetXml() );
			}

			sbXml.Append("</Archives>");

			return sbXml.ToString();
		}

		#endregion
	}

}
