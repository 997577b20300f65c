/*
 * Stores WF_ActivityActor records keyed by PKID in the inherited dictionary and in an
 * insertion-ordered list, and carries an activity identifier supplied at construction. Lookups go
 * through the dictionary, while enumeration, the integer indexer and GetXml go through the list.
 * The two stay aligned because Add, Remove, Clear and the string indexer update them together.
 * ReadXml builds one actor per child of the root and adds it. GetXml writes each actor under a
 * WF_ActivityActors root.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Xml;
	using U8.Budget.SystemFramework;
	using System.Collections;

	#region WF_ActivityActorCollection 活动执行人清单类
	/// <summary>
	/// WF_ActivityActorCollection 活动执行人清单类
	/// </summary>
	public class WF_ActivityActorCollection : System.Collections.DictionaryBase, IXmlSerialization 
	{
		#region 属性定义
		private System.Collections.ArrayList mValues;

        private string mActPKID;
        #endregion

        public string ActPKID
        {
            get { return mActPKID; }
            set { mActPKID = value; }
        }
     
		/// <summary>
		/// Only records the identifier; the collection starts empty.
		/// </summary>
		public WF_ActivityActorCollection(string actPKID)
		{
            mActPKID = actPKID;          
        }

		/// <summary>
		/// 添加一个WF_ActivityActor_Base
		/// </summary>
		/// <param name="obj"></param>
		public void Add(WF_ActivityActor obj)
		{
			// A duplicate or null PKID makes the dictionary throw before the list is appended.
			this.Dictionary.Add(obj.PKID, obj);
			this.Values.Add(obj);
		}

		/// <summary>
		/// 返回对象集
		/// </summary>
		public ArrayList Values
		{
			get
			{
				if(this.mValues == null)
				{
					this.mValues = new ArrayList();
				}
				return this.mValues;
			}
		}

		public ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}
		}

		/// <summary>
		/// 删除一个对象
		/// </summary>
		/// <param name="PKID"></param>
		public void Remove(string PKID)
		{
			// The lookup must run before the dictionary entry is removed, because it is what finds
			// the list item to drop.
			this.Values.Remove((WF_ActivityActor)this.Dictionary[PKID]);
			this.Dictionary.Remove(PKID);
		}

		/// <summary>
		/// 清除所有对象
		/// </summary>
		public void Clear()
		{
			this.Dictionary.Clear(); 
			this.Values.Clear();
		}
		
		/// <summary>
		/// 判断是否包含
		/// </summary>
		/// <param name="PKID"></param>
		/// <returns></returns>
		public bool Contains(string PKID)
		{
			return this.Dictionary.Contains(PKID);
		}

		/// <summary>
		/// 获取或设置对象
		/// </summary>
		/// <param name="PKID"></param>
		/// <returns></returns>
		public WF_ActivityActor this[string PKID] 
		{
			get
			{
				return (WF_ActivityActor)this.Dictionary[PKID];
			}
			set
			{
				int i = this.Dictionary.Contains(PKID) ? this.Values.IndexOf(this.Dictionary[PKID]) : -1;
				this.Dictionary[PKID] = value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
			}
		}

        /// <summary>
        /// Gives position-based access into the insertion-ordered list: after adding A and then B,
        /// this[1] returns B. An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public WF_ActivityActor this[int index]
        {
            get
            {
                return (WF_ActivityActor)this.Values[index];
            }
        }
		/// <summary>
		/// 获取集合长度
		/// </summary>
		public int Count
		{
			get
			{
				return this.Dictionary.Count;
			}
		}

		/// <summary>
		/// 获取迭代器
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			return this.Values.GetEnumerator();
		}

        public void ReadXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Clearing the resolver keeps the parser from loading external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);

            XmlElement root = xmlDoc.DocumentElement;

            foreach (XmlNode node in root.ChildNodes)
            {
                // Only ActPKID, UserID and Stamp are read from the XML. The dictionary key is
                // whatever PKID the new object holds after construction.
                WF_ActivityActor obj = new WF_ActivityActor();
                
                obj.ActPKID = Convert.ToString(node.SelectSingleNode("ActPKID").InnerText);
                obj.UserID = Convert.ToString(node.SelectSingleNode("UserID").InnerText);
                System.Xml.XmlNode dtp = node.SelectSingleNode("Stamp");
                // A missing Stamp element leaves dtp null, so the InnerText access throws, after
                // earlier children have already been added.
                obj.Stamp = Convert.ToString(dtp.InnerText);
                
                this.Add(obj);
                obj = null;
            }

        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<WF_ActivityActors></WF_ActivityActors>");
            XmlElement root = xmlDoc.DocumentElement;

            XmlElement xe;
            XmlNode xnode;
            // All four string properties, PKID included, are written with ToString and must be
            // non-null.
            foreach (WF_ActivityActor obj in this.Values)
            {
                xe = xmlDoc.CreateElement("WF_ActivityActor");

                xnode = xmlDoc.CreateElement("PKID");
                xnode.InnerText = obj.PKID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("ActPKID");
                xnode.InnerText = obj.ActPKID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("UserID");
                xnode.InnerText = obj.UserID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("Stamp");
                xnode.InnerText = obj.Stamp.ToString();
                xe.AppendChild(xnode);
                xnode = null;
                root.AppendChild(xe); 
            }

            return xmlDoc.InnerXml;
        }
	}
	#endregion 
}
