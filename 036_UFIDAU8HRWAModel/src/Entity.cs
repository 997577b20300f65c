/*
 * Defines the row states and the Entity, a keyed set of EntityElement values that forms one row of
 * an Entities set. Element ValueChange requests are passed on to the entity's own ValueChange.
 * Element Changed events mark the entity changed, move it from Unchanged to Modified, and are
 * raised again. The entity's Key is the text value of the element whose code is the key field
 * given to the constructor, and setting HasChanged to false is the reset step Entities.Accept
 * uses.
 */
using System;
using System.Collections.Generic;

namespace UFIDA.U8.HR.WA.Model
{
    /*=====Entity State======*/
    //0001	Added	一个自身新增加的对象
    //0010	Modified	一个自身修改了的对象
    //0100	Unchanged	一个自身没有改变过的对象
    //1000	Deleted	一个自身要删除的对象.

    public enum EntityState
    {
        /// <summary>
        /// Each state is a separate bit, so states can be ORed into a mask for
        /// Entities.UsefulCount.
        /// </summary>
        Added = 1,
        Modified = 2,
        Unchanged = 4,
        Deleted = 8,
    }
}

namespace UFIDA.U8.HR.WA.Model.EM
{
    /*=========事件========*/
    public delegate void EntityChangedEvent(Entity entity, EntityElement ele);
    public delegate bool EntityChangeEvent(Entity entity, EntityElement ele, ref Object newvalue, out string errmsg);
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Entity : ICollectionEle, System.Collections.IEnumerable
    {
        private Collection _col;
        private Entities _parent = null;
        private EntityState _state = EntityState.Unchanged;
        /// <summary>
        /// Item code of the element whose value forms Key.
        /// </summary>
        private string _keyfld = "";
        private bool _hasChanged = false;				//实体是否被改变

        /// <summary>
        /// 构造函数
        /// </summary>
        public Entity(string keyfld)
        {
            _keyfld = keyfld;
            _col = new Collection();
        }
        /// <summary>
        /// 是否改变
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }
            set
            {
                _hasChanged = value;
                if(!_hasChanged)
                {
                    // Added and Modified fall back to Unchanged. Deleted is kept, so
                    // Entities.Accept can still remove it.
                    if(State == EntityState.Added || State == EntityState.Modified)
                        _state = EntityState.Unchanged;
                    // Element flags are cleared only when resetting; setting true leaves them
                    // alone.
                    foreach (EntityElement ele in this)
                    {
                        ele.HasChanged = false;
                    }
                }
            }
        }
        /*========事件========*/
        /// <summary>
        /// 实体的属性元素改变
        /// </summary>
        public event EntityChangedEvent Changed;
        /// <summary>
        /// 触发元素属性值改变事件
        /// </summary>
        private void OnChanged(EntityElement ele)
        {
            //将此实体置为已改变的
            HasChanged = true;

            //其状态置为已修改
            if (_state == EntityState.Unchanged)
                _state = EntityState.Modified;

            if (Changed != null)
            {
                Changed(this, ele);
            }
        }

        /// <summary>
        /// 实体的元素即将改变
        /// </summary>
        public event EntityChangeEvent ValueChange;
        /// <summary>
        /// 触发值改变事件
        /// </summary>
        private bool OnValueChange(EntityElement ele, ref Object newvalue, out string errmsg)
        {
            errmsg = "";
            bool flag = true;
            if (ValueChange != null)
            {
                // With no handler attached, for example before the entity joins an Entities set,
                // every change is allowed.
                flag = ValueChange(this, ele, ref newvalue, out errmsg);
            }
            return flag;
        }

        /// <summary>
        /// 添加一个元素
        /// </summary>
        private void OnAdded(EntityElement ele)
        {
        }
        public string CollectionKey
        {
            get { return Key; }
        }
        /// <summary>
        /// 父对象
        /// </summary>
        public Entities Parent
        {
            set { _parent = value; }
        }
        /// <summary>
        /// 往当前元素集中加入一个元素属性
        /// </summary>
        /// <param name="ele">元素</param>
        public void Add(EntityElement ele)
        {
            // Elements are keyed by their lowercased Key, so adding two elements with the same key
            // throws ArgumentException.
            _col.Add(ele);
            AcceptElement(ele);

            OnAdded(ele);
        }
        private void AcceptElement(EntityElement ele)
        {
            ele.Changed += new EntityElementChangedEvent(ele_Changed);
            ele.ValueChange += new EntityElementChangeEvent(ele_ValueChange);

            ele.Parent = this;
        }
        private bool ele_ValueChange(EntityElement ele,ref  object newvalue, out string errmsg)
        {
            return OnValueChange(ele, ref newvalue,out errmsg);
        }
        private void ele_Changed(EntityElement ele)
        {
            OnChanged(ele);
        }
        /// <summary>
        /// 从当前实体中删除此元素
        /// </summary>
        public void Remove(EntityElement ele)
        {
            _col.Remove(ele);
            RejectElement(ele);
        }
        private void RejectElement(EntityElement ele)
        {
            ele.Changed -= new EntityElementChangedEvent(ele_Changed);
            ele.ValueChange -= new EntityElementChangeEvent(ele_ValueChange);

            ele.Parent = null;
        }
        /// <summary>
        /// 本实体的键表达式
        /// </summary>
        public string Key
        {
            get {
                // Looks up the element by the key field code. If no such element was added, ele is
                // null and reading Value throws NullReferenceException.
                EntityElement ele = (EntityElement) _col[_keyfld];
                return DataChecker.ToStr(ele.Value);
            }
        }
        public int Count { get { return _col.Count; } }
        public EntityElement this[string keyvalue]
        {
            get
            {
                return (EntityElement)_col[keyvalue];
            }
        }
        public EntityElement this[int index]
        {
            get
            {
                return (EntityElement)_col[index];
            }
        }
        /// <summary>
        /// 对象状态
        /// </summary>
        public EntityState State
        {
            get { return _state; }
            set
            {
                // Any real state change marks the entity changed; setting the same state does not.
                if(value!= _state)
                    HasChanged = true;
                _state = value;
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _col.GetMyEnumerator();
        }
    }
}
