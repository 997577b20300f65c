namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 实体状态: what saving an entity does with its row.
	/// </summary>
	public enum EntityState
	{
		/// <summary>not yet in the table: saving inserts it</summary>
		New,
		/// <summary>as loaded or last saved</summary>
		Unchanged,
		/// <summary>loaded, then an item changed: saving updates the changed items</summary>
		Modified,
		/// <summary>saving deletes its row</summary>
		Deleted
	}
}
