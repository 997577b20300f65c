/*
 * Holds one row as column-to-text pairs; reading a missing or null column gives a single space,
 * and adding a duplicate name throws.
 */
using System.Collections;
namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	///行节点
	///</summary>
	public class Row
	{	
		private Hashtable data=new Hashtable();

		/// <summary>
		///重载[]
		///</summary>
		public string this[string index]
		{
			get
			{
				if (data[index]!=null)
				{
					return (string)data[index];
				}
				else
				{
					return " ";
				}
			}
		}

		/// <summary>
		///添加列值
		///</summary>
		public void AddData(string name,string value)
		{
			data.Add(name,value);
		}
	}
}
