/*
 * Plain data holder describing a keyword: its key and name, the table with its code and name
 * fields, a stamp, and a flag for dynamic creation.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// WF_Keyword 的摘要说明。
	/// </summary>
	public class WF_Keyword
	{
		/// <summary>
		/// No field has an initializer, so the strings start as null and IsDynamicCreate as false.
		/// </summary>
		string mKey;
		string mName;
		string mTable;
		string mCodeField;
		string mNameField;
		string mStamp;
		bool mIsDynamicCreate;

		public WF_Keyword()
		{

		}

		public bool IsDynamicCreate
		{
			get{return mIsDynamicCreate;}
			set{mIsDynamicCreate = value;}
		}

		public string Key
		{
			get{return mKey;}
			set{mKey = value;}
		}
		public string Name
		{
			get{return mName;}
			set{mName = value;}
		}

		public string Table
		{
			get{return mTable;}
			set{mTable = value;}
		}

		public string CodeField
		{
			get{return mCodeField;}
			set{mCodeField = value;}
		}

		public string NameField
		{
			get{return mNameField;}
			set{mNameField = value;}
		}
		
		public string Stamp
		{
			get{return mStamp;}
			set{mStamp = value;}
		}
	}
}
