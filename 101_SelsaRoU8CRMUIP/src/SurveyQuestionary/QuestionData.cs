/*
 * One rendered question: a string type (a region name), keyed text values such as caption and
 * answer, and an option list that starts empty. GetValue returns a single space for a missing or
 * empty value.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// QuestionData 的摘要说明。
	/// </summary>
	public class QuestionData
	{
		private Hashtable MyValues=new Hashtable();
		private string Type="";
		private SelectItemList itemList=new SelectItemList();
		
		public string GetValue(string key)
		{
			object obj=MyValues[key];
			if(obj!=null && !obj.Equals(string.Empty))
				return MyValues[key].ToString();
			return " ";
		}
		/// <summary>
		/// Hashtable.Add throws ArgumentException for a key already present, so each key can be
		/// added only once.
		/// </summary>
		public void AddValue(string key,string value)
		{
			MyValues.Add(key,value);
		}

		public SelectItemList ItemList
		{
			get{return itemList;}
			set{itemList=value;}
		}

		public string MyType
		{
			get{ return Type; }
			set{ Type=value; }
		}

	}
}
