using System;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 实体项: one column of an entity, with its value, the text shown for it and whether it changed.
	/// </summary>
	[Serializable]
	public partial class EntityItem
	{
		private string _name;
		private object _value;
		private object _originalValue;
		private string _text;
		private bool _hasChanged;
		private EntityManaged _owner;

		public EntityItem(EntityManaged owner, string name)
		{
			_owner = owner;
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Setting a value whose text differs from the current one marks the item changed and a
		/// loaded entity Modified.
		/// </summary>
		public object Value
		{
			get { return _value; }
			set
			{
				if (DataChecker.ToStr(value) == DataChecker.ToStr(_value))
					return;
				_value = value;
				_hasChanged = true;
				if (_owner != null && _owner.State == EntityState.Unchanged)
					_owner.State = EntityState.Modified;
			}
		}

		/// <summary>
		/// The value as loaded or last saved: the key a changed key is saved under.
		/// </summary>
		public object OriginalValue
		{
			get { return _originalValue; }
		}

		/// <summary>
		/// 显示值: for a reference, the name of the referenced row; otherwise the value as text.
		/// </summary>
		public string Text
		{
			get { return _text == null ? DataChecker.ToStr(_value) : _text; }
			set { _text = value; }
		}

		public bool HasChanged
		{
			get { return _hasChanged; }
		}

		/// <summary>
		/// Takes a value as loaded: not a change.
		/// </summary>
		internal void Load(object value, string text)
		{
			_value = value;
			_text = text;
			Accept();
		}

		internal void Accept()
		{
			_originalValue = _value;
			_hasChanged = false;
		}
	}
}
