/*
 * Opens the query form modally and returns the filter string it produced. It returns the literal
 * "Canceled" when the dialog ends with any result other than OK.
 */
using System;
using SelsaRo.U8.Ex.QueryDefinition;

namespace SelsaRo.U8.Ex.Filter
{
	public class IQueryService
	{
		public static String OpenFilter(string code, BeforeFilterHandler beforeHandler, AfterFilterHandler afterHandler,Object login,SelsaRo.U8.Ex.QueryDefinition.SelectedKeyHandler selectedKey)
		{
			QueryForm q = new QueryForm();

			// initView receives these values by position, and the ReturnString at index 3 is read
			// back after OK.
			object[] arr = {code, beforeHandler, afterHandler, new ReturnString(),login,selectedKey};
			q.initView(arr);
			if (q.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return ((ReturnString)arr[3]).returnstring;
			}
			else
				return "Canceled";
		}

	}
}
