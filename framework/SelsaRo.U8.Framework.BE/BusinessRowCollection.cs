using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>
    /// The rows of a DataView as business items. The item type is the return type of the
    /// collection's own int indexer, built from its DataRow. Insert adds a row, filled by
    /// _SetDefaultValue; Remove deletes one after the [EventHandler(ElementRemoving)] handlers
    /// have run. An item's event E reaches __CheckElement_Factor_E(item, args), and what that
    /// returns goes on to the collection's owner.
    /// </summary>
    public class BusinessRowCollection : BusinessItem, IBusinessRowItemContainer, IEnumerable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private DataView _view;
        private readonly Hashtable _items = new Hashtable();

        public BusinessRowCollection(object name, DataView data)
            : base(name == null ? null : name.ToString())
        {
            _view = data;
        }

        public DataView DataView
        {
            get { return _view; }
        }

        public int Count
        {
            get { return _view.Count; }
        }

        private BusinessRowItem ItemOf(DataRow row)
        {
            BusinessRowItem item = (BusinessRowItem)_items[row];
            if (item == null)
            {
                item = (BusinessRowItem)Activator.CreateInstance(ItemType(), Members, null, new object[] { row }, null);
                item.Owner = this;
                _items[row] = item;
            }
            return item;
        }

        private Type ItemType()
        {
            for (Type t = GetType(); t != null && t != typeof(BusinessRowCollection); t = t.BaseType)
            {
                foreach (PropertyInfo p in t.GetProperties(Members | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] index = p.GetIndexParameters();
                    if (index.Length == 1 && index[0].ParameterType == typeof(int) && typeof(BusinessRowItem).IsAssignableFrom(p.PropertyType))
                    {
                        return p.PropertyType;
                    }
                }
            }
            throw new MissingMemberException(GetType().FullName, "this[int]");
        }

        /// <summary>The item at the position; at or beyond Count, a new row (as Insert adds it).</summary>
        public BusinessRowItem this[int index]
        {
            get { return index < Count ? ItemOf(_view[index].Row) : Insert(index); }
        }

        /// <summary>The item whose row has this key in its first primary key column.</summary>
        public BusinessRowItem this[Guid id]
        {
            get
            {
                DataColumn[] key = _view.Table.PrimaryKey;
                foreach (DataRowView rv in _view)
                {
                    if (key.Length > 0 && id.Equals(rv.Row[key[0]]))
                    {
                        return ItemOf(rv.Row);
                    }
                }
                return null;
            }
        }

        BusinessRowItem IBusinessRowItemContainer.Insert(int index)
        {
            return Insert(index);
        }

        /// <summary>Adds a new row at the position, filled by _SetDefaultValue, and returns its item.</summary>
        public BusinessRowItem Insert(int index)
        {
            DataRow row = _view.Table.NewRow();
            _SetDefaultValue(row);
            _view.Table.Rows.InsertAt(row, index);
            return ItemOf(row);
        }

        public void Remove(BusinessRowItem item)
        {
            ItemChangeEventArgs args = new ItemChangeEventArgs(item.Name);
            foreach (MethodInfo handler in Handlers(ItemChangeEventArgs.EventTypes.ElementRemoving))
            {
                Invoke(handler, item, args);
            }
            _items.Remove(item.DataRow);
            item.Delete();
        }

        /// <summary>Removes the item at the position, as Remove(item) does.</summary>
        public void Remove(int index)
        {
            IBusinessRowItemContainer container = this;
            container.Remove(container[index]);
        }

        private ArrayList Handlers(ItemChangeEventArgs.EventTypes type)
        {
            ArrayList found = new ArrayList();
            foreach (MethodInfo m in GetType().GetMethods(Members))
            {
                foreach (EventHandlerAttribute a in m.GetCustomAttributes(typeof(EventHandlerAttribute), true))
                {
                    if (a.EventType == type)
                    {
                        found.Add(m);
                    }
                }
            }
            return found;
        }

        /// <summary>Fills a new row before it joins the collection; nothing by default.</summary>
        protected virtual void _SetDefaultValue(DataRow newRow)
        {
        }

        internal void OnElementEvent(BusinessItem item, ItemChangeEventArgs args)
        {
            MethodInfo handler = null;
            for (Type t = GetType(); t != null && handler == null; t = t.BaseType)
            {
                handler = t.GetMethod("__CheckElement_Factor_" + args.Name, Members | BindingFlags.DeclaredOnly);
            }
            if (handler == null)
            {
                return;
            }
            ItemChangeEventArgs result = Invoke(handler, item, args) as ItemChangeEventArgs;
            if (result != null && Owner != null)
            {
                Owner.OnChildEvent(result);
            }
        }

        private object Invoke(MethodInfo method, params object[] args)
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

        public virtual IEnumerator GetEnumerator()
        {
            return new BusinessRowCollectionEnumerator(this);
        }

        /// <summary>Checks each item's structure; failures are gathered into one exception.</summary>
        public override void CheckStructureIntegrity()
        {
            ArrayList invalid = new ArrayList();
            for (int i = 0; i < Count; i++)
            {
                try
                {
                    ((IBusinessRowItemContainer)this)[i].CheckStructureIntegrity();
                }
                catch (Exceptions.StructureIntegrityException e)
                {
                    invalid.Add(e);
                }
            }
            if (invalid.Count > 0)
            {
                throw new Exceptions.CollectionStructureIntegrityException(this, (Exceptions.StructureIntegrityException[])invalid.ToArray(typeof(Exceptions.StructureIntegrityException)));
            }
        }

        /// <summary>Checks each item's data, then the collection's own rules.</summary>
        public override void CheckDataIntegrity()
        {
            for (int i = 0; i < Count; i++)
            {
                ((IBusinessRowItemContainer)this)[i].CheckDataIntegrity();
            }
            _CheckCoherence();
        }

        protected override void _CheckCoherence()
        {
        }

        /// <summary>Blank when each of its rows is.</summary>
        public override bool IsBlank()
        {
            foreach (BusinessItem item in this)
            {
                if (!item.IsBlank()) return false;
            }
            return true;
        }

        /// <summary>Drops the blank rows added to the collection, and readies the others.</summary>
        public override void Pack()
        {
            ArrayList items = new ArrayList();
            foreach (BusinessRowItem item in this) items.Add(item);
            foreach (BusinessRowItem item in items)
            {
                if (item.ItemState == DataRowState.Added && item.IsBlank())
                    ((IBusinessRowItemContainer)this).Remove(item);
                else
                    item.Pack();
            }
        }

        public override void Dispose()
        {
            _items.Clear();
            _view = null;
        }
    }
}
