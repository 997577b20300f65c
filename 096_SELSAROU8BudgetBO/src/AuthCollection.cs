using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{

	/// <summary>
	/// AuthCollection 的摘要说明。
	/// </summary>
	public class AuthCollection : System.Collections.DictionaryBase, IXmlSerialization
	{
		private System.Collections.ArrayList mValues;
	
		public AuthCollection()
		{
		}

		/// <summary>
		/// Add an Auth to our collection
		/// </summary>
		/// <param name="obj">The Auth to add</param>
		public void Add(Auth obj)
		{
			//Add to the internal dictionary using the AuthID as the key
			string strKey=obj.AuthID;
			// AuthID is the key; a duplicate throws before the list is changed, so the dictionary
			// and the list keep the same entries.
			Dictionary.Add(strKey,obj);
			// The list holds insertion order for enumeration and GetXml.
			Values.Add(obj);
		}

		public System.Collections.ArrayList Values
		{
			get
			{
				if(mValues==null)
				{
					// The list is created on first use, so Values is never null.
					mValues=new System.Collections.ArrayList();
				}
				return mValues;
			}
		}

		public System.Collections.ICollection Keys
		{
			get
			{
				return this.Dictionary.Keys;
			}

		}


		/// <summary>
		/// Removes an Auth from the collection.
		/// </summary>
		/// <param name="uid">The AuthID of the Auth</param>
		public void Remove(string uid)
		{
			// The Auth is found through the dictionary and removed from the list by reference. An
			// unknown uid changes nothing.
			Values.Remove((Auth)this.Dictionary[uid]);
			Dictionary.Remove(uid);
		}

		/// <summary>
		/// Clears all auths from the collection.
		/// </summary>
		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}


		/// <summary>
		/// Checks to see if an Auth exists in the collection.
		/// </summary>
		/// <param name="uid">The AuthID of the Auth to look for.</param>
		/// <returns>True if the Auth is found in the collection. Otherwise, false.</returns>
		public bool Contains(string uid)
		{
			return Dictionary.Contains(uid);
		}

		/// <summary>
		/// Returns an Auth for a specific AuthID
		/// </summary>
		public Auth this[string uid]
		{
			set
			{
				int i=Dictionary.Contains(uid) ? Values.IndexOf(Dictionary[uid]) : -1;
				Dictionary[uid] = value;
				if(i>=0) Values[i]=value; else Values.Add(value);
			}
			get
			{
				return (Auth)Dictionary[uid];
			}
		}

		/// <summary>
		/// Returns the count of Auths in our collection.
		/// </summary>
		public int Count
		{
			get
			{
				return Dictionary.Count;
			}
		}

		public System.Collections.IEnumerator GetEnumerator() 
		{
			return Values.GetEnumerator();
		}

		#region IXmlSerialization 成员

		/// <summary>
		/// Each child of the root element becomes one Auth and is appended to the current contents.
		/// Every named child element must exist, or reading InnerText throws.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.LoadXml(strXml);
			XmlElement xe=xmlDoc.DocumentElement;
			Auth auth;
			foreach(XmlNode xetemp in xe.ChildNodes)
			{
				auth = new Auth();
				auth.AuthID=System.Convert.ToString(xetemp.SelectSingleNode("AuthID").InnerText);
				auth.AuthName=System.Convert.ToString(xetemp.SelectSingleNode("AuthName").InnerText);
				auth.SupAuthID=System.Convert.ToString(xetemp.SelectSingleNode("SupAuthID").InnerText);
				auth.Order=System.Convert.ToInt32(xetemp.SelectSingleNode("Order").InnerText);
				auth.Digit=System.Convert.ToInt32(xetemp.SelectSingleNode("Digit").InnerText);
				// IsEndGrade must be boolean text such as "True"/"False", and FlowObj must parse
				// as an Int32.
				auth.IsEndGrade=System.Convert.ToBoolean(xetemp.SelectSingleNode("IsEndGrade").InnerText);
				auth.FlowObj=System.Convert.ToInt32(xetemp.SelectSingleNode("FlowObj").InnerText);			
				this.Add(auth);
				auth=null;	
			}

		}

		/// <summary>
		/// Writes entries in Values order, with the same element names ReadXml reads, so the output
		/// can be read back. AuthID, AuthName and SupAuthID must be non-null, because ToString is
		/// called on each.
		/// </summary>
		public string GetXml()
		{
			XmlDocument xmldocs=new XmlDocument();
			xmldocs.LoadXml("<Auths></Auths>");
			XmlElement xes=xmldocs.DocumentElement;
			XmlElement xenty;
			XmlNode xn;

			foreach(Auth auth in this.Values)
			{
				xenty=xmldocs.CreateElement("Auth");

				xn=xmldocs.CreateElement("AuthID");
				xn.InnerText=auth.AuthID.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("AuthName");
				xn.InnerText=auth.AuthName.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("SupAuthID");
				xn.InnerText=auth.SupAuthID.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("Order");
				xn.InnerText=auth.Order.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("Digit");
				xn.InnerText=auth.Digit.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("IsEndGrade");
				xn.InnerText=auth.IsEndGrade.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("FlowObj");
				xn.InnerText=auth.FlowObj.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xes.AppendChild(xenty);
			}


			return  xmldocs.InnerXml;

		}

		#endregion
	}
}
