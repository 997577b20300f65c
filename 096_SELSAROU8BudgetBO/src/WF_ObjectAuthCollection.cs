/*
 * Stores WF_ObjectAuth entries in the inherited DictionaryBase table keyed by PKID and, in
 * parallel, in an insertion-ordered ArrayList, and converts them to and from a WF_ObjectAuths XML
 * element. Add, Remove, Clear and the string-indexer setter update both stores. Lookups and Count
 * use the dictionary, while the int indexer, enumeration and GetXml use the list. The ObjID given
 * at construction is held read-only.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// WF_ObjectAuthCollection 的摘要说明。
	/// </summary>
	public class WF_ObjectAuthCollection : DictionaryBase, IXmlSerialization
	{
		private ArrayList mValues;
		private string mObjID;

		public string ObjID
		{
			get {return mObjID;}
		}
		
		public WF_ObjectAuthCollection(string objID)
		{
			mObjID = objID;
		}

		public void Add(WF_ObjectAuth obj)
		{
			// The dictionary insert comes first, so a duplicate PKID throws before the list
			// changes.
			this.Dictionary.Add(obj.PKID, obj);
			this.Values.Add(obj);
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

		public void Remove(string PKID)
		{
			// An unknown PKID changes nothing, since the lookup gives null and neither store holds
			// it.
			this.Values.Remove((WF_ObjectAuth)this.Dictionary[PKID]);
			this.Dictionary.Remove(PKID);
		}

		public void Clear()
		{
			this.Dictionary.Clear();
			this.Values.Clear();
		}

		public bool Contains(string PKID)
		{
			return Dictionary.Contains(PKID);
		}

		public WF_ObjectAuth this[string PKID]
		{
			get{return (WF_ObjectAuth)Dictionary[PKID]; }
			// The setter replaces the object for that PKID in both the dictionary and Values.
			set
			{
				// i is the list position of the current entry, or -1 when PKID is new, in which
				// case the value is appended. The key is the PKID argument, not the value's own
				// PKID.
				int i = this.Dictionary.Contains(PKID) ? this.Values.IndexOf(this.Dictionary[PKID]) : -1;
				this.Dictionary[PKID] = value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}

		public WF_ObjectAuth this[int index]
		{
			get{return (WF_ObjectAuth)this.Values[index] ;}
		}

		public int Count
		{
			get{ return Dictionary.Count;}
		}

		#region 实现GetEnumerator()
			/// <summary>
			/// 获取枚举器
			/// </summary>
			/// <returns>对象的枚举器</returns>
			public IEnumerator GetEnumerator()
			{
				return this.Values.GetEnumerator();
			}
			#endregion

		#region 实现IXmlSerialization接口
			/// <summary>
			/// 读取表数据
			/// </summary>
			/// <param name="strXml">Xml数据</param>
			public void ReadXml(string strXml)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(strXml);
				XmlElement xmlWF_ObjectAuths = doc.DocumentElement;

				//读取数据
				foreach (XmlNode xmlWF_ObjectAuth in xmlWF_ObjectAuths.ChildNodes)
				{
					WF_ObjectAuth obj = new WF_ObjectAuth();
					obj.ObjID = Convert.ToString(xmlWF_ObjectAuth.SelectSingleNode("ObjID").InnerText);
					obj.AuthID = Convert.ToString(xmlWF_ObjectAuth.SelectSingleNode("AuthID").InnerText);
					obj.Stamp = Convert.ToString(xmlWF_ObjectAuth.SelectSingleNode("Stamp").InnerText);

					this.Add(obj);
					obj = null;
				}
			}

			/// <summary>
			/// 转换为XML字符串
			/// </summary>
			/// <returns>转换结果：为空表示转换失败</returns>
			public string GetXml()
			{
				string strXml = null;
				System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
				xmlDoc.LoadXml("<WF_ObjectAuths></WF_ObjectAuths>");
				XmlElement xmlWF_ObjectAuths  = xmlDoc.DocumentElement;	
				// Children are written in list order. ToString is called on each property, so a
				// null PKID, ObjID, AuthID or Stamp throws.
				foreach(WF_ObjectAuth obj in this.Values)
				{
					System.Xml.XmlElement xmlWF_ObjectAuth = xmlDoc.CreateElement("WF_ObjectAuth");
					System.Xml.XmlNode xmlNode;

					xmlNode = xmlDoc.CreateElement("PKID");
					xmlNode.InnerText = obj.PKID.ToString();
					xmlWF_ObjectAuth.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("ObjID");
					xmlNode.InnerText = obj.ObjID.ToString();
					xmlWF_ObjectAuth.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("AuthID");
					xmlNode.InnerText = obj.AuthID.ToString();
					xmlWF_ObjectAuth.AppendChild(xmlNode);
					xmlNode = null;

					xmlNode = xmlDoc.CreateElement("Stamp");
					xmlNode.InnerText = obj.Stamp.ToString();
					xmlWF_ObjectAuth.AppendChild(xmlNode);
					xmlNode = null;

					xmlWF_ObjectAuths.AppendChild(xmlWF_ObjectAuth);
				}
				strXml = xmlDoc.InnerXml;	
				return strXml;
			}
			#endregion
	}
}
