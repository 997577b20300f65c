/*
 * Wraps one entity as a structure whose setters raise PropertyChanging with the old and new values
 * before writing. A handler may cancel the write, change NewValue or substitute the entity. The
 * Write methods bypass handlers by setting IsWriteProperty around the same call.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.UIP.Model;

namespace SelsaRo.U8.CRM.UIP.DataView
{
	[Serializable]
	public class EntityStructure : EntityBase, IStructure
	{
		private object? _entity;


		public EntityStructure(object entity)
		{
			_entity = entity;
		}

		public object? Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		public object? GetProperty(string propertyName)
		{
			return GetProperty(_entity!, propertyName);
		}

		public string GetPropertyAsString(string propertyName)
		{
			return GetPropertyAsString(_entity!, propertyName);
		}

		public void SetPropertyNull(string propertyName)
		{
			SetProperty(_entity!, propertyName, null);
		}

		public void SetProperty(string propertyName, string? value)
		{
			SetProperty(_entity!, propertyName, value);
		}

		/// <summary>
		/// The old value is read before the event so handlers see both sides. With IsWriteProperty
		/// set no handler runs, Cancel stays false, and the original entity and value pass through
		/// unchanged.
		/// </summary>
		protected override void SetProperty(object? entity, string propertyName, object? value)
		{
			var oldValue = GetProperty(entity!, propertyName);
			var arg = new PropertyChangingEventArgs(entity, propertyName, oldValue, value);
			OnPropertyChanging(arg);
			if (!arg.Cancel)
			{
				// A handler may swap the entity; _entity takes the replacement, and the value is
				// written to it.
				_entity = arg.Entity!;
				base.SetProperty(_entity, propertyName, arg.NewValue);
			}
		}

		public void WritePropertyNull(string propertyName)
		{
			// The flag is cleared on success and on exception alike, so a failed write does not
			// leave later events suppressed.
			IsWriteProperty = true;
			try
			{
				SetPropertyNull(propertyName);
				IsWriteProperty = false;
			}
			catch
			{
				IsWriteProperty = false;
				throw;
			}
		}

		public void WriteProperty(string propertyName, string value)
		{
			IsWriteProperty = true;
			try
			{
				SetProperty(propertyName, value);
				IsWriteProperty = false;
			}
			catch
			{
				IsWriteProperty = false;
				throw;
			}
		}
	}
}
