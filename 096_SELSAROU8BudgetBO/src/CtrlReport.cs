/*
 * Holds budget and actual figures for control reporting and renders them as XML. A
 * CtrlReportTargetGroup creates four CtrlReport entries up front, and its GetXml wraps the XML of
 * entries 1 to 3 under TargetCode1 to TargetCode3. Each CtrlReport writes a value only when the
 * matching show flag is true, and an empty element otherwise.
 */
using System;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 预算控制报表的类
	/// </summary>
	public class CtrlReportTargetGroup
	{
		
		/// <summary>
		/// The initial capacity of 3 is only a hint; the constructor adds four entries, so the list
		/// grows past it.
		/// </summary>
		private System.Collections.ArrayList mTargetCodeList = new System.Collections.ArrayList(3);

		/// <summary>
		/// 构造函数
		/// </summary>
		public CtrlReportTargetGroup()
		{
			for(int i=0;i<4;i++)
			{
				CtrlReport ctrlReport = new CtrlReport();

				TargetCodeList.Add(ctrlReport);
			}
		}
		/// <summary>
		/// list
		/// </summary>
		public System.Collections.ArrayList TargetCodeList
		{
			get{return mTargetCodeList;}
			set{mTargetCodeList = value;}
		}
		/// <summary>
		/// []
		/// </summary>
		public CtrlReport this[int index]
		{
			get
			{
				return (CtrlReport)mTargetCodeList[index];
			}
		}
		/// <summary>
		/// xml
		/// </summary>
		/// <returns></returns>
		public string GetXml()
		{
			//构造xml文档
			System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
			oXmlDoc.LoadXml("<CtrlReportTargetGroup></CtrlReportTargetGroup>");
			System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
			System.Xml.XmlNode childNode;
			// Starts at 1, so entries 1, 2 and 3 become TargetCode1, TargetCode2 and TargetCode3,
			// and entry 0 does not appear in the output.
			for(int i=1;i<4;i++)
			{
				childNode = oXmlDoc.CreateElement("TargetCode"+i.ToString());
				// Assigning InnerXml parses the child's markup, so each TargetCode element
				// contains a full CtrlReport element.
				childNode.InnerXml = ((CtrlReport)(TargetCodeList[i])).GetXml();
				oXmlElem.AppendChild(childNode);
				childNode = null;
			}

			return oXmlDoc.InnerXml;
			
		}
	}//end of 预算控制报表的类

	/// <summary>
	/// 预算控制报表
	/// </summary>
	public class CtrlReport
	{
		private bool mBudgetShowAuth;
		private bool mFactShowAuth;
		private bool mShowAuth;
		private decimal mdBudgetValue;
		private decimal mdFactValue;
		private string mColor = "";

		/// <summary>
		/// 构造函数
		/// </summary>
		public CtrlReport()
		{
			// Both show flags start true, so a new report writes its values; ShowAuth stays false
			// and GetXml does not read it.
			mBudgetShowAuth = true;
			mFactShowAuth = true;
			cColor = "";
		}

		/// <summary>
		/// 预算数数据权限
		/// </summary>
		public bool BudgetShowAuth
		{
			get{return mBudgetShowAuth;}
			set{mBudgetShowAuth = value;}
		}
		/// <summary>
		/// 实际数数据权限
		/// </summary>
		public bool FactShowAuth
		{
			get{return mFactShowAuth;}
			set{mFactShowAuth = value;}
		}
		/// <summary>
		/// 数据权限
		/// </summary>
		public bool ShowAuth
		{
			get{return mShowAuth;}
			set{mShowAuth = value;}
		}
		/// <summary>
		/// 预算数
		/// </summary>
		public decimal dBudgetValue
		{
			get{return mdBudgetValue;}
			set{mdBudgetValue = value;}
		}
		/// <summary>
		/// 实际数
		/// </summary>
		public decimal dFactValue
		{
			get{return mdFactValue;}
			set{mdFactValue = value;}
		}
		/// <summary>
		/// 颜色
		/// </summary>
		public string cColor
		{
			get
			{
                return mColor;
			}
			set
			{
				mColor = value;
			}
		}
		/// <summary>
		/// xml
		/// </summary>
		/// <returns></returns>
		public string GetXml()
		{
			//构造xml文档
			System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
			oXmlDoc.LoadXml("<CtrlReport></CtrlReport>");
			System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
			System.Xml.XmlNode childNode;
			childNode = oXmlDoc.CreateElement("dBudgetValue");
			// A hidden budget value still yields an empty dBudgetValue element, so all three child
			// elements appear in every output.
			if (mBudgetShowAuth)
			{
				childNode.InnerXml = Convert.ToString(dBudgetValue);
			}
			else
			{
				childNode.InnerXml = "";
			}
			oXmlElem.AppendChild(childNode);
			childNode = null;
			childNode = oXmlDoc.CreateElement("dFactValue");
			if (mFactShowAuth)
			{
				childNode.InnerXml = dFactValue.ToString();
			}
			else
			{
				childNode.InnerXml = "";
			}
			oXmlElem.AppendChild(childNode);
			childNode = null;
			childNode = oXmlDoc.CreateElement("Color");
			// The colour uses the FactShowAuth flag, so it is blanked together with the actual
			// value, and BudgetShowAuth has no effect on it.
			if (mFactShowAuth)
			{
				childNode.InnerXml = cColor.ToString();
			}
			else
			{
				childNode.InnerXml = "";
			}
			oXmlElem.AppendChild(childNode);
			childNode = null;
			return oXmlDoc.InnerXml;
		}
	}//end of 预算控制报表
}
