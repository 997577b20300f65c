/*
 * Ordered, keyed set of Entity rows described by a View, which relays change notifications upward.
 * Adding an entity subscribes to its ValueChange and Changed events and sets its Parent; removing
 * undoes both. Before an element value changes, the request travels element → entity →
 * Entities.ValueChange, where a handler can rewrite the value or veto it. After the change,
 * Changed travels the same path and sets HasChanged. Accept then clears change flags and drops
 * entities marked Deleted.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.HR.WA.Model.BizException;

namespace UFIDA.U8.HR.WA.Model.EM
{
    /*=========事件========*/
    public delegate void EntitiesChangedEvent(Entities entities, Entity entity, EntityElement ele);
    /// <summary>
    /// Fired before a change. Handlers may replace newvalue through ref, and may return false with
    /// errmsg to reject the change.
    /// </summary>
    public delegate bool EntitiesChangeEvent(Entities entities, Entity entity, EntityElement ele, ref Object newvalue, out string errmsg);

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Entities : System.Collections.IEnumerable
    {
        private Collection _col;
        private Model.HRSysDict.View _view = null;
        private bool _hasChanged = false;
        public Entities(Model.HRSysDict.View view)
        {
            _view = view;
            _col = new Collection();
        }
        /// <summary>
        /// 视图
        /// </summary>
        public Model.HRSysDict.View View
        {
            get { return _view; }
        }
        /// <summary>
        /// 是否被改变
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }
            set
            {
                _hasChanged = value;
                // Pushes the flag to each entity. Setting false also resets their Added or
                // Modified state to Unchanged.
                foreach (Entity entity in this)
                {
                    entity.HasChanged = value;
                }
            }
        }
        /// <summary>
        /// 接受改变
        /// </summary>
        public void Accept()
        {
            // Deleted entities are gathered in a separate set first, because removing from _col
            // during the foreach would invalidate the hashtable enumerator and throw
            // InvalidOperationException.
            Entities del = new Entities(View);
            _hasChanged = false;
            foreach (Entity entity in this)
            {
                // Resets Added and Modified to Unchanged. Deleted stays Deleted, so the test below
                // still sees it.
                entity.HasChanged = false;
                if (entity.State == EntityState.Deleted)
                    del.Add(entity);
            }
            foreach (Entity entity in del)
            {
                Remove(entity);
            }
        }

        /*========事件========*/
        /// <summary>
        /// 实体集合中的一个实体值发生改变
        /// </summary>
        public event EntitiesChangedEvent Changed;
        /// <summary>
        /// 实体集合中的一个实体值发生改变
        /// </summary>
        private void OnChanged(Entity entity, EntityElement ele)
        {
            _hasChanged = true;
            if (Changed != null)
            {
                Changed(this, entity, ele);
            }
        }

        /// <summary>
        /// 实体集合中将要发生改变
        /// </summary>
        public event EntitiesChangeEvent ValueChange;
        private bool OnValueChange(Entity entity, EntityElement ele, ref Object newvalue, out string errmsg)
        {
            errmsg = "";
            bool flag = true;
            if (ValueChange != null)
            {
                // With several handlers, each sees newvalue as rewritten by the one before. Only
                // the last handler's return value and errmsg decide the outcome.
                flag = ValueChange(this, entity, ele, ref newvalue, out errmsg);
            }
            return flag;
        }

        /// <summary>
        /// 添加一个实体
        /// </summary>
        private void OnAddedEntity(Entity entity)
        {
        }

        /// <summary>
        /// 往实体集中加入一个实体
        /// </summary>
        /// <param name="entity">实体</param>
        public void Add(Entity entity)
        {
            // Entity.Key reads the key element, so the entity needs that element before being
            // added. The key is captured once here, and later edits to that element's value do not
            // re-key the entry.
            _col.Add(entity);
            AcceptEntity(entity);

            OnAddedEntity(entity);
        }
        public Entity Add()
        {
            Entity entity = new Entity(_view.KeyCode);
            Add(entity);
            return entity;
        }

        private void AcceptEntity(Entity entity)
        {
            entity.Changed += new EntityChangedEvent(entity_Changed);
            entity.ValueChange += new EntityChangeEvent(entity_ValueChange);

            entity.Parent = this;
        }
        private bool entity_ValueChange(Entity entity, EntityElement ele, ref object newvalue, out string errmsg)
        {
            return OnValueChange(entity, ele, ref newvalue, out errmsg);
        }
        private void entity_Changed(Entity entity, EntityElement ele)
        {
            OnChanged(entity, ele);
        }

        /// <summary>
        /// 从集合中删除一个实体
        /// </summary>
        public void Remove(Entity entity)
        {
            _col.Remove(entity);
            RejectEntity(entity);

        }
        private void RejectEntity(Entity entity)
        {
            // -= with a new delegate works because delegates for the same method on the same
            // instance compare equal.
            entity.Changed -= new EntityChangedEvent(entity_Changed);
            entity.ValueChange -= new EntityChangeEvent(entity_ValueChange);

            entity.Parent = null;
        }

        /// <summary>
        /// 集合中实体个数
        /// </summary>
        public int Count { get { return _col.Count; } }
        /// <summary>
        /// 统计对象状态
        /// </summary>
        public int UsefulCount(EntityState state)
        {
            int count = 0;
            foreach (Entity entity in this)
            {
                // Counts entities whose state bit is inside the mask. With Added|Modified (3), a
                // Modified entity (2) gives 3&2=2 and is counted; a Deleted one (8) gives 0 and is
                // not.
                if ((state & entity.State) == entity.State)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// 按主键表达式取实体
        /// </summary>
        public Entity this[string keyvalue]
        {
            get
            {
                // The lookup is case-insensitive, since Collection lowercases keys.
                return (Entity)_col[keyvalue];
            }
        }
        /// <summary>
        /// 按序号取实体
        /// </summary>
        public Entity this[int index]
        {
            get
            {
                return (Entity)_col[index];
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _col.GetMyEnumerator();
        }
    }
}
