/*
 * Data holder for a hypothesis: code, name, end flag, value, source, type, remark and stamp. It
 * takes part in sorting through ISortItem, which sees HypName as the name and HypCode as the code.
 * GetXml wraps this object in a new HypothesisCollection and returns that collection's XML, while
 * ReadXml always throws AppException.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for Hypothesis.
	/// </summary>
	public class Hypothesis : SystemFramework.ISortItem, IXmlSerialization
	{
		public Hypothesis()
		{
		}

		private string mHypCode;
		private string mHypName;
		private bool mEnd;
		private double mHypValue;
		private int mSource;
		private int mHypType;
		private string mHypRemark;
		private string mStamp;

		public string HypCode
		{
			get{return mHypCode;}
			set{mHypCode = value;}
		}

		public string HypName
		{
			get{return mHypName;}
			set{mHypName = value;}
		}

		public bool End
		{
			get{return mEnd;}
			set{mEnd = value;}
		}

		public double HypValue
		{
			get{return mHypValue;}
			set{mHypValue = value;}
		}

		public int Source
		{
			get{return mSource;}
			set{mSource = value;}
		}

		public int HypType
		{
			get{return mHypType;}
			set{mHypType = value;}
		}

		public string HypRemark
		{
			get{return mHypRemark;}
			set{mHypRemark = value;}
		}

		public string Stamp
		{
			get{return mStamp;}
			set{mStamp = value;}
		}

		/// <summary>
		/// ISortItem members; they pass the name and code straight through.
		/// </summary>
		public string SortItemName
		{
			get
			{
				return this.HypName;
			}
		}

		public string SortItemCode
		{
			get
			{
				return this.HypCode;
			}
		}

		public string GetXml()
		{
			// The output uses the collection's format and holds a single entry, this object.
			HypothesisCollection coll = new HypothesisCollection();
			coll.Add(this);
			return coll.GetXml();
		}

		public void ReadXml(string xml)
		{
			throw new SystemFramework.AppException("Not Implemented!", 0);
		}
	}
}
