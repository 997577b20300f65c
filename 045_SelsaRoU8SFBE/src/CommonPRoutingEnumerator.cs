namespace SelsaRo.U8.SF.BE {
	using System.Collections;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.Framework.BE.Exceptions;
	using SelsaRo.U8.Framework.Resource;
	using SelsaRo.U8.WELNOREN.BFDispatcher;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;

	/// <summary>
	/// Walks a CommonPRoutingCollection, returning the item at the base's _nIndex through the
	/// collection's typed indexer.
	/// </summary>
	public class CommonPRoutingEnumerator : BusinessRowCollectionEnumerator, IEnumerator {
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="coll"></param>
		public CommonPRoutingEnumerator(CommonPRoutingCollection coll) : base(coll) { }

		public new CommonPRouting Current {
			get {
				CommonPRoutingCollection coll = (CommonPRoutingCollection)_coll;
				return coll[_nIndex];
			}
		}

		object IEnumerator.Current {
			get {
				// The non-generic Current returns the same typed item.
				return this.Current;
			}
		}
	}
}
