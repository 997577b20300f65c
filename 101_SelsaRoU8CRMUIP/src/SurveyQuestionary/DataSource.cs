using System;
using System.Collections;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// DataSource 的摘要说明。
	/// </summary>
	public class DataSource
	{
		/*
		 * 数据源对象
		 * 数据以键值对的方式保存在hashtable中
		 */
		private Hashtable properties=new Hashtable();
		private ArrayList questions=new ArrayList();
		private int index;

		// <summary>
		//		获取键对应的值串
		// </summary>
		public string GetProperty(string name)
		//返回被解析的XML数据
		{
			
			// A missing, null or empty value is returned as a single space, never null, so
			// templates always get some text to insert.
			object obj=properties[name];
			if(obj!=null && !obj.Equals(string.Empty))
				return obj.ToString();
			return " ";
		}


		/// <summary>
		/// Hashtable.Add throws on a duplicate name, so each property may be stored only once per
		/// DataSource.
		/// </summary>
		public void AddPropery(string name,string value)
		//存入被解析的XML数据
		{
				properties.Add(name,value);
		}


		/// <summary>
		/// get the the next question 
		/// </summary>
		public QuestionData GetNextQuestion()
		{
			// Questions are read once, in insertion order; there is no reset, so a second pass
			// needs a new DataSource.
			if(index<questions.Count)
				return (QuestionData)(questions[index++]);
		
			return null;
		}

		/// <summary>
		/// add the questions.
		/// </summary>
		public void AddQuestion(QuestionData qd)
		{
			questions.Add(qd);
		}

	}
}
