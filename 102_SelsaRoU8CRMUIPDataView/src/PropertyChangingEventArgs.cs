using System;

namespace SelsaRo.U8.CRM.UIP.DataView
{
	public delegate void PropertyChangingEventHandler(object sender, PropertyChangingEventArgs e);


	/// <summary>
	/// Handlers may set Cancel, or replace Entity or NewValue; the caller then writes the
	/// replacements.
	/// </summary>
	public class PropertyChangingEventArgs : EventArgs
	{
		private bool _cancel;

		private object? entity;


		public PropertyChangingEventArgs(object? entity, string name, object? oldValue, object? newValue)
		{
			Name = name;
			OldValue = oldValue;
			NewValue = newValue;
			this.entity = entity;
			_cancel = false;
		}

		public object? Entity
		{
			get { return entity; }
			set { entity = value; }
		}


		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}

		public string Name { get; }

		public object? OldValue { get; }

        /// <summary>
        /// Setter lets a handler replace the value before it is written.
        /// </summary>
        public object? NewValue { get; set; }
    }
}
