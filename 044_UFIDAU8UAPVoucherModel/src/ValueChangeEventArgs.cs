/*
 * Carries a proposed change between the code making it and its handlers: the old and new values as
 * objects, plus a Cancel flag a handler can set to veto the change. InterfaceInfo.Name raises it
 * through BeforeNameChange and checks Cancel afterwards.
 */
using System;
using UFIDA.U8.UAP.Common;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 数值修改事件参数
    /// </summary>
    public class ValueChangeEventArgs:EventArgs
    {
        private object _oldValue;
        private object _newValue;
        private bool _cancel;

        /// <summary>
        /// 旧值
        /// </summary>
        public object OldValue
        {
            get { return _oldValue; }
            set { _oldValue = value; }
        }
        /// <summary>
        /// 新值
        /// </summary>
        public object NewValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }

        /// <summary>
        /// 取消设置
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

    }
}
