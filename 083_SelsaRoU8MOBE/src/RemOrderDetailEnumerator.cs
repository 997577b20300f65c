/*
 * Lets foreach walk a RemOrderDetailCollection as RemOrderDetail items: Current reads the base
 * enumerator's collection at its current index, and the untyped IEnumerator.Current returns that
 * same item.
 */
using System.Collections;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.MO.BE
{
	/// <summary>
	/// RemOrderDetailCollection 的类型安全枚举器
	/// </summary>
	public class RemOrderDetailEnumerator:BusinessRowCollectionEnumerator,IEnumerator
	{
        /// <summary>
        /// 构造
        /// </summary>
		public RemOrderDetailEnumerator(RemOrderDetailCollection coll) : base(coll)
		{
		}

		new public RemOrderDetail Current
        {
            get
            {
                RemOrderDetailCollection coll = (RemOrderDetailCollection)(_coll);
                return coll[ _nIndex ];
            }
		}

		#region IEnumerator 成员

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		#endregion
	}//end class
}
