/*
 * One named value of an entity, optionally a reference value with a separate display text. Setting
 * Value compares old and new by their ToStr text and asks the ValueChange chain for permission. It
 * then stores the possibly rewritten value and raises Changed, which the owning Entity turns into
 * its own state change. A rejected change throws CheckFailException and leaves the value as it
 * was.
 */
using System;
using UFIDA.U8.HR.WA.Model.BizException;

namespace UFIDA.U8.HR.WA.Model.EM
{
    /*
     * 一个属性
     * */
    public delegate void EntityElementChangedEvent(EntityElement ele);
    public delegate bool EntityElementChangeEvent(EntityElement ele, ref Object newvalue, out string errmsg);
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class EntityElement : ICollectionEle
    {
        private string _key = "";
        /// <summary>
        /// True only for the three-argument constructor. It decides whether Display follows Value.
        /// </summary>
        private bool _isref = false;
        private Object _value = null;
        private Object _display = null;

        private bool _hasChanged = false;				//是否有改变的属性
        private Entity _parent = null;				//父对象		

        /// <summary>
        /// 加入一个属性，不是参照属性
        /// </summary>
        /// <param name="key">加入一个属性，键</param>
        /// <param name="value">加入一个属性，值</param>
        public EntityElement(string key, Object value)
        {
            _key = key;
            _isref = false;
            _value = value;
            _display = value;
        }
        /// <summary>
        /// 加入一个属性,是参照属性
        /// </summary>
        /// <param name="key">加入一个属性，键</param>
        /// <param name="value">加入一个属性，值</param>
        /// <param name="display">加入一个属性，显示值</param>
        public EntityElement(string key, Object value, Object display)
        {
            _key = key;
            _isref = true;
            _value = value;
            _display = display;
        }

        /// <summary>
        /// 改变事件
        /// </summary>
        public event EntityElementChangedEvent Changed;
        /// <summary>
        /// 内部默认的改变事件
        /// </summary>
        private void OnChanged()
        {
            HasChanged = true;
            if (Changed != null)
            {
                Changed(this);
            }
        }
        /// <summary>
        /// 值改变事件
        /// </summary>
        public event EntityElementChangeEvent ValueChange;
        /// <summary>
        /// 内部默认的值改变事件
        /// </summary>
        /// <param name="newvalue">要改变的值</param>
        /// <param name="errmsg">错误信息</param>
        /// <returns>true表示允许改变</returns>
        private bool OnValueChange(ref object newvalue, out string errmsg)
        {
            errmsg = "";
            bool flag = true;
            if (ValueChange != null)
            {
                flag = ValueChange(this, ref newvalue, out errmsg);
            }
            return flag;
        }

        /// <summary>
        /// 属性的键
        /// </summary>
        public string Key
        {
            get { return _key; }
        }
        /// <summary>
        /// 键属性对应的父对象
        /// </summary>
        public Entity Parent
        {
            set { _parent = value; }
        }
        /// <summary>
        /// 属性值
        /// </summary>
        public Object Value
        {
            get { return _value; }
            set
            {
                string errmsg;
                // Equal text means no change. Replacing "5" with 5, or null with "", raises no
                // events and keeps the old object.
                if (DataChecker.ToStr(value) != DataChecker.ToStr(_value))
                {
                    if (OnValueChange(ref value, out errmsg))
                    {
                        // Stores the value as possibly rewritten by a handler, not necessarily
                        // what the caller passed.
                        _value = value;

                        //一般属性的显示值和值是一样的, 参照的情况下例外.
                        if (!_isref)
                            _display = _value;
                        // Raised only after the value is stored. It sets HasChanged and lets the
                        // Entity mark itself Modified.
                        OnChanged();
                    }
                    else
                    {
                        // The old value stays in place when a handler rejects the change.
                        throw new CheckFailException(errmsg);
                    }
                }
            }
        }
        /// <summary>
        /// 显示值
        /// </summary>
        public Object Display
        {
            get { return _display; }
            set
            {
                //如果不是参照的情况下，设置显示值，实际上是设置值
                if (!_isref)
                {
                    // For non-reference elements, display and value are the same. Writing Display
                    // therefore goes through Value with its checks and may throw
                    // CheckFailException.
                    Value = value;
                    _display = value;
                }
                else
                {
                    //如果是参照的情况下，并且显示值和原来设置的不一样
                    if (DataChecker.ToStr(value) != DataChecker.ToStr(_display))
                    {
                        // For reference elements only the display text changes: there is no check,
                        // no event, and HasChanged is left as it is.
                        _display = value;
                    }
                }
            }
        }
        /// <summary>
        /// 元素值是否被改变
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }
            // Cleared by Entity.HasChanged = false and set by OnChanged.
            set { _hasChanged = value; }
        }
        public string CollectionKey
        {
            get { return _key; }
        }
    }
}
