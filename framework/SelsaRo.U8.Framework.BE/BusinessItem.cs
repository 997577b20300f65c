using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.BE.Exceptions;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>
    /// Base of the business items. An item reads and writes the columns of one DataRow
    /// (_DataSource). Its generated code follows naming rules that this class runs by reflection:
    /// <list type="bullet">
    /// <item>_SetProperty(P, v) writes column P, then runs __CheckPropertyP(old, new) and, with
    /// the change in args (NewData["ChangedItem"] = P, OldData[P] = old), each
    /// __CheckFactorF(args); an exception puts the old value back. Every event these return is
    /// raised to the owner.</item>
    /// <item>A collection owner gets an event E in __CheckElement_Factor_E(item, args), an
    /// item owner in __CheckChildFactorE(args); what they return is raised further up.</item>
    /// <item>_CreateInnerDataItem(N) builds the collection of property N from
    /// __PrepareInnerItemDataSource_N(out name, out DataView, out object[] param), with
    /// (name, view, param...) as its constructor arguments.</item>
    /// <item>_CreateDirectDataItem(N) builds the item of property N from this item's row and
    /// the columns of __PrepareDirectItemDataSource_N(out name, out string[] cols), with
    /// (data, cols) as its constructor arguments.</item>
    /// </list>
    /// </summary>
    public abstract class BusinessItem : IDisposable, IContextContainer, IBusinessDataItem, IBusinessItem
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly string _name;
        private BusinessItem _owner;
        private DataRow _row;
        private readonly Hashtable _items = new Hashtable();
        private readonly ArrayList _warnings = new ArrayList();
        private Hashtable _columns;

        protected BusinessItem(string name)
        {
            _name = name;
        }

        /// <summary>An item without a name (a context item of rules).</summary>
        protected BusinessItem()
            : this((string)null)
        {
        }

        /// <summary>An item over a row of its owner's data (the columns are all of the row's).</summary>
        protected BusinessItem(object name, DataRow data)
            : this(name, data, null)
        {
        }

        protected BusinessItem(object name, DataRow data, string[] dataColumnNames)
            : this(name == null ? null : name.ToString())
        {
            _Init(data);
        }

        public string Name { get { return _name; } }

        /// <summary>The collection or item this one belongs to, or null for a top item.</summary>
        public BusinessItem Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>The context of the calls the item makes to the facades: the signed-in user's.</summary>
        public Context context
        {
            get { return UserContextGetter.UserContext; }
            set { }
        }

        protected DataRow _DataSource { get { return _row; } }

        public DataRowState ItemState { get { return _row.RowState; } }

        protected virtual void _Init(DataRow row)
        {
            _row = row;
        }

        /// <summary>Readies an item that stands over no single row (an archive of many rows).</summary>
        protected void _Init()
        {
            _Init(null);
        }

        /// <summary>The name of the data object descriptor of the item: by default its type's.</summary>
        protected virtual string _GetDODescriptorName()
        {
            return GetType().FullName;
        }

        public bool IsPropertyNull(string name)
        {
            return _row.IsNull(Column(name));
        }

        public void SetPropertyNull(string name)
        {
            _SetProperty(name, DBNull.Value);
        }

        /// <summary>The column's value, null for DBNull.</summary>
        protected object _GetPropertyValue(string name)
        {
            object value = _row[Column(name)];
            return value == DBNull.Value ? null : value;
        }

        /// <summary>Writes the column with no check and no event.</summary>
        protected void _SetPropertyValue(string name, object value)
        {
            _row[Column(name)] = value ?? DBNull.Value;
        }

        /// <summary>Writes the column and runs its checks; see the class summary. False when the value was already there.</summary>
        protected virtual bool _SetProperty(string name, object value)
        {
            object newValue = value ?? DBNull.Value;
            string column = Column(name);
            object oldValue = _row[column];
            if (Equals(oldValue, newValue))
            {
                return false;
            }
            _row[column] = newValue;
            try
            {
                ArrayList events = new ArrayList();
                MethodInfo check = Find("__CheckProperty" + name, 2);
                if (check != null)
                {
                    Collect(events, Invoke(check, Nullable(oldValue), Nullable(newValue)));
                }
                ItemChangeEventArgs args = new ItemChangeEventArgs(name);
                args.OldData[name] = Nullable(oldValue);
                args.NewData[name] = Nullable(newValue);
                args.NewData["ChangedItem"] = name;
                foreach (MethodInfo factor in FindAll("__CheckFactor", 1))
                {
                    Collect(events, Invoke(factor, args));
                }
                foreach (ItemChangeEventArgs e in events)
                {
                    RaiseToOwner(e);
                }
                // the warnings the checks and the owners' handlers gave, for the screen to show
                _warnings.AddRange(args.Warnings);
                foreach (ItemChangeEventArgs e in events)
                {
                    _warnings.AddRange(e.Warnings);
                }
            }
            catch
            {
                _row[column] = oldValue;
                throw;
            }
            return true;
        }

        /// <summary>
        /// Names the column a property of the item is stored in where the two differ: the
        /// property's reads, changes and nulls go to that column; its checks keep the property's name.
        /// </summary>
        protected void BindPropertyToColumn(string propertyName, string columnName)
        {
            if (_columns == null) _columns = new Hashtable();
            _columns[propertyName] = columnName;
        }

        private string Column(string name)
        {
            string column = _columns == null ? null : (string)_columns[name];
            return column ?? name;
        }

        private static object Nullable(object value)
        {
            return value == DBNull.Value ? null : value;
        }

        private static void Collect(ArrayList events, object result)
        {
            if (result is ItemChangeEventArgs)
            {
                events.Add(result);
            }
        }

        /// <summary>The number of warnings the checks of the item's changes gave since they were last taken.</summary>
        public int CountOfCheckWarnnings
        {
            get { return _warnings.Count; }
        }

        /// <summary>The warnings the checks of the item's changes gave; clear forgets them.</summary>
        public object[] GetCheckWarnnings(bool clear)
        {
            object[] warnings = _warnings.ToArray();
            if (clear) _warnings.Clear();
            return warnings;
        }

        /// <summary>Raises an event of this item to its owner, and on up.</summary>
        protected void RaiseToOwner(ItemChangeEventArgs args)
        {
            BusinessRowCollection coll = _owner as BusinessRowCollection;
            if (coll != null)
            {
                coll.OnElementEvent(this, args);
            }
            else if (_owner != null)
            {
                _owner.OnChildEvent(args);
            }
        }

        internal void OnChildEvent(ItemChangeEventArgs args)
        {
            MethodInfo handler = Find("__CheckChildFactor" + args.Name, 1);
            if (handler != null)
            {
                object result = Invoke(handler, args);
                if (result is ItemChangeEventArgs)
                {
                    RaiseToOwner((ItemChangeEventArgs)result);
                }
            }
        }

        internal MethodInfo Find(string name, int parameters)
        {
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Members | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == parameters)
                    {
                        return m;
                    }
                }
            }
            return null;
        }

        private ArrayList FindAll(string prefix, int parameters)
        {
            ArrayList found = new ArrayList();
            Hashtable names = new Hashtable();
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Members | BindingFlags.DeclaredOnly))
                {
                    if (m.Name.StartsWith(prefix) && m.GetParameters().Length == parameters && !names.ContainsKey(m.Name))
                    {
                        names[m.Name] = m;
                        found.Add(m);
                    }
                }
            }
            return found;
        }

        internal object Invoke(MethodInfo method, params object[] args)
        {
            try
            {
                return method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                if (e.InnerException != null)
                {
                    throw e.InnerException;
                }
                throw;
            }
        }

        protected object _GetInnerDataItem(string name)
        {
            return _items["inner:" + name];
        }

        protected object _CreateInnerDataItem(string name)
        {
            object[] outs = new object[3];
            MethodInfo prepare = Find("__PrepareInnerItemDataSource_" + name, 3);
            if (prepare == null)
            {
                // an inner item of one row (no collection): built from the row _PrepareInnerItemDataSource gives
                object rowName;
                object row;
                string[] rowCols;
                _PrepareInnerItemDataSource(name, out rowName, out row, out rowCols);
                object rowItem = Activator.CreateInstance(PropertyType(name), Members, null, new object[] { row }, null);
                Adopt(rowItem);
                _items["inner:" + name] = rowItem;
                return rowItem;
            }
            Invoke(prepare, outs);
            object[] param = outs[2] as object[] ?? new object[0];
            object[] ctorArgs = new object[2 + param.Length];
            ctorArgs[0] = outs[0];
            ctorArgs[1] = outs[1];
            param.CopyTo(ctorArgs, 2);
            object item = Activator.CreateInstance(PropertyType(name), Members, null, ctorArgs, null);
            Adopt(item);
            _items["inner:" + name] = item;
            return item;
        }

        protected object _GetDirectDataItem(string name)
        {
            return _items["direct:" + name];
        }

        protected object _CreateDirectDataItem(string name)
        {
            object objName;
            object data;
            string[] cols;
            PrepareDirectItemDataSource(name, out objName, out data, out cols);
            // an item built as (name, data, columns) gets its name too; the others get (data, columns)
            Type type = PropertyType(name);
            object[] ctorArgs = type.GetConstructor(Members, null, new Type[] { typeof(object), typeof(DataRow), typeof(string[]) }, null) != null
                ? new object[] { objName, data, cols } : new object[] { data, cols };
            object item = Activator.CreateInstance(type, Members, null, ctorArgs, null);
            Adopt(item);
            _items["direct:" + name] = item;
            return item;
        }

        /// <summary>
        /// Where the inner item of one row of property itemName reads its data: by default as a
        /// direct item does.
        /// </summary>
        protected virtual void _PrepareInnerItemDataSource(string itemName, out object objName, out object data, out string[] cols)
        {
            PrepareDirectItemDataSource(itemName, out objName, out data, out cols);
        }

        /// <summary>
        /// Where the direct item of property itemName reads its data: this item's row and the
        /// columns __PrepareDirectItemDataSource_itemName gives.
        /// </summary>
        private void PrepareDirectItemDataSource(string itemName, out object objName, out object data, out string[] cols)
        {
            MethodInfo prepare = Find("__PrepareDirectItemDataSource_" + itemName, 2);
            if (prepare == null)
            {
                throw new MissingMethodException(GetType().FullName, "__PrepareDirectItemDataSource_" + itemName);
            }
            object[] outs = new object[2];
            Invoke(prepare, outs);
            objName = outs[0];
            data = _row;
            cols = (string[])outs[1];
        }

        private void Adopt(object item)
        {
            if (item is BusinessItem)
            {
                ((BusinessItem)item).Owner = this;
            }
        }

        private Type PropertyType(string name)
        {
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, Members | BindingFlags.DeclaredOnly);
                if (p != null)
                {
                    return p.PropertyType;
                }
            }
            throw new MissingMemberException(GetType().FullName, name);
        }

        /// <summary>The inner collections and items created so far.</summary>
        protected ICollection _DataItems { get { return _items.Values; } }

        /// <summary>
        /// Checks the structure: every inner collection and item created so far is checked in
        /// turn; failures are gathered into one RowStructureIntegrityException.
        /// </summary>
        public virtual void CheckStructureIntegrity()
        {
            ArrayList invalid = new ArrayList();
            foreach (object item in _items.Values)
            {
                try
                {
                    if (item is BusinessItem)
                    {
                        ((BusinessItem)item).CheckStructureIntegrity();
                    }
                    else if (item is BusinessRowCollection)
                    {
                        ((BusinessRowCollection)item).CheckStructureIntegrity();
                    }
                }
                catch (StructureIntegrityException e)
                {
                    invalid.Add(e);
                }
            }
            if (invalid.Count > 0)
            {
                throw new RowStructureIntegrityException(this, null, (StructureIntegrityException[])invalid.ToArray(typeof(StructureIntegrityException)));
            }
        }

        /// <summary>
        /// Checks the data: the properties _CheckDataIntegrityEx finds wrong, then this item's
        /// coherence rules, then the inner collections and items.
        /// </summary>
        public virtual void CheckDataIntegrity()
        {
            List<string> errList = new List<string>();
            _CheckDataIntegrityEx(errList);
            if (errList.Count > 0)
            {
                throw new DataIntegrityException(this, errList.ToArray(), null);
            }
            _CheckCoherence();
            foreach (object item in _items.Values)
            {
                if (item is BusinessItem)
                {
                    ((BusinessItem)item).CheckDataIntegrity();
                }
                else if (item is BusinessRowCollection)
                {
                    ((BusinessRowCollection)item).CheckDataIntegrity();
                }
            }
        }

        /// <summary>Adds the name of each column that may not be null and is.</summary>
        protected virtual void _CheckDataIntegrityEx(List<string> errList)
        {
            if (_row == null || _row.RowState == DataRowState.Deleted)
            {
                return;
            }
            foreach (DataColumn column in _row.Table.Columns)
            {
                if (!column.AllowDBNull && _row.IsNull(column))
                {
                    errList.Add(column.ColumnName);
                }
            }
        }

        public void CheckCoherence()
        {
            _CheckCoherence();
        }

        /// <summary>The item's own save-time rules; none by default.</summary>
        protected virtual void _CheckCoherence()
        {
        }

        /// <summary>
        /// Whether the item holds nothing to save: no row, or one whose columns (its key aside) are
        /// empty or at their default, and only blank rows in the inner items made so far.
        /// </summary>
        public virtual bool IsBlank()
        {
            if (_row != null && _row.RowState != DataRowState.Deleted && _row.RowState != DataRowState.Detached)
            {
                foreach (DataColumn column in _row.Table.Columns)
                {
                    if (Array.IndexOf(_row.Table.PrimaryKey, column) < 0 && !_row.IsNull(column) && !Equals(_row[column], column.DefaultValue))
                    {
                        return false;
                    }
                }
            }
            foreach (object item in _items.Values)
            {
                if (item is BusinessItem && !((BusinessItem)item).IsBlank()) return false;
            }
            return true;
        }

        /// <summary>Readies the item to be saved: blank rows added to its inner collections are dropped.</summary>
        public virtual void Pack()
        {
            foreach (object item in _items.Values)
            {
                if (item is BusinessItem) ((BusinessItem)item).Pack();
            }
        }

        /// <summary>Deletes the item's row.</summary>
        public virtual void Delete()
        {
            _row.Delete();
        }

        public virtual void Dispose()
        {
            foreach (object item in _items.Values)
            {
                if (item is IDisposable)
                {
                    ((IDisposable)item).Dispose();
                }
            }
            _items.Clear();
        }
    }
}
