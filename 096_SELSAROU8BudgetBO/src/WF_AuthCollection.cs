/*
 * Keeps WF_Auth entries in two places: the base DictionaryBase, keyed by AuthID, and an ArrayList
 * created on first use that keeps insertion order. Add, Remove, Clear and the string indexer's
 * setter update both together. Lookups go through the dictionary, while enumeration and the
 * integer indexer follow insertion order. ReadXml adds one WF_Auth for each child of the root.
 * GetXml writes the list under <WF_Auths> with the same seven element names, so its output can be
 * read back.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{

	/// <summary>
	/// WF_AuthCollection 的摘要说明。
	/// </summary>
	public class WF_AuthCollection : System.Collections.DictionaryBase, IXmlSerialization
	{
		private System.Collections.ArrayList mValues;
	
		public WF_AuthCollection()
		{
		}

		public void Add(WF_Auth obj)
		{
			// A duplicate or null AuthID throws here, before Values is touched, so the two stores
			// stay in step.
			this.Dictionary.Add(obj.AuthID,obj);
			this.Values.Add(obj);
		}

		/// <summary>
		/// The list is created on first access and then shared by every member that uses Values.
		/// </summary>
		public System.Collections.ArrayList Values
		{
			get
			{
				if(mValues==null)
				{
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

		public void Remove(string authid)
		{
			// For an unknown id the dictionary lookup gives null. Neither store then changes, so
			// removing an unknown id does nothing.
			Values.Remove((WF_Auth)this.Dictionary[authid]);
			Dictionary.Remove(authid);
		}

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}


		public bool Contains(string authid)
		{
			return Dictionary.Contains(authid);
		}


		public WF_Auth this[string authid]
		{
			set
			{
				// An existing key is replaced in its slot, so its position is kept; a new key is
				// appended. For example, with [A, B], setting "A" replaces slot 0 and setting "C"
				// fills slot 2.
				int i = Dictionary.Contains(authid) ? Values.IndexOf(Dictionary[authid]) : -1;
				Dictionary[authid] = value;
				if(i >= 0)
				{
					Values[i] = value;
				}
				else
				{
					Values.Add(value);
				}
			}
			get
			{
				return (WF_Auth)Dictionary[authid];
			}
		}


		/// <summary>
		/// Returns a WF_Auth for a specific index
		/// </summary>
		public WF_Auth this[int index]
		{
			get
			{
				// The index is a position in insertion order. An index outside 0 to Count-1 throws
				// ArgumentOutOfRangeException.
				return (WF_Auth)Values[index];
			}
		}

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

		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.LoadXml(strXml);
			XmlElement xe=xmlDoc.DocumentElement;
			WF_Auth enty;
			// Each child node of the root is read as one entry and added to the current contents.
			// An AuthID already present makes Add throw. A child missing any of the seven elements
			// makes reading InnerText fail on a null node.
			foreach(XmlNode xetemp in xe.ChildNodes)
			{
				enty = new WF_Auth();
				enty.AuthID=System.Convert.ToString(xetemp.SelectSingleNode("AuthID").InnerText);
				enty.AuthName=System.Convert.ToString(xetemp.SelectSingleNode("AuthName").InnerText);
				enty.SupAuthID=System.Convert.ToString(xetemp.SelectSingleNode("SupAuthID").InnerText);
				enty.Order=System.Convert.ToInt32(xetemp.SelectSingleNode("Order").InnerText);
				enty.Digit=System.Convert.ToInt32(xetemp.SelectSingleNode("Digit").InnerText);
				// GetXml writes EndGrade as "True" or "False", which Convert.ToBoolean reads back.
				enty.EndGrade=System.Convert.ToBoolean(xetemp.SelectSingleNode("EndGrade").InnerText);
				enty.Stamp=System.Convert.ToString(xetemp.SelectSingleNode("Stamp").InnerText);
				this.Add(enty);
				enty=null;			
			}
		}

		public string GetXml()
		{
			XmlDocument xmldocs=new XmlDocument();
			xmldocs.LoadXml("<WF_Auths></WF_Auths>");
			XmlElement xes=xmldocs.DocumentElement;
			XmlElement xenty;
			XmlNode xn;

			foreach(WF_Auth enty in this.Values)
			{
				xenty=xmldocs.CreateElement("WF_Auth");

				xn=xmldocs.CreateElement("AuthID");
				// ToString on a null string throws, so AuthID, AuthName, SupAuthID and Stamp must
				// be non-null for every entry.
				xn.InnerText=enty.AuthID.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("AuthName");
				xn.InnerText=enty.AuthName.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("SupAuthID");
				xn.InnerText=enty.SupAuthID.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("Order");
				xn.InnerText=enty.Order.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("Digit");
				xn.InnerText=enty.Digit.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("EndGrade");
				xn.InnerText=enty.EndGrade.ToString();
				xenty.AppendChild(xn);
				xn=null;

				xn=xmldocs.CreateElement("Stamp");
				xn.InnerText=enty.Stamp.ToString();
				xenty.AppendChild(xn);
				xn=null;
				xes.AppendChild(xenty);
			}


			return  xmldocs.InnerXml;

		}

		#endregion
	}
}
