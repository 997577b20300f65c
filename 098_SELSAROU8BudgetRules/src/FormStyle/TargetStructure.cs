/*
 * Target axis of a form style: for a row with an Item or ItemCode column, it returns that item's
 * target details as rows of a table keyed Target. For any other row it defers to the base
 * matching. Its notes are Target elements with a Code attribute, and GetSumCode returns an empty
 * string. The file also holds a key manager that keeps keys in insertion order beside a lookup of
 * rows.
 */
using System;
using System.Data;
using System.Collections;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
	internal class TargetStructure:Structure
	{
		protected override System.Collections.ArrayList GetMatchRows(System.Data.DataRow dr) 
		{
			if (dr.Table.Columns.Contains("Item")) 
			{
				string itemCode = dr["Item"].ToString();
				ItemDetail item = (ItemDetail) this.Container["Item"].Details[itemCode];
				DataTable dt = item.TargetDetails.ToDataTable("Target");
				ArrayList arr = new ArrayList();
				foreach (DataRow dr1 in dt.Rows) 
				{
					arr.Add(dr1);
				}

				return arr;
			}
			else if(dr.Table.Columns.Contains("ItemCode"))
			{
				string itemCode = dr["ItemCode"].ToString();
				ItemDetail item = (ItemDetail) this.Container["Item"].Details[itemCode];
				DataTable dt = item.TargetDetails.ToDataTable("Target");
				ArrayList arr = new ArrayList();
				foreach (DataRow dr1 in dt.Rows) 
				{
					arr.Add(dr1);
				}

				return arr;
			}
			else
			{
				return base.GetMatchRows(dr);
			}
		}
		
		protected override void SetNoteTemplateDoc() 
		{
			this.docDetailNote.LoadXml("<Target/>");
			this.docDetailNote.DocumentElement.SetAttribute("Code","");
		}

		protected override void SetNoteAttributeValue(string detailCode) 
		{
			this.docDetailNote.DocumentElement.Attributes["Code"].Value = detailCode;
		}

		/// <summary>
		/// 获取汇总值(为目标对象重载)
		/// </summary>
		/// <returns></returns>
		public override string GetSumCode() 
		{
			return "";
		}
	}

	/// 用作预算科目和指标的联动业务的主键定位器(单一维度指标口径)
	internal class Target_ColumnKeyManger 
	{
		private ArrayList	listKeys	=	null;
		private Hashtable	htKeys		=	null;

		public Target_ColumnKeyManger()
		{
			listKeys	=	new ArrayList();
			htKeys		=	new Hashtable();
		}

		/// <summary>
		/// Hashtable.Add throws on a duplicate key, after the key has already been appended to the
		/// list.
		/// </summary>
		public void Add(string key,DataRow dr)
		{
			listKeys.Add(key);
			htKeys.Add(key,dr);
		}

		/// <summary>
		/// Yields the keys in the order added, not the rows.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return listKeys.GetEnumerator();
		}
	}
}
