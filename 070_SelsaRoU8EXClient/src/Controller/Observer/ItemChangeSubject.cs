/*
 * Groups observers under a subject string and passes change notifications to them. Attach creates
 * a per-subject Hashtable on first use, keyed by the observer itself; Detach removes an observer
 * from that table; Notify walks one subject's table and calls ItemChanged with the sender and the
 * ItemChangeArg. Observers live in this instance, so attaching and notifying must use the same
 * ItemChangeSubject object.
 */
using System;
using System.Collections;


namespace SelsaRo.U8.EX.Client.Controller.Observer
{
    /// <summary>
    /// 实体项目状态变更主题
    /// </summary>
    public class ItemChangeSubject
    {
        #region //属性
        private Hashtable _obserList;
        /// <summary>
        /// 观察者列表
        /// </summary>
        private Hashtable obserList
        {
            get
            {
                // Created on first access, so the member methods can use obserList without
                // checking for null.
                if (_obserList == null)
                {
                    _obserList = new Hashtable();
                }
                return _obserList;
            }
        }
        #endregion

        #region //成员函数
        /// <summary>
        /// 新增观察者
        /// </summary>
        /// <param name="observer">观察者</param>
        /// <param name="subject">观察者主题</param>
        public void Attach(IItemChangeObserver observer, string subject)
        {
            Hashtable htobser = null;
            if (!this.obserList.ContainsKey(subject))
            {
                htobser = new Hashtable();
                this.obserList.Add(subject, htobser);
            }
            else
            {
                htobser = (Hashtable)this.obserList[subject];
            }

            // Each observer is both key and value, so this check keeps Hashtable.Add from throwing
            // on a repeated Attach; attaching twice under one subject leaves a single entry.
            if (!htobser.ContainsValue(observer))
            {
                htobser.Add(observer, observer);
            }
        }
        /// <summary>
        /// 删除观察者
        /// </summary>
        /// <param name="observer">观察者</param>
        /// <param name="subject">观察者主题</param>
        public void Detach(IItemChangeObserver observer, string subject)
        {
            Hashtable htobser = null;
            // An unknown subject, or an observer that was never attached, is ignored without
            // error.
            if (this.obserList.Contains(subject))
            {
                htobser = (Hashtable)this.obserList[subject];
            }
            if (htobser != null)
            {
                if (htobser.Contains(observer))
                {
                    htobser.Remove(observer);
                }
            }
        }
        /// <summary>
        /// 发出通知
        /// </summary>
        /// <param name="subject">指定主题</param>
        /// <param name="sender">发送对象</param>
        /// <param name="arg"></param>
        public void Notify(string subject ,object sender ,  ItemChangeArg arg)
        {
            // The Hashtable indexer returns null for a missing key, so notifying a subject with no
            // observers does nothing.
            Hashtable htobser = (Hashtable)this.obserList[subject];
            if (htobser == null)
            {
                return;
            }
            foreach (IItemChangeObserver observer in htobser.Values)
            {
                // This is a reference comparison: an observer that raised the change itself is not
                // called back.
                if (sender != observer)
                {
                    observer.ItemChanged(sender, arg);
                }
            }
        }
        #endregion
    }
}
