/*
 * Stores UserAuth records under a composite text key built from user, group flag, department and
 * form, alongside an insertion-ordered list. It converts the records to and from XML. Add, Remove,
 * Clear and the string indexer update both stores together. ReadXml parses each child of the root,
 * rejects input where the same department and form code pair appears twice, and adds the rest
 * through Add. GetXml writes the records under a UserAuths root, nesting form and department codes
 * in Form and Organ elements that ReadXml reads back by path.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Xml;
	using U8.Budget.SystemFramework;
	using System.Collections;


	#region UserAuthCollection 权限清单类
	/// <summary>
	/// UserAuthCollection 权限清单类
	/// </summary>
	public class UserAuthCollection : System.Collections.DictionaryBase, IXmlSerialization 
	{
		#region 属性定义

		private System.Collections.ArrayList mValues;
		#endregion
		
		public UserAuthCollection()
		{
			
		}

		/// <summary>
		/// 添加一个UserAuth_Base
		/// </summary>
		/// <param name="obj"></param>
		public void Add(UserAuth obj)
		{
            // The parts are joined with an apostrophe, and the bool renders as True or False. For
            // example, UserID "u1", IsGroup true, DeptCode "01" and FormCode "F1" give
            // "u1'True'01'F1". Remove, Contains and the indexer take this full key.
            string key = obj.UserID + "'" + obj.IsGroup + "'" + obj.DeptCode + "'" + obj.FormCode;
            this.Dictionary.Add(key, obj);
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
		/// 删除一个用户对象
		/// </summary>
		/// <param name="uid"></param>
		public void Remove(string uid)
		{
			// The lookup must come before the dictionary removal, because it is what finds the
			// list item to drop.
			this.Values.Remove((UserAuth)this.Dictionary[uid]);
			this.Dictionary.Remove(uid);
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
		/// <param name="uid"></param>
		/// <returns></returns>
		public bool Contains(string uid)
		{
			return this.Dictionary.Contains(uid);
		}

		/// <summary>
		/// 获取或设置对象
		/// </summary>
		/// <param name="uid"></param>
		/// <returns></returns>
		public UserAuth this[string uid] 
		{
			get
			{
				return (UserAuth)this.Dictionary[uid];
			}
			set
			{
				// The position is captured before the overwrite, so an existing key keeps its
				// slot. A new key is appended.
				int i = this.Dictionary.Contains(uid) ? this.Values.IndexOf(this.Dictionary[uid]) : -1;
				this.Dictionary[uid] = value;
				if (i >= 0) this.Values[i] = value; else this.Values.Add(value);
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
            // This map is local to the call, so the duplicate check covers only pairs within the
            // input being read. Records already in the collection clash only when the full
            // composite key repeats, which makes Add throw.
            Hashtable map = new Hashtable();    //权限条件判重

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);
            
            XmlElement root = xmlDoc.DocumentElement;
            
            foreach (XmlNode node in root.ChildNodes)
            {
                UserAuth obj = new UserAuth();
                obj.UserID = Convert.ToString(node.SelectSingleNode("UserID").InnerText);
                obj.IsGroup = Convert.ToBoolean(node.SelectSingleNode("IsGroup").InnerText);
                // Form and department codes are read from the nested Code elements through
                // relative XPath paths.
                obj.FormCode = Convert.ToString(node.SelectSingleNode("Form/Code").InnerText);
                obj.DeptCode= Convert.ToString(node.SelectSingleNode("Organ/Code").InnerText);

                obj.Auth = Convert.ToString(node.SelectSingleNode("Auth").InnerText);

                System.Xml.XmlNode dtp = node.SelectSingleNode("Stamp");
                obj.Stamp = Convert.ToString(dtp.InnerText);


                // The pair ignores UserID and IsGroup, so two children with DeptCode "01" and
                // FormCode "F1" are rejected even for different users. The error is raised on the
                // second occurrence, after the first has been added. It quotes the Form/Name and
                // Organ/Name of that second child.
                if (map.ContainsKey(obj.DeptCode + "_" + obj.FormCode))
                {
                    string formName = Convert.ToString(node.SelectSingleNode("Form/Name").InnerText);
                    string deptNName = Convert.ToString(node.SelectSingleNode("Organ/Name").InnerText);

                    throw new Exception("预算机构和预算表的设置有重复:预算机构:" + deptNName + "/预算表:" + formName);
                }
                else
                {
                    map.Add(obj.DeptCode + "_" + obj.FormCode, "");
                }               
                
                this.Add(obj);
                obj = null;
            }

        }

        public string GetXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<UserAuths></UserAuths>");
            XmlElement root = xmlDoc.DocumentElement;
            XmlElement xe;
            XmlNode xnode;
            foreach (UserAuth obj in this.Values)
            {
                xe = xmlDoc.CreateElement("UserAuth");


                xnode = xmlDoc.CreateElement("UserID");
                xnode.InnerText = obj.UserID.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                xnode = xmlDoc.CreateElement("IsGroup");
                xnode.InnerText = obj.IsGroup.ToString();
                xe.AppendChild(xnode);
                xnode = null;

                // Name elements are written empty. If this output is read back and hits a
                // duplicate pair, the error message shows blank names.
                xnode = xmlDoc.CreateElement("Form");
                xe.AppendChild(xnode);
                XmlNode wj = xmlDoc.CreateElement("Code");
                wj.InnerText = obj.FormCode.ToString();
                xnode.AppendChild(wj);
                wj = null; 
                wj = xmlDoc.CreateElement("Name");
                xnode.AppendChild(wj);
                wj = null; 
                xnode = null;
                
                xnode = xmlDoc.CreateElement("Organ");
                xe.AppendChild(xnode);
                wj = xmlDoc.CreateElement("Code");
                wj.InnerText = obj.DeptCode.ToString();
                xnode.AppendChild(wj);
                wj = null; 
                wj = xmlDoc.CreateElement("Name");
                xnode.AppendChild(wj);
                wj = null; 
                xnode = null;

                xnode = xmlDoc.CreateElement("Auth");
                // Like the other string properties, Auth and Stamp are written with ToString and
                // must be non-null.
                xnode.InnerText = obj.Auth.ToString();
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
