using System;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 集合容器发生改变参数
	/// </summary>
	public class ContainerChangeArgs : EventArgs
	{
		/// <summary>
		/// 枚举:ContainerActionEnum
		/// </summary>
		public enum ContainerActionEnum
		{
			/// <summary>
			/// 增加
			/// </summary>
			ADD,
			/// <summary>
			/// 删除
			/// </summary>
			DELETE

		}

		private object _container;
		/// <summary>
		/// 增加或删除的容器
		/// </summary>
		public object Container
		{
			get
			{
				return _container;
			}
		}

		/// <summary>
		/// 被增加或删除的项
		/// </summary>
		private object _item;
        /// <summary>
        /// 属性:被增加或删除的项
        /// </summary>
		public object Item
		{
			get
			{
				return _item;
			}
		}

		private ContainerActionEnum _action;
        /// <summary>
        /// 属性:动作
        /// </summary>
		public ContainerActionEnum Action
		{
			get
			{
				return _action;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="container">容器</param>
		/// <param name="item">项</param>
		/// <param name="action">动作</param>
		public ContainerChangeArgs(object container, object item, ContainerActionEnum action)
		{
			// Immutable after construction; the fields have getters only.
			this._container = container;
			this._item = item;
			this._action = action;
		}
	}
}
