/*
 * Gathers what one survey report renders: summary values by key, the main table, and a ReportData
 * for each question, kept in the order added. Questions can be read by index or walked with
 * GetNextQuestion, whose cursor only moves forward until GotoStart resets it.
 */
using System.Collections;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 调查分析报表的数据源：活动的概要值（按键存放）、汇总表与各问题的报表数据。
	/// </summary>
	public class DataSource
	{
		private Hashtable properties = new Hashtable();
		private ArrayList questions = new ArrayList();
		private Table mainTable;
		private int index;

		/// <summary>
		/// 键对应的值；没有或为空时为一个空格，模板总能得到文字。
		/// </summary>
		public string GetProperty(string name)
		{
			object obj = properties[name];
			// Null and empty values both become a single space; any other value is returned
			// through ToString.
			if (obj != null && !obj.Equals(string.Empty))
				return obj.ToString();
			return " ";
		}

		public void AddPropery(string name, string value)
		{
			properties[name] = value;
		}

		/// <summary>
		/// 汇总表（各调查对象类别的反馈人数）。
		/// </summary>
		public Table MainTable
		{
			get { return mainTable; }
			set { mainTable = value; }
		}

		public void AddQuestion(ReportData question)
		{
			questions.Add(question);
		}

		/// <summary>
		/// 第 seq 个问题（按加入的顺序，从 0 开始）。
		/// </summary>
		public ReportData this[int seq]
		{
			get { return (ReportData)questions[seq]; }
		}

		/// <summary>
		/// 下一个问题；取完后为 null，直到 GotoStart。
		/// </summary>
		public ReportData GetNextQuestion()
		{
			if (index < questions.Count)
				return (ReportData)questions[index++];
			return null;
		}

		public void GotoStart()
		{
			index = 0;
		}
	}
}
