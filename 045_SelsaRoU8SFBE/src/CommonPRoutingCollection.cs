/*
 * Holds the CommonPRouting rows of one shared routing. New rows copy PRoutingId and SharingPartId
 * from the first SharingPRouting row and get a fresh GUID AutoId. Typed indexers and the
 * enumerator cast from the base container. PartId changes are checked for duplicates within the
 * collection, and coherence is delegated to each item.
 */
namespace SelsaRo.U8.SF.BE {
	using System;
	using System.Collections;
	using System.Data;
	using SelsaRo.U8.Framework.Resource;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.Framework.BE.Exceptions;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;
	using SelsaRo.U8.WELNOREN.BFDispatcher;

	/// <summary>
	/// 组件工艺路线集合
	/// </summary>
	public class CommonPRoutingCollection : BusinessRowCollection, IEnumerable {
		private int __pkPRoutingId;
		private CommonPRoutingDs.SharingPRoutingRow __parentPRouting;

		public CommonPRoutingCollection(object name, DataView data, int proutingId) : base(name, data) {
			__pkPRoutingId = proutingId;
			// The parent is row 0 of the SharingPRouting table in the same dataset; a missing
			// table or row throws.
			DataRow row = data.Table.DataSet.Tables["SharingPRouting"].Rows[0];
			__parentPRouting = (CommonPRoutingDs.SharingPRoutingRow )row;
		}
		
		protected override void _SetDefaultValue(DataRow newRow) {
			base._SetDefaultValue(newRow);
			CommonPRoutingDs.CommonPRoutingsRow row = (CommonPRoutingDs.CommonPRoutingsRow)newRow;
			row.PRoutingId = __parentPRouting.PRoutingId;
			// Each new row gets its own random GUID string.
			row.AutoId = Guid.NewGuid().ToString();
			row.SharingPartId = __parentPRouting.PartId;
		}

		public new CommonPRouting this[int index] {
			get {
				// The cast to the interface reaches the base container's indexer.
				IBusinessRowItemContainer container = this;
				return (CommonPRouting)container[index]; 
			}
		}

		public new CommonPRouting this[Guid id] {
			get {
				IBusinessRowItemContainer container = this;
				return (CommonPRouting)container[id];
			}
		}

		public new CommonPRouting Insert(int index) {
			IBusinessRowItemContainer container = this;
			return (CommonPRouting )container.Insert(index);
		}

		public new CommonPRoutingEnumerator GetEnumerator() {
			return new CommonPRoutingEnumerator(this);
		}

		ItemChangeEventArgs __CheckElement_Factor_PartId(BusinessRowItem item, ItemChangeEventArgs args) {
			CommonPRouting row = (CommonPRouting)item;
			__CheckDetail(row);
			// Returns null, so no change arguments are produced.
			return null;
		}

		private void __CheckDetail(CommonPRouting obj) {
			int count = this.Count;
			// A single row has nothing to compare against, and a row with a null PartId is
			// skipped.
			if (count == 1)
				return;
			if(obj.IsPropertyNull("PartId"))
				return;
			for (int i = 0; i < count; i++) {
				CommonPRouting item = this[i];
				if(item.IsPropertyNull("PartId"))
					continue;
				// Comparing references skips the row itself. With PartIds 5, 7 and 5, checking the
				// third row finds the first one and throws.
				if (item != obj) {
					if (item.PartId == obj.PartId) {
						//工艺路线中已存在相同的组件零件
						throw new CheckException(-1014056, this, CResource.CreateResource("U8.SFC.1014056"));
					}
				}
			}
		}

		protected override void _CheckCoherence() {
			CommonPRoutingEnumerator enumerator = GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					CommonPRouting item = enumerator.Current;
					item.CheckCoherence();
				}
			} finally {
				// Releases the enumerator even when an item check throws.
				IDisposable disposable = enumerator;
				if (disposable != null)
					disposable.Dispose();
			}
		}
	}
}
