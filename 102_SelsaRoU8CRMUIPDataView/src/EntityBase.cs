/*
 * Reads and writes named properties on an entity object, first through its cached field metadata
 * and otherwise, when the entity is an IDictionary, through lowercased keys. Writes to dictionary
 * entities also set a dirty flag entry. Subclasses raise PropertyChanging through
 * OnPropertyChanging, which stays silent while IsWriteProperty is set.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.UIP.DataView
{
	[Serializable]
	public class EntityBase
	{
		/// <summary>
		/// Stored through SetPropertyToDictionary, so the real key is this name lowercased, and its
		/// value is the string "true" or "false".
		/// </summary>
		internal const string DIRTY_PROPERTY_NAME = "SELSARO.U8.CRM.Entity.DirtyProperty";

		private PropertyChangingEventHandler? _propertyChanging;

		public event PropertyChangingEventHandler? PropertyChanging
		{
			// The Synchronized accessors lock on the instance, so concurrent subscribe and
			// unsubscribe calls cannot interleave their delegate updates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => _propertyChanging += value;
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove => _propertyChanging -= value;
		}

		/// <summary>
		/// Matching ignores case, so "Code" finds a member named "code"; the first match wins and
		/// null means no field map. The entity must not be null, because its runtime type selects
		/// the metadata.
		/// </summary>
		protected virtual FieldMap? GetFieldMap(object? entity, string propertyName)
		{
			var metaData = EntityMetaDataCache.GetMetaData(entity!.GetType());
			foreach (FieldMap fieldMap in metaData.FieldMaps)
			{
				if (fieldMap.Member!.Name!.ToLower() == propertyName.ToLower())
				{
					 return fieldMap;
				}
			}
			return null;
		}

		protected virtual bool EntityIsDictionary(object? entity)
		{
			return entity is IDictionary;
		}

		protected virtual string GetPropertyAsString(object? entity, string propertyName)
		{
			var value = GetProperty(entity, propertyName);
			if (value == null)
			{
				return string.Empty;
			}
			return value.ToString()!;
		}

		protected virtual object? GetProperty(object? entity, string propertyName)
		{
			var fieldMap = GetFieldMap(entity, propertyName);
			if (fieldMap != null)
			{
				return fieldMap.Member!.GetValue(entity);
			}
			if (EntityIsDictionary(entity))
			{
				return GetPropertyFromDictionary((IDictionary)entity!, propertyName);
			}
			return null;
		}

		protected virtual object GetPropertyFromDictionary(IDictionary entity, string propertyName)
		{
			return entity[propertyName.ToLower()];
		}

		protected virtual void SetProperty(object? entity, string propertyName, object? value)
		{
			var fieldMap = GetFieldMap(entity, propertyName);
			if (fieldMap != null)
			{
				if (value != null)
				{
					// Non-null values go through the field's DataType conversion, so a string
					// input can land in a typed member; null is written as is.
					fieldMap.Member!.SetValue(entity, fieldMap.DataType!.ConvertValue(value));
				}
				else
				{
					fieldMap.Member!.SetValue(entity, null);
				}
			}
			else if (EntityIsDictionary(entity))
			{
				SetPropertyToDictionary((IDictionary)entity!, propertyName, value!);
			}
			// This runs after either branch, so a dictionary entity is marked dirty even when the
			// value went through a field map.
			if (EntityIsDictionary(entity))
			{
				MarkDirty(entity!);
			}
		}

		public void MarkDirty(object entity)
		{
			SetPropertyToDictionary((System.Collections.IDictionary)entity, DIRTY_PROPERTY_NAME, "true");
		}

		public void UnMarkDirty(object entity)
		{
			SetPropertyToDictionary((System.Collections.IDictionary)entity, DIRTY_PROPERTY_NAME, "false");
		}

		protected virtual void SetPropertyToDictionary(IDictionary entity, string propertyName, object value)
		{
			entity[propertyName.ToLower()] = value;
		}

		/// <summary>
		/// Skipped during WriteProperty calls, so handlers cannot cancel or alter those writes.
		/// </summary>
		protected virtual void OnPropertyChanging(PropertyChangingEventArgs e)
		{
			if (_propertyChanging != null && !IsWriteProperty)
			{
				_propertyChanging(this, e);
			}
		}

		protected bool IsWriteProperty { get; set; }

	}
}
