/*
 * Carries what a change notification needs to say: which row changed and what kind of update it
 * was. Both values come in through the constructor and stay writable, and ItemChangeSubject.Notify
 * passes the same instance to every observer it calls.
 */
using System;

namespace SelsaRo.U8.EX.Client.Controller.Observer
{
    public class ItemChangeArg
    {
        #region //构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="m_row">需要通知更新的行</param>
        /// <param name="m_action">更新操作类型</param>
        public ItemChangeArg(int m_row, Action m_action)
        {
            this.row = m_row;
            this.action = m_action;
        }
        #endregion

        #region //属性
        private int _row;

        /// <summary>
        /// 指定需要通知更新的行
        /// </summary>
        public int row
        {
            get { return _row; }
            set
            {
                // The comparison only skips writing an equal value; a changed value has no other
                // side effect.
                if (_row != value)
                {
                    _row = value;
                }
            }
        }

        private Action _action;
        /// <summary>
        /// 指定更新操作类型
        /// </summary>
        public Action action
        {
            get { return _action; }
            set
            {
                if (_action != value)
                {
                    _action = value;
                }
            }
        }
        #endregion
    }
}
