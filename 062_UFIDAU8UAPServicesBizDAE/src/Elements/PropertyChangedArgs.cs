/*
 * Event data for a property that has already changed. It carries the object that changed and the
 * property's previous value, both fixed at construction and read-only. The new value is not
 * stored, so handlers that need it must read it from the changed object.
 */
using System;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 属性已经发生变化的事件参数。
    /// </summary>
    public class PropertyChangedArgs : EventArgs
    {
        private object _previousValue;
        private object _changeObject;

        /// <summary>
        /// 发生变化的属性的先前值。
        /// </summary>
        public object PreviousValue
        {
            get { return _previousValue; }
        }

        /// <summary>
        /// 发生属性变化的对象。
        /// </summary>
        public object ChangedObject
        {
            get { return _changeObject; }
        }

        public PropertyChangedArgs(object changedObject, object previousValue)
        {
            _changeObject = changedObject;
            _previousValue = previousValue;
        }

    }
}
