/*
 * Presents an IList of entities as a table of rows addressed by index. Property writes raise
 * PropertyChanging and put any replacement entity back into the list. Adding, inserting and
 * deleting rows raise RowChanging, whose handlers may cancel or, for additions, substitute the new
 * entity. New rows come from Activator.CreateInstance on the entity type, so that type needs a
 * public parameterless constructor.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using SelsaRo.U8.Framework.UIP.Model;

namespace SelsaRo.U8.CRM.UIP.DataView
{
	[Serializable]
	public class EntityTable : EntityBase, ITable
	{
		private IList _list;
		private Type? _entityType;


		public EntityTable(IList list, Type entityType)
		{
			_list = list;
			_entityType = entityType;
		}

		public object? GetProperty(int row, string propertyName)
		{
			return GetProperty(this[row], propertyName);
		}

		public string GetPropertyAsString(int row, string propertyName)
		{
			var value = GetProperty(row, propertyName);
			if (value == null)
			{
				return string.Empty;
			}
			return value.ToString()!;
		}

		public int RowCount
		{
			get { return _list.Count; }
		}

		public void SetPropertyNull(int row, string propertyName)
		{
			SetProperty(row, propertyName, null);
		}

		public void SetProperty(int row, string propertyName, string? value)
		{
			// The cast selects the object overload instead of calling this method again.
			SetProperty(row, propertyName, (object?)value);
		}

		public void SetProperty(int row, string propertyName, object? value)
		{
			var entity = this[row];
			// This call and the write below resolve to the inherited entity-level methods, so
			// EntityBase's field-map and dictionary logic does the actual read and write.
			var oldValue = GetProperty(entity, propertyName);
			var arg = new PropertyChangingEventArgs(entity, propertyName, oldValue, value);
			OnPropertyChanging(arg);
			if (!arg.Cancel)
			{
				// The row is stored back first, so a handler's replacement entity takes the row's
				// place before the value is written to it.
				this[row] = arg.Entity!;
				SetProperty(arg.Entity!, propertyName, arg.NewValue);
			}
		}

		public object? this[int index]
		{
			get { return _list[index]; }
			set { _list[index] = value; }
		}

		public void InsertRow(int row)
		{
			if (_entityType != null)
			{
				// The entity is created before the event so handlers can inspect or swap it. With
				// Cancel set the list is left unchanged, and dictionary rows start out marked
				// dirty.
				var entity = Activator.CreateInstance(_entityType);
				var arg = new RowChangingEventArgs(entity, RowActionEnum.Add);
				OnRowChanging(arg);
				if (!arg.Cancel)
				{
					_list.Insert(row, arg.Entity!);
					if (EntityIsDictionary(arg.Entity))
					{
						MarkDirty(arg.Entity!);
					}
				}
			}
			else
			{
				throw new InvalidOperationException("调用此方法之前必须设置了 EntityType！");
			}

		}

		public void DeleteRow(int row)
		{
			var entity = this[row];
			var arg = new RowChangingEventArgs(entity, RowActionEnum.Delete);
			// IsWriteProperty does not silence RowChanging, so handlers still see each row
			// addition and deletion.
			OnRowChanging(arg);
			if (!arg.Cancel)
			{
				_list.RemoveAt(row);
			}
		}

		public void AddRow()
		{
			if (_entityType != null)
			{
				var entity = Activator.CreateInstance(_entityType);
				var arg = new RowChangingEventArgs(entity, RowActionEnum.Add);
				OnRowChanging(arg);
				if (!arg.Cancel)
				{
					_list.Add(arg.Entity!);
					if (EntityIsDictionary(arg.Entity))
					{
						MarkDirty(arg.Entity!);
					}
				}
			}
			else
			{
				throw new InvalidOperationException("调用此方法之前必须设置了 EntityType !");
			}
		}

		private RowChangingEventHandler? _rowChanging;

		public event RowChangingEventHandler? RowChanging
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => _rowChanging += value;
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove => _rowChanging -= value;
		}

		protected virtual void OnRowChanging(RowChangingEventArgs e)
		{
			_rowChanging?.Invoke(this, e);
		}

		public void WritePropertyNull(int row, string propertyName)
		{
			IsWriteProperty = true;
			try
			{
				SetPropertyNull(row, propertyName);
				IsWriteProperty = false;
			}
			catch
			{
				IsWriteProperty = false;
				throw;
			}
		}

		public void WriteProperty(int row, string propertyName, string value)
		{
			IsWriteProperty = true;
			try
			{
				SetProperty(row, propertyName, value);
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
