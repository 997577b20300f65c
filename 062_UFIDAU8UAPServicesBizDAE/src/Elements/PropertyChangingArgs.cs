/*
 * Event data for a pending property change. It derives from CancelEventArgs, so a handler can set
 * Cancel to veto the change. It carries the object being changed and the proposed value. One
 * constructor sets the initial Cancel state; the other leaves CancelEventArgs' default of false.
 */
using System.ComponentModel;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    public class PropertyChangingArgs : CancelEventArgs
    {
        private object _proposedValue;
        private object _changeObject;

        public object ProposedValue
        {
            get { return _proposedValue; }
        }

        /// <summary>
        /// 发生属性变化的对象。
        /// </summary>
        public object ChangedObject
        {
            get { return _changeObject; }
        }

        public PropertyChangingArgs(object changedObject, object proposedValue, bool cancel): base(cancel)
        {
            _changeObject = changedObject;
            _proposedValue = proposedValue;
        }

        public PropertyChangingArgs(object changedObject, object proposedValue)
        {
            _changeObject = changedObject;
            _proposedValue = proposedValue;
        }
    }
}
