using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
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
    /// <item>_CreateDirectDataItem(N) builds the item of property N from
    /// _PrepareInnerItemDataSource(N, ...), by default this item's row and the columns of
    /// __PrepareDirectItemDataSource_N(out name, out string[] cols), with (data, cols) as its
    /// constructor arguments.</item>
    /// </list>
    /// </summary>
    public abstract class BusinessItem : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly string _name;
        private object _owner;
        private DataRow _row;
        private readonly Hashtable _items = new Hashtable();

        protected BusinessItem(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }

        /// <summary>The collection or item this one belongs to, or null for a top item.</summary>
        public object Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        protected DataRow _DataSource { get { return _row; } }

        public DataRowState ItemState { get { return _row.RowState; } }

        protected void _Init(DataRow row)
        {
            _row = row;
        }

        public bool IsPropertyNull(string name)
        {
            return _row.IsNull(name);
        }

        public void SetPropertyNull(string name)
        {
            _SetProperty(name, DBNull.Value);
        }

        /// <summary>The column's value, null for DBNull.</summary>
        protected object _GetPropertyValue(string name)
        {
            object value = _row[name];
            return value == DBNull.Value ? null : value;
        }

        /// <summary>Writes the column with no check and no event.</summary>
        protected void _SetPropertyValue(string name, object value)
        {
            _row[name] = value ?? DBNull.Value;
        }

        /// <summary>Writes the column and runs its checks; see the class summary.</summary>
        protected void _SetProperty(string name, object value)
        {
            object newValue = value ?? DBNull.Value;
            object oldValue = _row[name];
            if (Equals(oldValue, newValue))
            {
                return;
            }
            _row[name] = newValue;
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
            }
            catch
            {
                _row[name] = oldValue;
                throw;
            }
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

        /// <summary>Raises an event of this item to its owner, and on up.</summary>
        protected void RaiseToOwner(ItemChangeEventArgs args)
        {
            BusinessRowCollection coll = _owner as BusinessRowCollection;
            if (coll != null)
            {
                coll.OnElementEvent(this, args);
            }
            BusinessItem parent = _owner as BusinessItem;
            if (parent != null)
            {
                parent.OnChildEvent(args);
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
                throw new MissingMethodException(GetType().FullName, "__PrepareInnerItemDataSource_" + name);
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
            _PrepareInnerItemDataSource(name, out objName, out data, out cols);
            object item = Activator.CreateInstance(PropertyType(name), Members, null, new object[] { data, cols }, null);
            Adopt(item);
            _items["direct:" + name] = item;
            return item;
        }

        /// <summary>
        /// Where the direct item of property itemName reads its data: by default this item's row
        /// and the columns __PrepareDirectItemDataSource_itemName gives.
        /// </summary>
        protected virtual void _PrepareInnerItemDataSource(string itemName, out object objName, out object data, out string[] cols)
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
            else if (item is BusinessRowCollection)
            {
                ((BusinessRowCollection)item).Owner = this;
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
