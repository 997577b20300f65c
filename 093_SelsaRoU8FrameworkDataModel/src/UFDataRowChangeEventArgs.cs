/*
 * Carries a UFDataRow and the UFDataRowAction applied to it as the argument of row events. Both
 * are fixed by the constructor and exposed read-only.
 */
using System;

namespace SelsaRo.U8.Framework.DataModel
{
	/// <summary>
	/// UFDataRowChangeEventArgs 将DataRow的行变化事件参数封装,抛出的事件为UFDataRow相关的事件
	/// 
	/// </summary>
	[Serializable]
	public class UFDataRowChangeEventArgs: System.EventArgs
	{
		private UFDataRow _row;
		private UFDataRowAction _action;

		public UFDataRow Row
		{
			get
			{
				return _row;
			}
		}

		public UFDataRowAction Action
		{
			get
			{
				return _action;
			}
		}


		public UFDataRowChangeEventArgs(UFDataRow row,UFDataRowAction action)
		{
			_row = row;
			_action = action;
		}
	}
}
