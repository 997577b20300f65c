/*
 * Keeps a question's choice items in insertion order with a forward cursor: GotoStart rewinds it,
 * and GetNextItem returns each item once and then null.
 */
using System;
using System.Collections;
namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// Summary description for SelectItemList.
	/// </summary>
	public class SelectItemList
	{
		private int index = 0;
		private ArrayList items = new ArrayList();
		
		public void AddItem( Item item )
		{
			items.Add(item);
		}

		public int GetItemCount()
		{
			return items.Count;
		}

		public Item GetNextItem()
		{
			if( index < items.Count )
			{
				return (Item)(items[index++]);
			}
			return null;
		}

		public void GotoStart()
		{
			index = 0;
		}

		
	}
}
