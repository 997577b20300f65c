/*
 * Holds names shared by the entity and the collection: the entity name passed to its base, and the
 * table name of the component collection.
 */
namespace SelsaRo.U8.SF.BE {
	/// <summary>
	///	<para>定义常数。</para>
	/// </summary>
	internal class ConstDef {
		private ConstDef(){}

		public const string Entity_Name_CommonPRoutingEntity = "CommonPRoutingEntity";

		public const string BusinessItem_Name_CommonPRoutingCollection = "CommonPRoutings";
		public const string BusinessItem_Name_CommonPRouting = "CommonPRouting";
		public const string BusinessItem_Name_SharingPRouting = "SharingPRouting";

	}
}
