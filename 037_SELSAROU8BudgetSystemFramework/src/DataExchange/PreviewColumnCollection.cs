/*
 * Keeps PreviewColumn objects in insertion order, with lookup by position or by column name, add
 * and remove, and Copy. Copy builds new columns, so the copy shares no column objects with the
 * source.
 */
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
	/// <summary>
	/// PreviewColumnCollection 的摘要说明。
	/// </summary>
	public class PreviewColumnCollection
	{
		private ArrayList mList = new ArrayList();

		public PreviewColumnCollection()
		{
		}

    public PreviewColumn this[int index]
    {
      get
      {
        return (PreviewColumn)mList[index];
      }

    }

		/// <summary>
		/// Scans the columns in order and returns the first whose ColumnName matches, or null when
		/// none does.
		/// </summary>
		public PreviewColumn this[string columnName]
		{
			get
			{
				foreach(PreviewColumn previewColumn in mList)
				{
          if(previewColumn.ColumnName == columnName)
					{
						return previewColumn;
					}
				}
				return null;//新视图中没有找到与旧视图列同名的列
			}
		}

		public void Add(PreviewColumn obj)
		{		
			mList.Add(obj);
		}
		
		public void RemoveAt(int index)
		{			
			mList.RemoveAt(index);
		}

		public void Remove(PreviewColumn obj)
		{			
			mList.Remove(obj);		
		}

		public IEnumerator GetEnumerator()
		{
			return mList.GetEnumerator();
		}

    public PreviewColumnCollection Copy()
    {
      PreviewColumnCollection newList = new PreviewColumnCollection();
     
      PreviewColumn newColumn;
      foreach(PreviewColumn previewColumn in mList)
      {
        // Only the column name is carried over into each new column.
        newColumn = new PreviewColumn(previewColumn.ColumnName);
        newList.Add(newColumn);
      }
      return newList;
    }

	}
}
