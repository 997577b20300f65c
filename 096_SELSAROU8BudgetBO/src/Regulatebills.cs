/*
 * Defines two types. Regulatebills is a plain record of one adjusted value: item, target, three
 * caliber key/code pairs with names, period, old and new values in decimal and text form, reason,
 * form and cell position. RegulatebillCollection stores Regulatebill objects by BillCode in the
 * DictionaryBase store and in an ArrayList that fixes their order. Add, Remove and Clear change
 * both stores; Sort reorders only the list, and this[int], enumeration and GetXml all follow that
 * order. ReadXml builds items from XML and appends them through Add.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Data.SqlClient;
	using System.Xml;

	using SELSARO.U8.Budget.SystemFramework.Utility;
	
	public class Regulatebills
	{
		private string mRBId;
		/// <summary>
		/// BillCode, the three caliber keys and codes, Reason and FormCode start as empty strings,
		/// so Key never sees null for the caliber parts; the other strings start as null.
		/// </summary>
		private string mBillCode = "";
		private string mItemCode;
		private string mItemName;
		private string mTargetCode;
		private string mTargetAlias;
		private string mCaliberKey1 = "";
		private string mCaliberKey1Name;
		private string mCaliberCode1 = "";
		private string mCaliberCode1Name;
		private string mCaliberKey2 = "";
		private string mCaliberKey2Name;
		private string mCaliberCode2 = "";
		private string mCaliberCode2Name;
		private string mCaliberKey3 = "";
		private string mCaliberKey3Name;
		private string mCaliberCode3 = "";
		private string mCaliberCode3Name;
		/// <summary>
		/// PeriodType and Period are plain ints that start at zero; Period is the only numeric part
		/// of Key.
		/// </summary>
		private int mPeriodType;
		private int mPeriod;
		private string mPeriodName;
		/// <summary>
		/// Old and new values are kept twice, as decimal and as string, and each member of a pair
		/// is set independently.
		/// </summary>
		private decimal mDOldValue;
		private decimal mDNewValue;
		private string mSOldValue;
		private string mSNewValue;
		private string mReason = "";
		private string mFormCode = "";
		private int mRow;
		private int mCol;
		private string mStamp;


		public Regulatebills()
		{
		}
		
		
		public string RBId
		{
			get
			{
				return mRBId;
			}
			set
			{
				mRBId = value;
			}
		}
		public string BillCode
		{
			get
			{
				return mBillCode;
			}
			set
			{
				mBillCode = value;
			}
		}

		public string ItemCode
		{
			get
			{
				return mItemCode;
			}
			set
			{
				mItemCode = value;
			}
		}
		public string ItemName
		{
			get
			{
				return mItemName;
			}
			set
			{
				mItemName = value;
			}
		}
		
		public string TargetCode
		{
			get
			{
				return mTargetCode;
			}
			set
			{
				mTargetCode = value;
			}
		}
		public string TargetAlias
		{
			get
			{
				return mTargetAlias;
			}
			set
			{
				mTargetAlias = value;
			}
		}
		
		public string CaliberKey1
		{
			get
			{
				return mCaliberKey1;
			}
			set
			{
				mCaliberKey1 = value;
			}
		}
		public string CaliberKey1Name
		{
			get
			{
				return mCaliberKey1Name;
			}
			set
			{
				mCaliberKey1Name = value;
			}
		}
		public string CaliberCode1
		{
			get
			{
				return mCaliberCode1;
			}
			set
			{
				mCaliberCode1 = value;
			}
		}
		public string CaliberCode1Name
		{
			get
			{
				return mCaliberCode1Name;
			}
			set
			{
				mCaliberCode1Name = value;
			}
		}
		
		public string CaliberKey2
		{
			get
			{
				return mCaliberKey2;
			}
			set
			{
				mCaliberKey2 = value;
			}
		}
		public string CaliberKey2Name
		{
			get
			{
				return mCaliberKey2Name;
			}
			set
			{
				mCaliberKey2Name = value;
			}
		}
		public string CaliberCode2
		{
			get
			{
				return mCaliberCode2;
			}
			set
			{
				mCaliberCode2 = value;
			}
		}
		public string CaliberCode2Name
		{
			get
			{
				return mCaliberCode2Name;
			}
			set
			{
				mCaliberCode2Name = value;
			}
		}
		
		public string CaliberKey3
		{
			get
			{
				return mCaliberKey3;
			}
			set
			{
				mCaliberKey3 = value;
			}
		}
		public string CaliberKey3Name
		{
			get
			{
				return mCaliberKey3Name;
			}
			set
			{
				mCaliberKey3Name = value;
			}
		}
		public string CaliberCode3
		{
			get
			{
				return mCaliberCode3;
			}
			set
			{
				mCaliberCode3 = value;
			}
		}
		public string CaliberCode3Name
		{
			get
			{
				return mCaliberCode3Name;
			}
			set
			{
				mCaliberCode3Name = value;
			}
		}
      
	  public int PeriodType
	  {
		  get
		  {
			  return mPeriodType;
		  }
		  set
		  {
			  mPeriodType = value;
		  }
	  }
	  public int Period
	  {
		  get
		  {
			  return mPeriod;
		  }
		  set
		  {
			  mPeriod = value;
		  }
	  }
		
	  public string PeriodName
	  {
		  get
		  {
			  return mPeriodName;
		  }
		  set
		  {
			  mPeriodName = value;
		  }
	  }
	
		public decimal DOldValue
		{
			get
			{
				return mDOldValue;
			}
			set
			{
				mDOldValue = value;
			}
		}
		public decimal DNewValue
		{
			get
			{
				return mDNewValue;
			}
			set
			{
				mDNewValue = value;
			}
		}
		
		public string SOldValue
		{
			get
			{
				return mSOldValue;
			}
			set
			{
				mSOldValue = value;
			}
		}
		public string SNewValue
		{
			get
			{
				return mSNewValue;
			}
			set
			{
				mSNewValue = value;
			}
		}
		public string Reason
		{
			get
			{
				return mReason;
			}
			set
			{
				mReason = value;
			}
		}
		public int Row
		{
			get
			{
				return mRow;
			}
			set
			{
				mRow = value;
			}
		}
		public int Col
		{
			get
			{
				return mCol;
			}
			set
			{
				mCol = value;
			}
		}
		public string Stamp
		{
			get
			{
				return mStamp;
			}
			set
			{
				mStamp = value;
			}
		}
		public string FormCode
		{
			get
			{
				return mFormCode;
			}
			set
			{
				mFormCode = value;
			}
		}

		/// <summary>
		/// Joins ItemCode, TargetCode, the three caliber keys, then the three caliber codes, then
		/// Period, with commas; null strings join as empty. Example: item A, target T, key1 K,
		/// code1 C, the other keys and codes empty, period 3 gives A,T,K,,,C,,,3, so two records
		/// with the same nine parts share a Key.
		/// </summary>
		public string Key
		{
			get
			{
				return mItemCode+","+mTargetCode+","+mCaliberKey1+","+mCaliberKey2+","+mCaliberKey3+","+mCaliberCode1+","+mCaliberCode2
					+","+mCaliberCode3+","+mPeriod;
			}
		}
	}

	public class RegulatebillCollection : System.Collections.DictionaryBase, IXmlSerialization
	{
		/// <summary>
		/// Created lazily by Values; the list is public, so items added straight to it skip the
		/// dictionary and Count.
		/// </summary>
		private System.Collections.ArrayList mValues;
		public RegulatebillCollection()
		{
		}
		#region 方法
		public void Add(Regulatebill obj)
		{
      // A null or repeated BillCode makes Dictionary.Add throw before the list changes, so both
      // stores keep the same objects.
      Dictionary.Add(obj.BillCode, obj);
			Values.Add(obj);
		}

		#endregion
		
		#region 属性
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

		#endregion

		/// <summary>
		/// Sorts only the list; with no comparer the items must implement IComparable, or
		/// ArrayList.Sort throws InvalidOperationException when it compares them. Lookup by
		/// BillCode is unaffected.
		/// </summary>
		public void Sort()
		{
			Values.Sort();
		}
		public void Sort(System.Collections.IComparer comparer)
		{
			Values.Sort(comparer);
		}
		/// <summary>
		/// Sorts count items starting at index; ArrayList throws ArgumentOutOfRangeException or
		/// ArgumentException if that range falls outside the list.
		/// </summary>
		public void Sort(int index,int count,System.Collections.IComparer comparer)
		{
			Values.Sort(index,count,comparer);
		}

		public System.Collections.ICollection Keys
		{
			get
			{
				return Dictionary.Keys;
			}
		}
		#region 索引

		public void Remove(string billcode)
		{
			// The object has to be read from the dictionary before its key is dropped, because the
			// list is searched for that same object.
			Values.Remove((Regulatebill)Dictionary[billcode]);
			Dictionary.Remove(billcode);
		}
		/// <summary>
		/// Clears both stores so no key remains for an item that is gone from the list.
		/// </summary>
		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}
		/// <summary>
		/// Checks only the dictionary, so it answers by BillCode, not by object.
		/// </summary>
		public bool Contains(string billcode)
		{
			return Dictionary.Contains(billcode);
		}

		/// <summary>
		/// Returns null for an unknown BillCode, because the Hashtable behind DictionaryBase yields
		/// null for missing keys.
		/// </summary>
		public Regulatebill this[string billcode] 
		{
			get
			{
				return (Regulatebill)Dictionary[billcode];
			}
		}

		/// <summary>
		/// Position comes from the list, so after Sort the same index can return a different bill.
		/// </summary>
		public Regulatebill this[int index]
		{
			get
			{
				return (Regulatebill)Values[index];
			}
		}
		/// <summary>
		/// Counted from the dictionary; it equals the list size as long as items enter only through
		/// Add.
		/// </summary>
		public int Count
		{
			get
			{
				return Dictionary.Count;
			}
		}
		/// <summary>
		/// Hides the DictionaryBase enumerator, so foreach over this type yields Regulatebill
		/// objects in the current, possibly sorted, list order.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}

		#endregion

		#region 序列化

		/// <summary>
		/// Appends to the current contents instead of replacing them; a BillCode already present
		/// makes Add throw partway through, and the items read before it stay in the collection.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(strXml);
			XmlElement xmlRoot = xmlDoc.DocumentElement;
			// Every child of the root is treated as one bill, and each field is found by child
			// name; a child that lacks any of these names makes InnerText fail on null.
			foreach(XmlNode xmlNode in xmlRoot.ChildNodes)
			{
				Regulatebill item = new Regulatebill();
				
				item.BillCode = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("BillCode").InnerText);
				// Convert.ToDateTime parses with the current culture; GetXml writes the date as
				// yyyy-MM-dd.
				item.RegulateDate = System.Convert.ToDateTime(xmlNode.SelectSingleNode("RegulateDate").InnerText);
				item.FormCode = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("FormCode").InnerText);
				item.VersionCode = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("VersionCode").InnerText);
				item.OrganCode = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("OrganCode").InnerText);
				item.Organizer = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("Organizer").InnerText);
				item.Submit = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("Submit").InnerText);
				item.Auditor = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("Auditor").InnerText);
				item.AuditOpinion = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("AuditOpinion").InnerText);
				item.Type = DataTypeConvert.ConvertToInt16(xmlNode.SelectSingleNode("Type").InnerText);
				item.State = DataTypeConvert.ConvertToInt16(xmlNode.SelectSingleNode("State").InnerText);
				item.GroupBillCode = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("GroupBillCode").InnerText);
				item.UpOrganCode = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("UpOrganCode").InnerText);
				item.Stamp = DataTypeConvert.ConvertToString(xmlNode.SelectSingleNode("Stamp").InnerText);
				item.DMaxDiff = DataTypeConvert.ConvertToDecimal(xmlNode.SelectSingleNode("DMaxDiff").InnerText);
				item.DMaxScale = DataTypeConvert.ConvertToDecimal(xmlNode.SelectSingleNode("DMaxScale").InnerText);

				// Going through Add keeps the dictionary and the list in step for each parsed
				// bill.
				Add(item);
				item = null;
			}
		}
		/// <summary>
		/// Writes more than ReadXml reads back: FormName, VersionName, TypeName, StateName,
		/// MoneyUnit, MoneyUnitName and the BillWFState attribute are output only, so they are not
		/// restored by a later ReadXml of this text.
		/// </summary>
		public string GetXml()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<Regulatebills></Regulatebills>");
			XmlElement xmlRoot = xmlDoc.DocumentElement;
			XmlElement itemElement;
			XmlNode xmlNode;
			foreach(Regulatebill item in Values)
			{
				itemElement = xmlDoc.CreateElement("Regulatebill");
				
				xmlNode = xmlDoc.CreateElement("BillCode");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.BillCode);
				// Passes the document, the BillCode node, the attribute name BillWFState and the
				// state's text to the shared XmlFunction helper.
				XmlFunction.XmlAppendAttribute(xmlDoc,xmlNode,"BillWFState",item.BillWFState.ToString());
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("RegulateDate");
				// Only the date part is written, so any time of day is lost when the text is read
				// back.
				xmlNode.InnerText = item.RegulateDate.ToString("yyyy-MM-dd");
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("FormCode");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.FormCode);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("FormName");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.FormName);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("VersionCode");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.VersionCode);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("VersionName");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.VersionName);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("OrganCode");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.OrganCode);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("Organizer");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.Organizer);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("Submit");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.Submit);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("Auditor");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.Auditor);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("AuditOpinion");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.AuditOpinion);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("Type");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.Type);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("TypeName");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.TypeName);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("State");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.State);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("StateName");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.StateName);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("GroupBillCode");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.GroupBillCode);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("MoneyUnit");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.MoneyUnit);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("MoneyUnitName");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.MoneyUnitName);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("UpOrganCode");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.UpOrganCode);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("Stamp");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.Stamp);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("DMaxDiff");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.DMaxDiff);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlNode = xmlDoc.CreateElement("DMaxScale");
				xmlNode.InnerText = DataTypeConvert.ConvertToString(item.DMaxScale);
				itemElement.AppendChild(xmlNode);
				xmlNode = null;
				xmlRoot.AppendChild(itemElement);
			}
			// The result has the shape ReadXml expects: a root whose children each hold the fields
			// by element name.
			return xmlDoc.InnerXml;
		}
		#endregion
	}
}
