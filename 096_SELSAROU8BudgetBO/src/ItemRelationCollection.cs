/*
 * Keeps ItemRelation records in the base Hashtable keyed by their integer Order, and in an
 * ArrayList in insertion order. It reads and writes them as an <ItemRelations> XML list. Order
 * values must therefore be unique within one collection. Bulk removal by left item and group codes
 * goes through the single-key Remove, so both stores stay in step.
 */
using System;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{

	public class ItemRelationCollection: System.Collections.DictionaryBase,IXmlSerialization 
	{
		private ArrayList mValues = null;

		public ItemRelationCollection()
		{}

		/// <summary>
		/// Throws an ArgumentException when another relation already uses the same Order, before
		/// Values is touched.
		/// </summary>
		public void Add(ItemRelation obj)
		{
			Dictionary.Add(obj.Order,obj);
			Values.Add(obj);
		}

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

		public ICollection Keys
		{
			get{return Dictionary.Keys;}
		}

		public void Remove(int order)
		{
			Values.Remove((ItemRelation)Dictionary[order]);
			Dictionary.Remove(order);
		}
        /// <summary>
        /// Collects the matching Order values first and removes them afterwards, because removing
        /// from Values while enumerating it would make the enumerator throw. Matching is exact on
        /// LeftItemCode and LeftGroupCode and ignores the organ codes. For example, with orders 1,
        /// 2 and 3, where 1 and 3 match, 1 and then 3 are removed and 2 stays.
        /// </summary>
        public void Remove(string leftItemCode,string leftTargetGroupCode)
        {
           ArrayList lstOrder=new ArrayList( );
            foreach (ItemRelation obj in Values)
            {
                if (obj.LeftItemCode == leftItemCode && obj.LeftGroupCode == leftTargetGroupCode)
                {
                    lstOrder.Add(obj.Order);
                }
            }
            foreach(int i in lstOrder)
            {
                Remove(i);
            }
        }

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}

		public bool Contains(int order)
		{
			return Dictionary.Contains(order);
		}

		/// <summary>
		/// The setter replaces the entry in both stores, keeping its position in Values, or
		/// appends a new one.
		/// </summary>
		public ItemRelation this [int order]
		{
			get
			{ 
				return (ItemRelation)Dictionary[order];
			}
			set
			{
				int i = Dictionary.Contains(order) ? Values.IndexOf(Dictionary[order]) : -1;
				Dictionary[order] = value;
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

		/// <summary>
		/// Appends to the current contents; a repeated Order makes Add throw partway, with the
		/// earlier relations left added. Order must be Int32 text.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);
			XmlElement root = doc.DocumentElement;
			foreach(XmlNode node in root.ChildNodes)
			{
				ItemRelation obj=new ItemRelation();
				obj.Order=Convert.ToInt32(node.SelectSingleNode("Order").InnerText);
				obj.LeftItemCode=Convert.ToString(node.SelectSingleNode("LeftItemCode").InnerText);
				obj.LeftGroupCode=Convert.ToString(node.SelectSingleNode("LeftGroupCode").InnerText);
				obj.LeftOrganCode=Convert.ToString(node.SelectSingleNode("LeftOrganCode").InnerText);
				obj.RightItemCode=Convert.ToString(node.SelectSingleNode("RightItemCode").InnerText);
				obj.RightGroupCode=Convert.ToString(node.SelectSingleNode("RightGroupCode").InnerText);
				obj.RightOrganCode=Convert.ToString(node.SelectSingleNode("RightOrganCode").InnerText);
				Add(obj);
				obj=null;
			}
		}

		/// <summary>
		/// Every string field is written with ToString and must be non-null.
		/// </summary>
		public string GetXml()
		{
			//构造Doc对象
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<ItemRelations></ItemRelations>");
			XmlElement root = doc.DocumentElement;
			//写入对象
			foreach(ItemRelation obj in Values)
			{
				XmlElement subRoot= doc.CreateElement("ItemRelation");
				XmlNode node=doc.CreateElement("Order");
				node.InnerText=obj.Order.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("LeftItemCode");
				node.InnerText=obj.LeftItemCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("LeftGroupCode");
				node.InnerText=obj.LeftGroupCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("LeftOrganCode");
				node.InnerText=obj.LeftOrganCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("RightItemCode");
				node.InnerText=obj.RightItemCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("RightGroupCode");
				node.InnerText=obj.RightGroupCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				node=doc.CreateElement("RightOrganCode");
				node.InnerText=obj.RightOrganCode.ToString();
				subRoot.AppendChild(node);
				node=null;
				root.AppendChild(subRoot);
			}
			return doc.InnerXml;
		}
	}

}
