using System;

namespace SelsaRo.U8.EX.Client.Controller.Observer
{
    /// <summary>
    /// 观察者主要用于传递表格中选中记录的信息变化，具体变化有添加，修改或删除
    /// 所有对表格中记录有兴趣的观察者需要实现本接口，并以适当的方式添加到
    /// 观察者枚举中(参见：IItemChangeObserverEnumerator)，
    /// 最后通知观察者时，会遍历观察者枚举，调用其ItemChanged方法。
    /// 添加新的观察者时无需修改Controller完成通知新观察者。
    /// </summary>
    public interface IItemChangeObserver
    {
        /// <summary>
        /// 某条记录发生改变
        /// </summary>
        /// <param name="sender">之前选中的行</param>
        /// <param name="arg">表示之前是否有选中行</param>
        void ItemChanged(Object sender, ItemChangeArg arg);
    }

    /// <summary>
    /// Kind of change to a grid record that is passed to observers: an added, deleted or modified
    /// record.
    /// </summary>
    public enum Action
    {
        Add,
        Delete,
        Modify
    }
}
