/*
 * Collects the cell attributes of a repeated body row in the order they are added and hands them
 * out one at a time through a cursor. The cursor does not rewind at the end, so GotoStart must be
 * called before each new pass.
 */
using System.Collections;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 报表模板的表体属性：一行重复的数据单元格，按读入的顺序逐个取出。
	/// </summary>
	public class BodyAttribute : Attribute
	{
		private ArrayList attributes = new ArrayList();
		private int index;

		public BodyAttribute()
		{
			Key = Const.BODYATTR_KEY;
		}

		public void AddAttribute(Attribute attr)
		{
			attributes.Add(attr);
		}

		public int GetAttributeCount()
		{
			return attributes.Count;
		}

		/// <summary>
		/// 下一个单元格属性；取完后为 null，直到 GotoStart。
		/// </summary>
		public Attribute GetNextAttribute()
		{
			if (index < attributes.Count)
			{
				return (Attribute)attributes[index++];
			}
			return null;
		}

		public void GotoStart()
		{
			index = 0;
		}
	}
}
