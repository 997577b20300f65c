/*
 * Holds a SynStyle record: a code, a name, season, month and audit flags, an optional binary file,
 * a unit column and row, a stamp and a SynExprCollection. Only writing to XML is provided. GetXml
 * builds a <SynStyle> root with one child element per property, always in the same order. The file
 * is written as Base64 or as empty text. The expression collection's own XML is inserted as child
 * markup only when the collection has entries.
 */
using System;
using System.Xml;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// SynStyle 的摘要说明。
	/// </summary>
	public class SynStyle
	{
		private string mSynCode;
		private string mSynName;
		private bool   mSeason;
		private bool   mMonth;
		private bool   mAudit;
		private byte[] mFile;
		private int mUnitCol;
		private int mUnitRow;
		private string mStamp;

		/// <summary>
		/// The collection starts empty so that GetXml can read Count; it is null only if a caller
		/// assigns null.
		/// </summary>
		private SynExprCollection mSynExprCollection=new SynExprCollection();



		public SynStyle()
		{
		}

		public string SynCode
		{
			set
			{
				mSynCode=value;	
			}
			get
			{
				return mSynCode;
			}

		}

		public string SynName
		{
			set
			{
				mSynName=value;
			}
			get
			{
				return mSynName;
			}

		}

		public bool Season
		{
			set
			{
				mSeason=value;	
			}
			get
			{
				return mSeason;
			}

		}

		public bool Month
		{
			set
			{
				mMonth =value;
			}
			get
			{
				return mMonth;
			}

		}

		public bool Audit
		{
			set
			{
				mAudit =value;
			}
			get
			{
				return mAudit;
			}

		}

		public byte[] File
		{
			set
			{
				mFile=value;
			}
			get
			{
				return mFile;
			}

		}		

		public int UnitCol
		{
			set
			{
				mUnitCol =value;
			}
			get
			{
				return mUnitCol;
			}

		}

		public int UnitRow
		{
			set
			{
				mUnitRow=value;
			}
			get
			{
				return mUnitRow;
			}

		}

		public SynExprCollection ExprCollection
		{
			set
			{
				mSynExprCollection=value;	
			}
			get
			{
				return mSynExprCollection;
			}

		}

		public string Stamp
		{
			set
			{
				mStamp=value;
			}
			get
			{
				return mStamp;
			}

		}

		/// <summary>
		/// 得到SynStyle的XML
		/// </summary>
		/// <returns></returns>
		public string GetXml()
		{
			XmlDocument xmldoc=new XmlDocument();
			xmldoc.LoadXml("<SynStyle></SynStyle>");
			XmlElement rootNode=xmldoc.DocumentElement;
			
			XmlNode node=xmldoc.CreateElement("SynCode");
			// Calling ToString on a null string throws, so SynCode, SynName and Stamp must all be
			// set before GetXml is called.
			node.InnerText=this.SynCode.ToString();
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("SynName");
			node.InnerText=this.SynName.ToString();
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("Season");
			// The flags are written as "True" or "False"; UnitCol and UnitRow are written as
			// integers and default to 0.
			node.InnerText=this.Season.ToString();
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("Month");
			node.InnerText=this.Month.ToString();
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("Audit");
			node.InnerText=this.Audit.ToString();
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("File");
			// For example, the bytes 1, 2, 3 become "AQID"; a null file gives an empty element.
			if(this.File!=null)
			{
				node.InnerText=System.Convert.ToBase64String(this.File);
			}
			else
			{
				node.InnerText="";
			}
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("UnitCol");
			node.InnerText=this.UnitCol.ToString();
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("UnitRow");
			node.InnerText=this.UnitRow.ToString();
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("ExprCollection");
			// With no entries the element stays empty. Otherwise the collection's XML is parsed as
			// child markup, so it must be well-formed.
			if(this.ExprCollection.Count>0)
			{
				node.InnerXml=System.Convert.ToString(ExprCollection.GetXml());
			}
			else
			{
				node.InnerText="";
			}
			rootNode.AppendChild(node);
			node=null;

			node=xmldoc.CreateElement("Stamp");
			node.InnerText=this.Stamp.ToString();
			rootNode.AppendChild(node);
			node=null;
	


			return xmldoc.InnerXml;

			
		}
		
		
		
	}
}
