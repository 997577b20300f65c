using System;

namespace SelsaRo.U8.CRM.UIP.DataView
{
	public enum RowActionEnum
	{
		Add = 0,
		Delete = 1,
		// the names the screens of other versions use for the same two actions
		AddRow = Add, New = Add, NewRow = Add, Added = Add, InsertRow = Add,
		DeleteRow = Delete, Deleting = Delete, Removed = Delete,
		// never raised: a row change that is neither
		NotSetRow = 2
	}

	public delegate void RowChangingEventHandler(object? sender, RowChangingEventArgs e);

	/// <summary>
	/// Raised before a row is added or deleted; setting Cancel stops the change.
	/// </summary>
	public class RowChangingEventArgs : System.EventArgs
	{
		private bool _cancel;
		private object? _entity;
		private RowActionEnum _action;

		public RowChangingEventArgs(object? entity, RowActionEnum action)
		{
			_entity = entity;
			_action = action;
			_cancel = false;
		}

		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}

		public object? Entity
		{
			get { return _entity; }
			// On Add, a handler may supply another entity; that one is inserted and marked dirty.
			set { _entity = value; }
		}

		public RowActionEnum RowAction
		{
			get { return _action; }
		}
	}
}
