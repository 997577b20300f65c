/*
 * Defines two data holders for budget control. CtrlRule is a flat set of settable rule fields with
 * no logic. CtrlFactDatasTargetGroup has four numbered slots, each with a target code, a target
 * name and a decimal value, and converts them to and from XML. GetXml writes all twelve slot
 * values under a CtrlFactDatasTargetGroup root; ReadXml parses such text but reads back only the
 * codes and values, leaving the names as they were.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Every property is a direct field accessor; TargetGroupName and ItemGroupCode start as empty
	/// strings, every other string starts null, and StartCtrl starts false.
	/// </summary>
	public class CtrlRule
	{
		private string mID;
		private string mCtrlRuleName;
		private string mItemCode;
		private string mItemName;
		private string mTargetGroup;
		private string mTargetGroupName = "";
        private string mItemGroupCode = "";
        public CtrlRule()
		{			
		}

		public string ID
		{
			set{mID = value;}
			get{return mID;}
		}
		public string CtrlRuleName 
		{
			set{mCtrlRuleName = value;}
			get{return mCtrlRuleName;}			
		}
		public string ItemCode
		{
			set{mItemCode = value;}
			get{return mItemCode;}
		}
		public string ItemName
		{
			set{mItemName = value;}
			get{return mItemName;}
		}
		public string TargetGroup
		{
			set{mTargetGroup = value;}
			get{return mTargetGroup;}

		}
		public string TargetGroupName
		{
			set{mTargetGroupName = value;}
			get{return mTargetGroupName;}
		}
		/// <summary>
		/// DesignCaliberKeyName and CaliberKeyName are independent of the numbered key fields, and
		/// neither is computed from them.
		/// </summary>
		private string mDesignCaliberKeyName;
		private string mCaliberKeyName;
		public string DesignCaliberKeyName
		{
			set{mDesignCaliberKeyName = value;}
			get{return mDesignCaliberKeyName;}
		}
		public string CaliberKeyName
		{
			set{mCaliberKeyName = value;}
			get{return mCaliberKeyName;}
		}
		/// <summary>
		/// Design caliber keys 1 to 3 and caliber keys 1 to 3 are separate field sets; nothing here
		/// copies one into the other.
		/// </summary>
		private string mDesignCaliberKey1;
		private string mDesignCaliberKey2;
		private string mDesignCaliberKey3;

		public string DesignCaliberKey1
		{
			set{mDesignCaliberKey1 = value;}
			get{return mDesignCaliberKey1;}
		}

		public string DesignCaliberKey2
		{
			set{mDesignCaliberKey2 = value;}
			get{return mDesignCaliberKey2;}
		}
		public string DesignCaliberKey3
		{
			set{mDesignCaliberKey3 = value;}
			get{return mDesignCaliberKey3;}
		}

		private string mCaliberKey1;
		private string mCaliberKey2;
		private string mCaliberKey3;

		public string CaliberKey1
		{
			set{mCaliberKey1 = value;}
			get{return mCaliberKey1;}
		}

		public string CaliberKey2
		{
			set{mCaliberKey2 = value;}
			get{return mCaliberKey2;}
		}
		public string CaliberKey3
		{
			set{mCaliberKey3 = value;}
			get{return mCaliberKey3;}
		}


		private bool mStartCtrl;

		public bool StartCtrl
		{
			set{mStartCtrl = value;}
			get{return mStartCtrl;}
		}
		private string mStamp;

		public string Stamp
		{
			set{mStamp = value;}
			get{return mStamp;}
		}

        public string ItemGroupCode
        {
            set { mItemGroupCode = value; }
            get { return mItemGroupCode; }
        }
    }
    /// <summary>
    /// All code and name fields start as empty strings and all values as 0, so GetXml can call
    /// ToString on a fresh instance without hitting null.
    /// </summary>
    public class CtrlFactDatasTargetGroup
    {
        private string mTargetCode1 = "";
        private string mTargetCode1Name = "";
        private decimal mdValue1;
        private string mTargetCode2 = "";
        private string mTargetCode2Name = "";
        private decimal mdValue2;
        private string mTargetCode3 = "";
        private string mTargetCode3Name = "";
        private decimal mdValue3;
        private string mTargetCode4 = "";
        private string mTargetCode4Name = "";
        private decimal mdValue4;

        public CtrlFactDatasTargetGroup()
        {
        }
        public string TargetCode1
        {
            set { mTargetCode1 = value; }
            get { return mTargetCode1; }
        }
        public string TargetCode1Name
        {
            set { mTargetCode1Name = value; }
            get { return mTargetCode1Name; }
        }
        public decimal dValue1
        {
            set { mdValue1 = value; }
            get { return mdValue1; }
        }
        public string TargetCode2
        {
            set { mTargetCode2 = value; }
            get { return mTargetCode2; }
        }
        public string TargetCode2Name
        {
            set { mTargetCode2Name = value; }
            get { return mTargetCode2Name; }
        }
        public decimal dValue2  
        {
            set { mdValue2 = value; }
            get { return mdValue2; }
        }
        public string TargetCode3
        {
            set { mTargetCode3 = value; }
            get { return mTargetCode3; }
        }
        public string TargetCode3Name
        {
            set { mTargetCode3Name = value; }
            get { return mTargetCode3Name; }
        }
        public decimal dValue3
        {
            set { mdValue3 = value; }
            get { return mdValue3; }
        }
        public string TargetCode4
        {
            set { mTargetCode4 = value; }
            get { return mTargetCode4; }
        }
        public string TargetCode4Name
        {
            set { mTargetCode4Name = value; }
            get { return mTargetCode4Name; }
        }
        public decimal dValue4
        {
            set { mdValue4 = value; }
            get { return mdValue4; }
        }
        /// <summary>
        /// Requires TargetCode1 to TargetCode4 and dValue1 to dValue4 as direct children of the
        /// document element. A missing one throws on InnerText, and text that is not a decimal
        /// throws FormatException. The TargetCodeNName elements are not read.
        /// </summary>
        public void ReadXml(string strXml)
        {
            XmlDocument doc = new XmlDocument();			
			doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;

            this.TargetCode1 = Convert.ToString(root.SelectSingleNode("TargetCode1").InnerText);
            // Convert.ToDecimal uses the current culture, as decimal.ToString does in GetXml, so
            // text like "12.50" reads back as 12.50 under the same culture.
            this.dValue1 = Convert.ToDecimal(root.SelectSingleNode("dValue1").InnerText);
            this.TargetCode2 = Convert.ToString(root.SelectSingleNode("TargetCode2").InnerText);
            this.dValue2 = Convert.ToDecimal(root.SelectSingleNode("dValue2").InnerText);
            this.TargetCode3 = Convert.ToString(root.SelectSingleNode("TargetCode3").InnerText);
            this.dValue3 = Convert.ToDecimal(root.SelectSingleNode("dValue3").InnerText);
            this.TargetCode4 = Convert.ToString(root.SelectSingleNode("TargetCode4").InnerText);
            this.dValue4 = Convert.ToDecimal(root.SelectSingleNode("dValue4").InnerText);
        }
        /// <summary>
        /// Writes each slot as code, name, value, for slots 1 to 4 in turn. decimal.ToString keeps
        /// the scale, so 12.50m is written as "12.50". Calling ToString on a code or name throws if
        /// that property was set to null.
        /// </summary>
        public string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<CtrlFactDatasTargetGroup></CtrlFactDatasTargetGroup>");
            XmlElement root = doc.DocumentElement;

            XmlNode node = doc.CreateElement("TargetCode1");
            node.InnerText = this.TargetCode1.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("TargetCode1Name");
            node.InnerText = this.TargetCode1Name.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("dValue1");
            node.InnerText = this.dValue1.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("TargetCode2");
            node.InnerText = this.TargetCode2.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("TargetCode2Name");
            node.InnerText = this.TargetCode2Name.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("dValue2");
            node.InnerText = this.dValue2.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("TargetCode3");
            node.InnerText = this.TargetCode3.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("TargetCode3Name");
            node.InnerText = this.TargetCode3Name.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("dValue3");
            node.InnerText = this.dValue3.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("TargetCode4");
            node.InnerText = this.TargetCode4.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("TargetCode4Name");
            node.InnerText = this.TargetCode4Name.ToString();
            root.AppendChild(node);
            node = null;

            node = doc.CreateElement("dValue4");
            node.InnerText = this.dValue4.ToString();
            root.AppendChild(node);
            node = null;


            return doc.InnerXml;
        }

    }
}
