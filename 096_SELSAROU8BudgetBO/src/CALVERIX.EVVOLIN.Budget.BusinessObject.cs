/*
 * Holds business objects for budget processing. CodeRule reads its Rule string as per-level
 * segment lengths and uses their running sum to validate codes, find a code's level, and walk up
 * to parent and ancestor codes. Three keyed collections pair a DictionaryBase lookup with an
 * ArrayList in insertion order, update both when they add, set, remove or clear, and enumerate
 * from the list. Several classes write their fields out as XML elements with XmlDocument and read
 * them back by element name. MutualLogData and BudgetDataText are DataSets, and BudgetDataText
 * also folds flat per-period rows into one row per item, target and caliber combination.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
				
namespace SELSARO.U8.Budget.BO
{
	#region 编码规则
	/// <summary>
	/// 业务模型：编码规则
	/// </summary>
	public class CodeRule
	{
		/// <summary>
		/// Rule is read one character at a time, and each character must be a decimal digit giving
		/// the length of one code level. For example, "223" means level 1 is 2 characters, level 2
		/// adds 2 (total 4), and level 3 adds 3 (total 7).
		/// </summary>
		private string mRule;
		private BGEnum.SourceEnum mSource;
		private string mObjectKey;
		private string mObjectName;
		private string mStamp;

		public CodeRule()
		{

		}

		#region "属性"
		public string Rule
		{
			get
			{
				return this.mRule;
			}
			set
			{
				this.mRule = value;
			}
		}

		/// <summary>
		/// 来源(表)。0:编排元素；1：编排算法；2：编排指索引；3、分析统计类型；4、编排方法；5：业务元数据；6、报表分析数据元；7：预算项目；8、经营率目标；9：科目
		/// </summary>
		public BGEnum.SourceEnum Source
		{
			get
			{
				return this.mSource;
			}
			set
			{
				this.mSource = value;
			}
		}

		public string ObjectKey
		{
			get
			{
				return this.mObjectKey;
			}
			set
			{
				this.mObjectKey = value;
			}
		}

		public string ObjectName
		{
			get
			{
				return this.mObjectName;
			}
			set
			{
				this.mObjectName = value;
			}
		}

		public string Stamp
		{
			get
			{
				return this.mStamp;
			}
			set
			{
				this.mStamp = value;
			}
		}

		#endregion

		#region "业务方法"
		/// <summary>
		/// 验证编码是否符合编码规则
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public bool CheckCodeRule(string code)
		{
			// A code is valid when its length equals one of the running sums of the Rule digits.
			// With Rule "223", the sums are 2, 4 and 7, so "0101" (length 4) returns true on the
			// second digit. Any other length falls out of the loop and throws.
			int CodeLength = code.Length;
			int cgLength =  0;
			for(int i=0;i< this.Rule.Length ;i++)
			{
				// Convert.ToInt16 on a single character throws FormatException if that character
				// is not a digit. A null Rule fails earlier, when Rule.Length is read in the loop
				// condition.
				cgLength += Convert.ToInt16(Rule.Substring(i, 1));
				if (CodeLength ==cgLength)
				{ 
					return true;
				}
			}
            // Only the length is tested, never the characters of the code. A code whose length
            // matches no running sum, including an empty code when every digit is above zero, ends
            // here.
            throw new SystemFramework.AppException("CodeRule.Err.CheckCodeRule", new string[] { String.Format("{0}", code) });

		}

        /// <summary>
		/// 验证编码是否符合编码规则2，和CodeRule方法不同之处在：如果有错误地方不抛异常而是返回false
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public bool CheckCodeRule2(string code)
		{
			// Same running-sum walk as CheckCodeRule, but a length that matches no level returns
			// false, so callers can test codes without catching AppException.
			int CodeLength = code.Length;
			int cgLength =  0;
			for(int i=0;i< this.Rule.Length ;i++)
			{
				cgLength += Convert.ToInt16(Rule.Substring(i, 1));
				if (CodeLength ==cgLength)
				{ 
					return true;
				}
			}

            return false;
		}

		/// <summary>
		/// 取得编码的级次。
		/// </summary>
		/// <param name="code"></param>
		/// <returns>编码级次。从１起</returns>
		public int GetCodeGrade(string code)
		{
			// Returns the 1-based position of the Rule digit whose running sum equals the code
			// length. With Rule "223", "01" gives 1, "0101" gives 2 and "0101003" gives 3. It
			// throws the same AppException as CheckCodeRule when no sum matches.
			int CodeLength = code.Length;
			int cgLength =  0;
			for(int i=0;i< this.Rule.Length ;i++)
			{
				cgLength += Convert.ToInt16(Rule.Substring(i, 1));
				if (CodeLength ==cgLength)
				{ 
					return i + 1;
				}
			}
            throw new SystemFramework.AppException("CodeRule.Err.CheckCodeRule", new string[] { String.Format("{0}", code) });
			
		}

		/// <summary>
		/// 取该编码上级编码.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public string GetParentCode(string code)
		{
			// GetCodeGrade runs first, so a code that fits no level throws here before any
			// substring is taken.
			int iGrade = this.GetCodeGrade(code);
			// The length of the code's own last segment is the Rule digit at its level. For
			// "0101003" under "223", the grade is 3 and the digit is 3, so the parent is the first
			// 7 - 3 = 4 characters, "0101".
			int subStrLen = Convert.ToInt16(this.Rule.Substring(iGrade - 1, 1));
            // A level-1 code is exactly as long as its only segment, so it has no parent and
            // returns "". GetAncestorCodes stops on that empty string.
            if (subStrLen >= code.Length)
            {
				return "";
			}
			else
			{
				return code.Substring(0, code.Length - subStrLen);
			}
		}

		/// <summary>
		/// 取指定编码的指定级次的编码。
		/// </summary>
		/// <param name="code">编码</param>
		/// <param name="grade">级次</param>
		/// <returns></returns>
		public string GetCodeByGrade(string code, int grade)
		{
			// Adds the first grade digits of Rule and cuts that many characters from the front of
			// the code, without checking the code against the rule. With Rule "223", grade 2 gives
			// "0101003" -> "0101". A grade above Rule.Length, or a code shorter than the sum,
			// makes Substring throw ArgumentOutOfRangeException.
			int endIndex = 0;
			for(int i = 1;i <= grade;i++)
			{
				endIndex += Convert.ToInt16(this.Rule.Substring(i-1, 1));;
			}
			return code.Substring(0,endIndex);
		}


		/// <summary>
		/// 取指定编码的祖先编码。
		/// </summary>
		/// <param name="code">编码</param>
		/// <returns>祖先编码集合</returns>
		public string[] GetAncestorCodes(string code)
		{
			// Ancestors are collected nearest first. Under Rule "223", "0101003" yields ["0101",
			// "01"], and a level-1 code yields an empty array.
			ArrayList ancestors = new ArrayList();
			string parentCode = GetParentCode(code);
			// Each step moves up one level and GetParentCode returns "" at level 1, so the loop
			// runs grade - 1 times.
			while(parentCode != "")
			{
				ancestors.Add(parentCode);
				parentCode = GetParentCode(parentCode);
			}
			string[] ancestorArray = new string[ancestors.Count];
			ancestors.CopyTo(ancestorArray);
			return ancestorArray;							
		}

		#endregion

	}
	#endregion

	#region 编排控制规则档案
    /// <summary>
    /// Keyed collection of CtrlRulesMaster objects. The DictionaryBase store gives lookup by key,
    /// and mValues keeps the same objects in insertion order for enumeration and XML output.
    /// </summary>
    public class CtrlRulesMasterCollection : DictionaryBase,IXmlSerialization
    {
		/// <summary>
		/// Parallel list to the inherited Dictionary. Every member that changes one also changes
		/// the other, so they hold the same objects.
		/// </summary>
		private ArrayList mValues;
		public void Add(CtrlRulesMaster obj)
        {
			// The key is ItemCode, "#", then TargetGroup, for example "1001#A". A duplicate key
			// makes Dictionary.Add throw before Values.Add runs, so the list never gets the
			// duplicate.
			Dictionary.Add( obj.ItemCode + "#" + obj.TargetGroup , obj );
			Values.Add(obj);
		}
        /// <summary>
        /// Created on first use, so Values is never null even when nothing was added.
        /// </summary>
        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues=new ArrayList();
                }
                return mValues;
            }
        }
		public ICollection Keys
		{
			get{ return Dictionary.Keys;}
		}

        public void Remove(string itemCodeTargetGroup)
        {
			// The object is looked up through the dictionary before its entry is removed. That
			// lookup is what finds the list element, so these two lines must stay in this order.
			// An unknown key finds null, and the dictionary removal does nothing.
			Values.Remove((CtrlRulesMaster)Dictionary[itemCodeTargetGroup]);
			Dictionary.Remove(itemCodeTargetGroup);
		}
        
        public void Clear()
        {
			Dictionary.Clear();
			Values.Clear();
		}
		public bool Contains(string itemCodeTargetGroup)
		{
			return Dictionary.Contains(itemCodeTargetGroup);
		}
        
		public CtrlRulesMaster this[ string itemCodeTargetGroup ]
		{
			get
			{
				return (CtrlRulesMaster)Dictionary[ itemCodeTargetGroup ] ;
			}
			set
			{
				// This setter writes the keyed dictionary and keeps the Values list in step, which
				// enumeration and GetXml read.
				int idx = Dictionary.Contains( itemCodeTargetGroup ) ? Values.IndexOf( Dictionary[ itemCodeTargetGroup ] ) : -1;
				Dictionary[ itemCodeTargetGroup ] = value ;
				if (idx >= 0) Values[idx] = value; else Values.Add(value);
			}
		}

        /// <summary>
        /// Counts dictionary entries. Since Add, Remove, Clear and the setter update both stores,
        /// this matches Values.Count.
        /// </summary>
        public int Count
        {
            get
            {
                return Dictionary.Count;
			}
		}

		/// <summary>
		/// Hides the DictionaryBase enumerator, so foreach yields CtrlRulesMaster objects in
		/// insertion order rather than DictionaryEntry pairs.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}
		#region IXmlSerialization 成员
		/// <summary>
		/// Each child of the root element becomes one entry, whatever the root is named. Entries
		/// are added to the current contents without clearing, so a key already present throws. If
		/// a child lacks any of the named elements, SelectSingleNode returns null and reading
		/// InnerText throws NullReferenceException.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);

			XmlElement root = doc.DocumentElement;
			foreach(XmlNode node in root.ChildNodes)
			{
				CtrlRulesMaster tmpCrm = new CtrlRulesMaster();
				tmpCrm.ID=System.Convert.ToString(node.SelectSingleNode("ID").InnerText);
				tmpCrm.ItemCode=System.Convert.ToString(node.SelectSingleNode("ItemCode").InnerText);
				tmpCrm.TargetGroup=System.Convert.ToString(node.SelectSingleNode("TargetGroup").InnerText);
				// Throws FormatException if the text is not an integer.
				tmpCrm.AverageFunction=System.Convert.ToInt32(node.SelectSingleNode("AverageFunction").InnerText);
				tmpCrm.CaliberKey1=System.Convert.ToString(node.SelectSingleNode("CaliberKey1").InnerText);
				tmpCrm.CaliberKey2=System.Convert.ToString(node.SelectSingleNode("CaliberKey2").InnerText);
				tmpCrm.CaliberKey3=System.Convert.ToString(node.SelectSingleNode("CaliberKey3").InnerText);
				// Convert.ToBoolean accepts "True" and "False" in any case, which is what GetXml
				// writes through bool.ToString().
				tmpCrm.StartCtrl=System.Convert.ToBoolean(node.SelectSingleNode("StartCtrl").InnerText);
				tmpCrm.Stamp=System.Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				this.Add(tmpCrm);
				tmpCrm=null;
			}
		}

		public string GetXml()
		{
			XmlDocument doc = new XmlDocument();
			// The output has the shape
			// <CtrlRulesMasters><CtrlRulesMaster>...</CtrlRulesMaster>...</CtrlRulesMasters>, with
			// the same child element names that ReadXml looks up.
			doc.LoadXml("<CtrlRulesMasters></CtrlRulesMasters>");
			XmlElement root = doc.DocumentElement;

            foreach (CtrlRulesMaster CrmTmp in Values)
            {
                XmlElement childElement = doc.CreateElement("CtrlRulesMaster");
                XmlNode tmpNode = doc.CreateElement("ID");
                // ToString is called on every field, so a null string field throws
                // NullReferenceException here.
                tmpNode.InnerText = CrmTmp.ID.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("ItemCode");
                tmpNode.InnerText = CrmTmp.ItemCode.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("TargetGroup");
                tmpNode.InnerText = CrmTmp.TargetGroup.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("AverageFunction");
                tmpNode.InnerText = CrmTmp.AverageFunction.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("CaliberKey1");
                tmpNode.InnerText = CrmTmp.CaliberKey1.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("CaliberKey2");
                tmpNode.InnerText = CrmTmp.CaliberKey2.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("CaliberKey3");
                tmpNode.InnerText = CrmTmp.CaliberKey3.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("StartCtrl");
                // bool.ToString() writes "True" or "False".
                tmpNode.InnerText = CrmTmp.StartCtrl.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("Stamp");
                tmpNode.InnerText = CrmTmp.Stamp.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;

                root.AppendChild(childElement);
            }
			return doc.InnerXml;
		}
		#endregion
    }
	#endregion

	#region 外挂控制规则

	/// <summary>
	/// 控制规则表头表体记录集
	/// </summary>
	public class CtrlRulePara
	{
		public CtrlRulePara()
		{
		}

		#region "属性"

		private string mID;
		public string ID
		{
			get{return this.mID;}
			set{this.mID=value;}
		}
		
	 	
		private string mCtrlRuleName;
		public string CtrlRuleName
		{
			get{return this.mCtrlRuleName;}
			set{this.mCtrlRuleName=value;}
		}

 
	 	
		private string mItemCode;
		public string ItemCode
		{
			get{return this.mItemCode;}
			set{this.mItemCode=value;}
		}
		
	 	
		private string mTargetGroup;
		public string TargetGroup
		{
			get{return this.mTargetGroup;}
			set{this.mTargetGroup=value;}
		}
 
	 	
		private int mAverageFunction;
		public int AverageFunction
		{
			get{return this.mAverageFunction;}
			set{this.mAverageFunction=value;}
		}
		
	 	
		private string mCaliberKey1;
		public string CaliberKey1
		{
			get{return this.mCaliberKey1;}
			set{this.mCaliberKey1=value;}
		}
        
        
        /// <summary>
        /// The ...Name properties and the DesignCaliberKey fields are not written by GetXml or read
        /// by ReadXml. They only carry values while the object is in memory.
        /// </summary>
        private string mCaliberKey1Name;
        public string CaliberKey1Name
        {
            get { return this.mCaliberKey1Name; }
            set { this.mCaliberKey1Name = value; }
        }
		
	 	
		private string mCaliberKey2;
		public string CaliberKey2
		{
			get{return this.mCaliberKey2;}
			set{this.mCaliberKey2=value;}
		}
        
        
        private string mCaliberKey2Name;
        public string CaliberKey2Name
        {
            get { return this.mCaliberKey2Name; }
            set { this.mCaliberKey2Name = value; }
        }
		
	 	
		private string mCaliberKey3;
		public string CaliberKey3
		{
			get{return this.mCaliberKey3;}
			set{this.mCaliberKey3=value;}
		}
        
        
        private string mCaliberKey3Name;
        public string CaliberKey3Name
        {
            get { return this.mCaliberKey3Name; }
            set { this.mCaliberKey3Name = value; }
        }
        
        	
		private string mDesignCaliberKey1;
        public string DesignCaliberKey1
		{
			get{return this.mDesignCaliberKey1;}
			set{this.mDesignCaliberKey1=value;}
		}
        
        
        private string mDesignCaliberKey1Name;
        public string DesignCaliberKey1Name
        {
            get { return this.mDesignCaliberKey1Name; }
            set { this.mDesignCaliberKey1Name = value; }
        }
		
	 	
		private string mDesignCaliberKey2;
		public string DesignCaliberKey2
		{
			get{return this.mDesignCaliberKey2;}
			set{this.mDesignCaliberKey2=value;}
		}
        
        
        private string mDesignCaliberKey2Name;
        public string DesignCaliberKey2Name
        {
            get { return this.mDesignCaliberKey2Name; }
            set { this.mDesignCaliberKey2Name = value; }
        }
		
	 	
		private string mDesignCaliberKey3;
		public string DesignCaliberKey3
		{
			get{return this.mDesignCaliberKey3;}
			set{this.mDesignCaliberKey3=value;}
		}
        
        
        private string mDesignCaliberKey3Name;
        public string DesignCaliberKey3Name
        {
            get { return this.mDesignCaliberKey3Name; }
            set { this.mDesignCaliberKey3Name = value; }
        }

		private bool mStartCtrl;
		public bool StartCtrl
		{
			get{return this.mStartCtrl;}
			set{this.mStartCtrl=value;}
		}
 
	 	
		private string mStamp;
		public string Stamp
		{
			get{return this.mStamp;}
			set{this.mStamp=value;}
		}

        /// <summary>
		/// 控制规则档案明细子表
		/// </summary>
        private CtrlRulesDetailCollection mCtrlRulesDetail = new CtrlRulesDetailCollection();
        /// <summary>
        /// The detail collection is created with the object, so ReadXml can fill it right away.
        /// Assigning this property replaces it, and a null value would make ReadXml and GetXml
        /// throw.
        /// </summary>
        public CtrlRulesDetailCollection CtrlRulesDetail
        {
            get { return this.mCtrlRulesDetail; }
            set { this.mCtrlRulesDetail = value; }
        }
         
		#endregion

        #region IXmlSerialization 成员
        /// <summary>
        /// 将Xml的描述，赋值到实体。
        /// </summary>
        /// <param name="strXml">Xml描述串</param>
        public void ReadXml(string strXml)
        {
            // Reads each field from a direct child of the root, found by name, so element order in
            // the input does not matter. A missing element throws NullReferenceException. The
            // CtrlRulesDetailAll element's inner markup is handed as a string to the detail
            // collection's own ReadXml.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);

            XmlElement root = doc.DocumentElement;

            this.ID = System.Convert.ToString(root.SelectSingleNode("ID").InnerText);
            this.CtrlRuleName = System.Convert.ToString(root.SelectSingleNode("CtrlRuleName").InnerText);
            this.ItemCode = System.Convert.ToString(root.SelectSingleNode("ItemCode").InnerText);
            this.TargetGroup = System.Convert.ToString(root.SelectSingleNode("TargetGroup").InnerText);
            this.AverageFunction = System.Convert.ToInt32(root.SelectSingleNode("AverageFunction").InnerText);
            this.CaliberKey1 = System.Convert.ToString(root.SelectSingleNode("CaliberKey1").InnerText);
            this.CaliberKey2 = System.Convert.ToString(root.SelectSingleNode("CaliberKey2").InnerText);
            this.CaliberKey3 = System.Convert.ToString(root.SelectSingleNode("CaliberKey3").InnerText);
            this.StartCtrl = System.Convert.ToBoolean(root.SelectSingleNode("StartCtrl").InnerText);

            // Only the inner markup of CtrlRulesDetailAll is passed on, which is the string that
            // GetXml got from CtrlRulesDetail.GetXml.
            this.CtrlRulesDetail.ReadXml(root.SelectSingleNode("CtrlRulesDetailAll").InnerXml);
            this.Stamp = System.Convert.ToString(root.SelectSingleNode("Stamp").InnerText);

        }

        /// <summary>
        /// 返回本对象的Xml描述串。
        /// </summary>
        /// <returns>返回对象的Xml描述串。</returns>
        public string GetXml()
        {
            // Writes the fields under a DataExchange root, with the detail collection nested
            // inside CtrlRulesDetailAll. Every string field must be non-null, because each one is
            // converted with ToString.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<DataExchange></DataExchange>");
            XmlElement root = doc.DocumentElement;

            XmlNode tmpNode = doc.CreateElement("ID");
            tmpNode.InnerText = this.ID.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CtrlRuleName");
            tmpNode.InnerText = this.CtrlRuleName.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("ItemCode");
            tmpNode.InnerText = this.ItemCode.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("TargetGroup");
            tmpNode.InnerText = this.TargetGroup.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("AverageFunction");
            tmpNode.InnerText = this.AverageFunction.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CaliberKey1");
            tmpNode.InnerText = this.CaliberKey1.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CaliberKey2");
            tmpNode.InnerText = this.CaliberKey2.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CaliberKey3");
            tmpNode.InnerText = this.CaliberKey3.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("StartCtrl");
            tmpNode.InnerText = this.StartCtrl.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;

            tmpNode = doc.CreateElement("CtrlRulesDetailAll");
            // Setting InnerXml parses the detail string as markup, so the detail collection's
            // GetXml output must be well-formed XML.
            tmpNode.InnerXml = this.CtrlRulesDetail.GetXml();
            root.AppendChild(tmpNode);
            tmpNode = null;

            tmpNode = doc.CreateElement("Stamp");
            tmpNode.InnerText = this.Stamp.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;

            return doc.InnerXml;
        }
        #endregion
	}
	
	#endregion
	
	#region 会计期对应关系表
	/// <summary>
	/// Pairs a budget account set, year, period and date range with a control account set, year,
	/// period and date range. The dates are kept as plain strings and are not parsed.
	/// </summary>
	public class AccountPeriodMapData
	{
		public AccountPeriodMapData()
		{
		}
		#region "属性"

		private string mBGAccID;
		/// <summary>
		/// 编制账套代号
		/// </summary>
		public string BGAccID
		{
			get{return this.mBGAccID;}
			set{this.mBGAccID=value;}
		}
		
		
		private int mBGYear;
		/// <summary>
		/// 编制会计年度
		/// </summary>
		public int BGYear
		{
			get{return this.mBGYear;}
			set{this.mBGYear=value;}
		}
        
        
		private int mBGPeriod;
		/// <summary>
		/// 编制会计期间
		/// </summary>
		public int BGPeriod
		{
			get{return this.mBGPeriod;}
			set{this.mBGPeriod=value;}
		}
        
		
		private string mBGDateBegin;
		/// <summary>
		/// 编制期间起始日期
		/// </summary>
		public string BGDateBegin
		{
			get{return this.mBGDateBegin;}
			set{this.mBGDateBegin=value;}
		}
		
		
		private string mBGDateEnd;
		/// <summary>
		/// 编制期间截至日期
		/// </summary>
		public string BGDateEnd
		{
			get{return this.mBGDateEnd;}
			set{this.mBGDateEnd=value;}
		}
        
       
		private string mCtrlAccID;
		/// <summary>
		/// 控制账套代号
		/// </summary>
		public string CtrlAccID
		{
			get{return this.mCtrlAccID;}
			set{this.mCtrlAccID=value;}
		}
		
		
		private int mCtrlYear;
		/// <summary>
		/// 控制会计年度
		/// </summary>
		public int CtrlYear
		{
			get{return this.mCtrlYear;}
			set{this.mCtrlYear=value;}
		}
		
		
		private int mCtrlPeriod;
		/// <summary>
		/// 控制会计期间
		/// </summary>
		public int CtrlPeriod
		{
			get{return this.mCtrlPeriod;}
			set{this.mCtrlPeriod=value;}
		}
        
       
		private string mCtrlDateBegin;
		/// <summary>
		/// 控制期间起始日期
		/// </summary>
		public string CtrlDateBegin
		{
			get{return this.mCtrlDateBegin;}
			set{this.mCtrlDateBegin=value;}
		}
		
		
		private string mCtrlDateEnd;
		/// <summary>
		/// 控制期间截至日期
		/// </summary>
		public string CtrlDateEnd
		{
			get{return this.mCtrlDateEnd;}
			set{this.mCtrlDateEnd=value;}
		}
         
		#endregion

        /// <summary>
        /// Writes every property as a child of an AccountPeriodMapData root. The class has no
        /// matching reader.
        /// </summary>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<AccountPeriodMapData></AccountPeriodMapData>");
            XmlElement root = doc.DocumentElement;

            XmlNode tmpNode = doc.CreateElement("BGAccID");
            // A null string property throws NullReferenceException on ToString.
            tmpNode.InnerText = this.BGAccID.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("BGYear");
            tmpNode.InnerText = this.BGYear.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("BGPeriod");
            tmpNode.InnerText = this.BGPeriod.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("BGDateBegin");
            tmpNode.InnerText = this.BGDateBegin.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("BGDateEnd");
            tmpNode.InnerText = this.BGDateEnd.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CtrlAccID");
            tmpNode.InnerText = this.CtrlAccID.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CtrlYear");
            tmpNode.InnerText = this.CtrlYear.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CtrlPeriod");
            tmpNode.InnerText = this.CtrlPeriod.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CtrlDateBegin");
            tmpNode.InnerText = this.CtrlDateBegin.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            tmpNode = doc.CreateElement("CtrlDateEnd");
            tmpNode.InnerText = this.CtrlDateEnd.ToString();
            root.AppendChild(tmpNode);
            tmpNode = null;
            return doc.InnerXml;
        }
	}
	#endregion

	#region 工作流编码

	public class WF_TaskKey
	{
		public string PKID
		{
			get
			{
				// TaskID and Key joined by "#". TaskID "T1" and Key "K" give "T1#K". A null part
				// concatenates as empty, so a null Key gives "T1#".
				return mTaskID + "#" + mKey;
			}
		}

		public WF_TaskKey()
		{
		}

		private string mTaskID;
 
	 	
		public string TaskID
		{
			get{return this.mTaskID;}
			set{this.mTaskID=value;}
		}
		
		///<summary>As 业务概念</summary>
	 	
		private string mKey;
 
	 	
		public string Key
		{
			get{return this.mKey;}
			set{this.mKey=value;}
		}
		
		private string mCode;
 
	 	
		public string Code
		{
			get{return this.mCode;}
			set{this.mCode=value;}
		}
		
		///<summary>As 视图名称</summary>
	 	
		private string mView;
 
	 	
		public string View
		{
			get{return this.mView;}
			set{this.mView=value;}
		}
		

		///<summary>As 时间戳</summary>
	 	
		private string mStamp;
 
	 	
		public string Stamp
		{
			get{return this.mStamp;}
			set{this.mStamp=value;}
		}
	}

	/// <summary>
	/// Keyed collection of WF_Keyword objects by their Key. It keeps the same
	/// dictionary-plus-ordered-list pairing as CtrlRulesMasterCollection, adds lookup by position,
	/// and serializes to a WF_Keywords root.
	/// </summary>
	public class WF_KeywordCollection : DictionaryBase,IXmlSerialization
    {
		private ArrayList mValues;
		public void Add(WF_Keyword obj)
        {
			// A duplicate Key makes Dictionary.Add throw before the list is touched.
			Dictionary.Add( obj.Key , obj );
			Values.Add(obj);
		}
        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues=new ArrayList();
                }
                return mValues;
            }
        }
		public ICollection Keys
		{
			get{ return Dictionary.Keys;}
		}

        public void Remove(string key)
        {
			// Looks up the object through the dictionary before removing the key, so the same
			// instance can be removed from the list.
			Values.Remove((WF_Keyword)Dictionary[key]);
			Dictionary.Remove(key);
		}
        
        public void Clear()
        {
			Dictionary.Clear();
			Values.Clear();
		}
		public bool Contains(string key)
		{
			return Dictionary.Contains(key);
		}
        
		public WF_Keyword this[ string key ]
		{
			get
			{
				return (WF_Keyword)Dictionary[ key ] ;
			}
			set
			{
				// Updates the dictionary and the Values list, which the int indexer and GetXml read.
				int idx = Dictionary.Contains( key ) ? Values.IndexOf( Dictionary[ key ] ) : -1;
				Dictionary[ key ] = value ;
				if (idx >= 0) Values[idx] = value; else Values.Add(value);
			}
		}
		/// <summary>
		/// The integer is a position in insertion order, not a key. An index outside 0..Count-1
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public WF_Keyword this[int index ]
		{
			get
			{
				return (WF_Keyword)Values[index];
			}
		}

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
		/// Appends one WF_Keyword per child of the root without clearing first, so keys that are
		/// already present throw. Each child must contain Key, Name, Table, CodeField, NameField
		/// and Stamp elements.
		/// </summary>
		public void ReadXml(string strXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXml);

			XmlElement root = doc.DocumentElement;
			foreach(XmlNode node in root.ChildNodes)
			{
				WF_Keyword tmpWFK = new WF_Keyword();
				tmpWFK.Key=System.Convert.ToString(node.SelectSingleNode("Key").InnerText);
				tmpWFK.Name=System.Convert.ToString(node.SelectSingleNode("Name").InnerText);
				tmpWFK.Table=System.Convert.ToString(node.SelectSingleNode("Table").InnerText);
				tmpWFK.CodeField=System.Convert.ToString(node.SelectSingleNode("CodeField").InnerText);
				tmpWFK.NameField=System.Convert.ToString(node.SelectSingleNode("NameField").InnerText);
				tmpWFK.Stamp=System.Convert.ToString(node.SelectSingleNode("Stamp").InnerText);
				this.Add(tmpWFK);
				tmpWFK=null;
			}
		}

		/// <summary>
		/// Writes the keywords in list order as WF_Keyword elements. A null field throws on
		/// ToString.
		/// </summary>
		public string GetXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<WF_Keywords></WF_Keywords>");
			XmlElement root = doc.DocumentElement;

            foreach (WF_Keyword WFKTmp in Values)
            {
                XmlElement childElement = doc.CreateElement("WF_Keyword");
                XmlNode tmpNode = doc.CreateElement("Key");
                tmpNode.InnerText = WFKTmp.Key.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("Name");
                tmpNode.InnerText = WFKTmp.Name.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("Table");
                tmpNode.InnerText = WFKTmp.Table.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("CodeField");
                tmpNode.InnerText = WFKTmp.CodeField.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("NameField");
                tmpNode.InnerText = WFKTmp.NameField.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;
                tmpNode = doc.CreateElement("Stamp");
                tmpNode.InnerText = WFKTmp.Stamp.ToString();
                childElement.AppendChild(tmpNode);
                tmpNode = null;

                root.AppendChild(childElement);
            }
			return doc.InnerXml;
		}
		#endregion
	
	}
	#endregion
}
	

// 预算监控BusinessObject
namespace SELSARO.U8.Budget.BO.BudgetControl
{
	/// <summary>
	/// OverBudgetFilterCollection 的摘要说明。
	/// </summary>
    public class OverBudgetFilterCollection : DictionaryBase
    {
        /// <summary>
        /// Maps each filter key to its filter name. Every member of this class reads and writes
        /// this table.
        /// </summary>
        private Hashtable filterCollection;

        public OverBudgetFilterCollection()
        {
            filterCollection = new Hashtable();
        }

        public void Add(OverBudgetFilter filter)
        {
            // Stores the name under filter.Filter. Hashtable.Add throws ArgumentException if that
            // key already exists.
            filterCollection.Add(filter.Filter, filter.FilterName);
        }

        public void Add(int filterIndex,string filterName)
        {
            filterCollection.Add(filterIndex, filterName);
        }

        public void Remove(int filterIndex)
        {
            filterCollection.Remove(filterIndex);
        }

        public void Remove(OverBudgetFilter filter)
        {
            filterCollection.Remove(filter.Filter);
        }

        public bool Contains(int fliterindex)
        {
            return filterCollection.Contains(fliterindex);
        }

        public bool Contains(OverBudgetFilter filter)
        {
            return filterCollection.Contains(filter.Filter);
        }

        /// <summary>
        /// The index is a Hashtable key, not a position. The getter throws NullReferenceException
        /// for a key that is absent. The setter goes through Add, so assigning to an index that
        /// already exists throws instead of replacing the value.
        /// </summary>
        public string this[int index]
        {
            get { return filterCollection[index].ToString(); }
            set { Add(index, value); }
        }

        /// <summary>
        /// Gets the budget filter by index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public OverBudgetFilter getOverBudgetFilterByIndex(int index)
        {
            // When the table is empty, a new OverBudgetFilter is returned with its properties left
            // unset. Otherwise the filter gets this index and the name stored under it, and an
            // index that is not present throws on ToString.
            OverBudgetFilter filter = new OverBudgetFilter();
            if ((filterCollection != null) && (filterCollection.Count > 0))
            {
                filter.Filter = index;
                filter.FilterName = filterCollection[index].ToString();
            }
            return filter;
        }
    }
}

namespace SELSARO.U8.Budget.BO 
{
	/// <summary>
	/// MutualLogData 的摘要说明。
	/// </summary>
	public class MutualLogData : DataSet 
    {
		/// <summary>
		/// MutualLogData:   预算互动日志
		/// </summary>
		public const string MULUALLOG_TABLE		= "BG_MutualLog";

		/// <summary>
		///     主健 GUID
		/// </summary>
		public const string GUID		= "cGLId";
		/// <summary>
		///     登录单位代码
		/// </summary>
		public const string ORGAN_CODE		= "cOrganCode";
		/// <summary>
		///     登录日期
		/// </summary>
		public const string LOGIN_DATE		= "cLoginDate";
		/// <summary>
		///     操作日期
		/// </summary>
		public const string OPERATE_DATE		= "dOperateDate";
		/// <summary>
		///     上传或下传目标
		///     </summary>
		public const string EMAIL		= "cEmail";
		/// <summary>
		///     操作类型
		///     2	单向上传
		///     3	上传批复
		///     5	调整上传
		///     12	单向下传
		///     13	合并下传
		///     15	调整下传
		///     </summary>
		public const string OP_TYPE		= "cOpType";
		/// <summary>
		///     操作用户审核权限
		///     </summary>
		public const string AUDIT_AUTH		= "iAuditAuth";
		/// <summary>
		///     包文件名称
		///     </summary>
		public const string FILESNAME		= "FilesName";
		/// <summary>
		///     时间戳
		///     </summary>
		public const string STAMP		= "Stamp";
        /// <summary>
        /// 协同组件版本
        /// </summary>
        public const string Version = "cVersion";
        /// <summary>
        /// 操作对象
        /// </summary>
        public const string Operater = "cOperater";
        /// <summary>
        /// 备注
        /// </summary>
        public const string Note = "cNote";
        /// <summary>
        /// NowToken
        /// 操作上下传的NC令牌号
        /// </summary>
        public const string NowToken = "cNowToken";
        /// <summary>
        /// NewToken
        ///控制返回的令牌号
        /// </summary>
        public const string NewToken = "cNewToken";

 		
		/// <summary>
		/// Building the table in the constructor means Tables[MULUALLOG_TABLE] is ready as soon as
		/// the object exists.
		/// </summary>
		public MutualLogData() 
		{
			this.BuildDataTables();
		}

		/// <summary>
		/// Creates the single BG_MutualLog table using the constants above as column names.
		/// dOperateDate is typed DateTime, iAuditAuth is int, and every other column is string.
		/// </summary>
		private void BuildDataTables()
		{
			DataTable tableLog = new DataTable(MULUALLOG_TABLE);
			DataColumnCollection columns=tableLog.Columns;

			columns.Add(GUID, typeof(string));
			columns.Add(ORGAN_CODE, typeof(string));
			columns.Add(OPERATE_DATE, typeof(DateTime));
			columns.Add(LOGIN_DATE, typeof(string));
			columns.Add(EMAIL, typeof(string));
			columns.Add(OP_TYPE, typeof(string));
			columns.Add(AUDIT_AUTH, typeof(int));
            columns.Add(FILESNAME, typeof(string));
			columns.Add(STAMP, typeof(string));
            columns.Add(Version, typeof(string));
            columns.Add(Note, typeof(string));
            columns.Add(Operater, typeof(string));
            columns.Add(NowToken, typeof(string));
            this.Tables.Add(tableLog);

		}
	}
}

namespace SELSARO.U8.Budget.BO.MakingData 
{

	#region 假设值
	/// <summary>
	/// 自定义的假设值集合
	/// </summary>
	public class FormHypothesisValueCollection  :  System.Collections.DictionaryBase
	{
		/// <summary>
		/// Holds the values in insertion order for the integer indexer, enumeration and
		/// GetItemByHyCode. The inherited Dictionary holds the same objects keyed by DataKey.
		/// </summary>
		private System.Collections.ArrayList items = new System.Collections.ArrayList();
		public FormHypothesisValueCollection()
		{
		}

		/// <summary>
		/// Hides the DictionaryBase enumerator, so foreach yields FormHypothesisValue objects in
		/// list order.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public FormHypothesisValue this[int index]
		{
			get
			{
				return (FormHypothesisValue)items[index];
			}
		}

		public FormHypothesisValue this[string hypDataKey]
		{
			get
			{
				return (FormHypothesisValue)Dictionary[hypDataKey];
			}
			set
			{
				// The old object's list position is found before the dictionary entry is
				// overwritten. That lets a replacement keep its position, while a new key is
				// appended at the end.
				int idx = Dictionary.Contains(hypDataKey) ? items.IndexOf(Dictionary[hypDataKey]) : -1;
				Dictionary[hypDataKey] = value;
				if (idx >= 0) items[idx] = value; else items.Add(value);
			}
		}

		public void Add(FormHypothesisValue obj)
		{
			// The object goes into the list first, then into the dictionary under obj.DataKey.
			items.Add(obj);
			Dictionary.Add(obj.DataKey, obj);
		}

		public bool Contains(FormHypothesisValue obj)
		{
			return Dictionary.Contains(obj.DataKey);
		}

		/// <summary>
		/// Linear scan in insertion order that returns the first value whose HypCode matches, or
		/// null if none does.
		/// </summary>
		public FormHypothesisValue GetItemByHyCode(string hyCode)
		{
			foreach(FormHypothesisValue v in this)
			{
				if(v.HypCode == hyCode)
					return v;
			}
			return null;
		}
	}
	#endregion




	/// <summary>
	/// 预算数据　文字型　定义实体
	/// </summary>
	public class BudgetDataText : BudgetDataAntetype
	{
		/// <summary>
		///  预算表数据表名
		/// </summary>
		public const string TableName = "BG_FormBGTextDatas";
		/// <summary>
		///  预算表数据表名
		/// </summary>
		public const string ExecTableName = "BG_FormFactTextDatas";
		
		/// <summary>
		///  预算表数据表名
		/// </summary>
		public const string GroupTableName = "BG_GroupFormBGTextDatas";
        
		/// <summary>
		/// The base-class table is renamed and retyped before any row is added, which
		/// ConvertDatasetToBudgetData relies on when it writes text into the period columns.
		/// </summary>
		public BudgetDataText()
		{
			this.BuildDataTables();
		}
        /// <summary>
        /// 将查出的数据集转为实体数据集
        /// </summary>
        /// <param name="thisTable"></param>
        /// <returns></returns>
		public static BudgetDataText ConvertDatasetToBudgetData(DataTable thisTable)
        {
			// Folds the source rows into one output row per key. The first row seen for a key
			// creates and adds a new row, and every row for that key, the first included, writes
			// its fPeriod value into one period column of that row. Source rows must provide every
			// column read here, and the output must have each fPeriodN column named.
			Hashtable hsTable=new Hashtable();
			BudgetDataText thisData=new BudgetDataText();
			string sTemp="";
			
			for(int i=0;i<thisTable.Rows.Count;i++)
			{
                // The key joins item, target, three caliber codes and three caliber keys with
                // apostrophes. DBNull converts to "", so a null caliber key and an empty one fall
                // into the same group.
                sTemp = thisTable.Rows[i]["cItemCode"].ToString()
						+ "'" + thisTable.Rows[i]["cTargetCode"].ToString()
						+ "'" + thisTable.Rows[i]["cCaliberCode1"].ToString()
						+ "'" + thisTable.Rows[i]["cCaliberCode2"].ToString()
						+ "'" + thisTable.Rows[i]["cCaliberCode3"].ToString() 
						+ "'" + thisTable.Rows[i]["cCaliberKey1"]
						+ "'" + thisTable.Rows[i]["cCaliberKey2"]
						+ "'" + thisTable.Rows[i]["cCaliberKey3"];

			
				// hsTable holds the output row that is already in the table, so later source rows
				// update it in place.
				if(hsTable.ContainsKey(sTemp))
				{
					// The remapping below applies only when the source has an iPeriod column and
					// its value is "1". Otherwise the column is always "fPeriod" plus iPeriodType.
					if (thisTable.Columns.Contains("iPeriod"))
						if (thisTable.Rows[i]["iPeriod"].ToString() == "1")
						{
							// When iPeriod is "1", iPeriodType 2, 3 and 4 go to fPeriod4, fPeriod7
							// and fPeriod10. For example, iPeriodType "3" goes to fPeriod7, while
							// iPeriodType "5" falls to the default and goes to fPeriod5.
							switch (thisTable.Rows[i]["iPeriodType"].ToString())
							{
								case "2":
									((DataRow)hsTable[sTemp])["fPeriod4"] = thisTable.Rows[i]["fPeriod"];
									break;
								case "3":
									((DataRow)hsTable[sTemp])["fPeriod7"] = thisTable.Rows[i]["fPeriod"];
									break;
								case "4":
									((DataRow)hsTable[sTemp])["fPeriod10"] = thisTable.Rows[i]["fPeriod"];
									break;
								default:
									((DataRow)hsTable[sTemp])["fPeriod" + thisTable.Rows[i]["iPeriodType"].ToString()] = thisTable.Rows[i]["fPeriod"];
									break;
							}
						}
						else
						{
							((DataRow)hsTable[sTemp])["fPeriod" + thisTable.Rows[i]["iPeriodType"].ToString()] = thisTable.Rows[i]["fPeriod"];
						}
					else
					{
						((DataRow)hsTable[sTemp])["fPeriod" + thisTable.Rows[i]["iPeriodType"].ToString()] = thisTable.Rows[i]["fPeriod"];
					}
				}
				else
				{
					// The identity columns are copied only here, from the first source row of each
					// key. Later rows with the same key change only period columns.
					DataRow newRow=thisData.Tables[0].NewRow();
					newRow["cCaliberCode1"]=thisTable.Rows[i]["cCaliberCode1"];
					newRow["cCaliberCode2"]=thisTable.Rows[i]["cCaliberCode2"];
					newRow["cCaliberCode3"]=thisTable.Rows[i]["cCaliberCode3"];
					newRow["cCaliberKey1"]=thisTable.Rows[i]["cCaliberKey1"];
					newRow["cCaliberKey2"]=thisTable.Rows[i]["cCaliberKey2"];
					newRow["cCaliberKey3"]=thisTable.Rows[i]["cCaliberKey3"];

					newRow["cItemCode"]=thisTable.Rows[i]["cItemCode"];
					newRow["cTargetCode"]=thisTable.Rows[i]["cTargetCode"];
					newRow["cVersionCode"]=thisTable.Rows[i]["cVersionCode"];
					newRow["iRowID"]=thisTable.Rows[i]["iRowID"];
					newRow["bDynamic"]=thisTable.Rows[i]["bDynamic"];
					newRow["iPeriodType"]=thisTable.Rows[i]["iPeriodType"];
					// Equals(1) compares against a boxed Int32, so it is true only when the stored
					// value is an Int32 equal to 1. A bool or another numeric type never matches,
					// and cFormCode then stays unset.
					if(newRow["bDynamic"].Equals(1))
						newRow["cFormCode"]=thisTable.Rows[i]["cFormCode"];

					if (thisTable.Columns.Contains("iPeriod"))
						if (thisTable.Rows[i]["iPeriod"].ToString() == "1")
						{
							switch (thisTable.Rows[i]["iPeriodType"].ToString())
							{
								case "2":
									newRow["fPeriod4"] = thisTable.Rows[i]["fPeriod"];
									break;

								case "3":
									newRow["fPeriod7"] = thisTable.Rows[i]["fPeriod"];
									break;

								case "4":
									newRow["fPeriod10"] = thisTable.Rows[i]["fPeriod"];
									break;
								default:
									newRow["fPeriod" + thisTable.Rows[i]["iPeriodType"].ToString()] = thisTable.Rows[i]["fPeriod"];
									break;
							}
						}
						else
						{
							newRow["fPeriod" + thisTable.Rows[i]["iPeriodType"].ToString()] = thisTable.Rows[i]["fPeriod"];
						}
					else
					{
						newRow["fPeriod" + thisTable.Rows[i]["iPeriodType"].ToString()] = thisTable.Rows[i]["fPeriod"];
					}

					thisData.Tables[0].Rows.Add(newRow);
					// The row is added to the table and to hsTable under the same key, so later
					// source rows update this exact row.
					hsTable.Add(sTemp,newRow);
				}
			}

            return thisData;
		}

        private void BuildDataTables()
        {

            // The first of the twelve consecutive columns starting at fPeriod1's ordinal is
            // renamed here. Their DataType is changed to string, which DataColumn only allows
            // while the table holds no data.
            this.BG_FormBGDatas.TableName = TableName;
            int d = BG_FormBGDatas.fPeriod1Column.Ordinal;
            // Covers ordinals d through d + 11, for example 5 through 16 when fPeriod1 is at
            // ordinal 5.
            for (int i = d; i < d + 12; i++)
            {
                BG_FormBGDatas.Columns[i].DataType=typeof(string);
            }
        }


    }

}
