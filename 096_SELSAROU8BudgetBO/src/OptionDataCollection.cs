/*
 * Keeps option records keyed by Name in a hashtable, with a parallel ArrayList giving insertion
 * order for enumeration and XML output. Add, Remove, Clear and the name indexer setter update both
 * stores together; there is no positional indexer. ReadXml appends records from each child of the
 * root, converting Visible and Enable to bool. GetXml writes them back under an OptionDatas root
 * in the same field layout.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 选项数据集合类
	/// </summary>
	public class OptionDataCollection : System.Collections.DictionaryBase, IXmlSerialization
	{
		public OptionDataCollection()
		{
		}

		/// <summary>
		/// Adds item to collection
		/// </summary>
		/// <param name="obj">object to add</param>
		public void Add(OptionData obj)
		{
			// Name is the key, so two options with the same Name cannot both be held;
			// Hashtable.Add throws before Values changes.
			Dictionary.Add(obj.Name, obj);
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
		public void Remove(string name)
		{
			// An unknown name gives a null lookup, so neither store loses a record.
			this.Values.Remove((OptionData)Dictionary[name]);
			this.Dictionary.Remove(name);
		}

		/// <summary>
		/// Clears all collection
		/// </summary>
		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}

		/// <summary>
		/// Checks if collection contains item
		/// </summary>
		/// <param name="objectKey">key to check</param>
		/// <returns>contains or not</returns>
		public bool Contains(string name)
		{
			return Dictionary.Contains(name);
		}

		/// <summary>
		/// Default property. Allows to access users collection
		/// by its name through this[key] instead of this["key"]
		/// </summary>
		public OptionData this[string name]
		{
			get { return (OptionData)Dictionary[name]; }
			set
			{
				// A replaced option keeps its place in Values; a new name is appended.
				int i = Dictionary.Contains(name) ? Values.IndexOf(Dictionary[name]) : -1;
				Dictionary[name] = value;
				if (i >= 0) Values[i] = value; else Values.Add(value);
			}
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
			// foreach yields OptionData items in Values order.
			return Values.GetEnumerator();
		}

		#region IXmlSerialization 成员

		public void ReadXml(string strXml) {
			XmlDocument doc = new XmlDocument();

			doc.LoadXml(strXml);

			// Read root element
			XmlElement el = doc.DocumentElement;

			OptionData obj;

			foreach (XmlNode node in el.ChildNodes) {
				obj = new OptionData();

				// Every field element is required; a missing one throws NullReferenceException on
				// InnerText.
				obj.UID  = Convert.ToString(node.SelectSingleNode("UID").InnerText) ;
				obj.Name  = Convert.ToString(node.SelectSingleNode("Name").InnerText) ;
				obj.Caption  = Convert.ToString(node.SelectSingleNode("Caption").InnerText) ;
				obj.Type  = Convert.ToString(node.SelectSingleNode("Type").InnerText) ;
				obj.Value  = Convert.ToString(node.SelectSingleNode("Value").InnerText) ;
				obj.Default  = Convert.ToString(node.SelectSingleNode("Default").InnerText) ;
				// Convert.ToBoolean accepts "True" or "False" in any letter case and throws
				// FormatException on other text. GetXml writes bool.ToString output, so its own
				// XML reads back.
				obj.Visible  = Convert.ToBoolean(node.SelectSingleNode("Visible").InnerText) ;
				obj.Enable  = Convert.ToBoolean(node.SelectSingleNode("Enable").InnerText) ;
				obj.Stamp  = Convert.ToString(node.SelectSingleNode("Stamp").InnerText) ;

				// A Name already present makes Add throw, leaving the options added earlier in
				// this call in place.
				Add(obj);
				obj=null;
			}
	}

		public string GetXml() {
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<OptionDatas></OptionDatas>");
			XmlElement def = doc.DocumentElement;

			XmlElement el;
			XmlNode    node;

			foreach (OptionData obj in Values) {
				el = doc.CreateElement("OptionData");

				//不能为空的字段
				node = doc.CreateElement("UID");
				// Each field goes through ToString, so a null string field throws
				// NullReferenceException here.
				node.InnerText = obj.UID.ToString() ;
				el.AppendChild(node); node=null;
				//不能为空的字段
				node = doc.CreateElement("Name");
				node.InnerText = obj.Name.ToString() ;
				el.AppendChild(node); node=null;
				//字段可能为空
				node = doc.CreateElement("Caption");
				node.InnerText = obj.Caption.ToString() ;
				el.AppendChild(node); node=null;
				//不能为空的字段
				node = doc.CreateElement("Type");
				node.InnerText = obj.Type.ToString() ;
				el.AppendChild(node); node=null;
				//不能为空的字段
				node = doc.CreateElement("Value");
				node.InnerText = obj.Value.ToString() ;
				el.AppendChild(node); node=null;
				//字段可能为空
				node = doc.CreateElement("Default");
				node.InnerText = obj.Default.ToString() ;
				el.AppendChild(node); node=null;

				//不能为空的字段
				node = doc.CreateElement("Visible");
				node.InnerText = obj.Visible.ToString() ;
				el.AppendChild(node); node=null;
				//不能为空的字段
				node = doc.CreateElement("Enable");
				node.InnerText = obj.Enable.ToString() ;
				el.AppendChild(node); node=null;
				//字段可能为空
				node = doc.CreateElement("Stamp");
				node.InnerText = obj.Stamp.ToString() ;
				el.AppendChild(node); node=null;


				def.AppendChild(el);
			}

			return doc.InnerXml;
		}



		#endregion
	}
}
