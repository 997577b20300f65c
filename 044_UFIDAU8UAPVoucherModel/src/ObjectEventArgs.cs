using System;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 对象事件参数
    /// </summary>
    public class ObjectEventArgs:EventArgs
    {
        /// <summary>
        /// 初始化一个类实例，新增对象
        /// </summary>
        /// <param name="addObject">新增对象</param>
        public ObjectEventArgs(object addObject)
        {
            // The object is stored as passed, null included, and handlers may replace it through
            // Object.
            _object = addObject;
        }

        private object _object;
        /// <summary>
        /// 获取该事件相关的对象
        /// </summary>
        public object Object
        {
            get { return _object; }
            set { _object = value; }
        }
    }
}
