using System;
using System.Collections;
using System.Xml;
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 用户收藏集合类
	/// </summary>
	public class UserFavouriteCollection : DictionaryBase,IXmlSerialization
	{
        private ArrayList mValues;
		public UserFavouriteCollection()
		{

		}
		/// <summary>
		/// add an item to the end of the collection
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public void Add(UserFavourite obj)
		{
			// The key is UserID and FavouriteURI joined with no separator, so ("ab","c") and
			// ("a","bc") collide and the second add throws.
			Dictionary.Add(obj.UserID+obj.FavouriteURI,obj);			
			Values.Add(obj);
		}
		/// <summary>
		/// the list of items. Use Values.Count to get the number of values in the Dictionary, Iterate through the Values collection to get values that way.
		/// </summary>
		/// <returns></returns>
		public ArrayList Values
		{
			get
			{ 
               if(mValues==null)
               {
                    mValues=new ArrayList();
                }
				return mValues; 
			}
		}
		
		
		/// <summary>
		/// Retrieve a collection of all keys
		/// </summary>
		public System.Collections.ICollection Keys
		{
			get {return Dictionary.Keys ;}
		}
		/// <summary>
		/// remove an element with a given user and favourite
		/// </summary>
		/// <param name="userid"></param>
		/// <param name="favouriteURI"></param>
		public void Remove(string userid,string favouriteURI)
		{
			// The same joined key must be built here as in Add, or the lookup misses and nothing
			// is removed.
			Values.Remove((UserFavourite)Dictionary[userid+favouriteURI]);			
			Dictionary.Remove(userid+favouriteURI); 
		}
		/// <summary>
		/// clear the collection
		/// </summary>
		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}
		/// <summary>
		/// determine whether a favourite of the user exists
		/// </summary>
		/// <param name="userid"></param>
		/// <param name="favouriteURI"></param>
		/// <returns></returns>
		public bool Contains(string userid,string favouriteURI)
		{
			// Built the same way as the Add key.
			return Dictionary.Contains(userid+favouriteURI);
		}
		
		/// <summary>
		/// index accessor for collection
		/// </summary>
		/// <param name="userid"></param>
		/// <param name="favouriteURI"></param>
		/// <returns></returns>
		public UserFavourite this[string userid,string favouriteURI]
		{
			// Gives null when the user has no favourite with that URI.
			get{return (UserFavourite)Dictionary[userid+favouriteURI];}
			set
			{
				string key = userid+favouriteURI;
				int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
				Dictionary[key] = value ;
				if(i >= 0)
				{
					Values[i] = value;
				}
				else
				{
					Values.Add(value);
				}
			}
		}
		/// <summary>
		/// index accessor for collection
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public UserFavourite this[int index]
		{
			get{return (UserFavourite)Values[index];}
		}
		
		/// <summary>
		/// count of elements in the collection
		/// </summary>
		public int Count
		{ 
			get
			{
				return Dictionary.Count;
			}
		}

		/// <summary>
		/// get the enumerator of the Values, use instead of foreach(object item in collection)
		/// with foreach(object item in collection.values) or list the Values Count and iterate it (for loops)
		/// </summary>
		/// <returns></returns>
		public System.Collections.IEnumerator GetEnumerator() 
		{
			return Values.GetEnumerator();
		}
        /// <summary>
        /// 解析xml
        /// </summary>
        /// <param name="strXml"></param>
        public void ReadXml(string strXml)
        {
            XmlDocument objXmlDocument = new XmlDocument();
            objXmlDocument.LoadXml(strXml);
            XmlElement objRootNode = objXmlDocument.DocumentElement;

            foreach (XmlNode node in objRootNode.ChildNodes)
            {
                UserFavourite tempCtrlRulePara = new UserFavourite();
                // The element name is "UserId", matching what GetXml writes, while the property is
                // UserID.
                tempCtrlRulePara.UserID = Convert.ToString(node.SelectSingleNode("UserId").InnerText);
                tempCtrlRulePara.FavouriteURI = Convert.ToString(node.SelectSingleNode("FavouriteURI").InnerText);
                // FavouriteInfo is read as InnerText, matching how it is written.
                tempCtrlRulePara.FavouriteInfo = Convert.ToString(node.SelectSingleNode("FavouriteInfo").InnerText);
                tempCtrlRulePara.MenuID = Convert.ToString(node.SelectSingleNode("MenuID").InnerText);
                // A repeated user and URI pair in the XML throws from Add during the read.
                this.Add(tempCtrlRulePara);
                tempCtrlRulePara = null;
            }
        }
        /// <summary>
        /// 获取xml
        /// </summary>
        /// <returns></returns>
        public string GetXml()
        {
            XmlDocument objXmlDocument = new XmlDocument();
            objXmlDocument.LoadXml("<UserFavourites></UserFavourites>");
            System.Xml.XmlElement xmlNode = objXmlDocument.DocumentElement;

            foreach (UserFavourite item in Values)
            {
                XmlElement configelement = objXmlDocument.CreateElement("UserFavourite");
                XmlNode unitnode = objXmlDocument.CreateElement("UserId");
                unitnode.InnerText = item.UserID.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("FavouriteURI");
                unitnode.InnerText = item.FavouriteURI.ToString();
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("FavouriteInfo");
                unitnode.InnerText = Convert.ToString(item.FavouriteInfo);
                configelement.AppendChild(unitnode);
                unitnode = null;

                unitnode = objXmlDocument.CreateElement("MenuID");
                // Convert.ToString turns a null MenuID into empty text instead of throwing.
                unitnode.InnerText = Convert.ToString(item.MenuID);
                configelement.AppendChild(unitnode);
                unitnode = null;
                xmlNode.AppendChild(configelement);
            }
            return objXmlDocument.InnerXml;
        }
    }
}
