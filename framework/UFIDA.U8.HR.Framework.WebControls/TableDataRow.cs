using System.Web.UI.WebControls;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// A row of a voucher list: the entity it shows and its place in the list (from 0).
	/// </summary>
	public class TableDataRow : TableRow
	{
		private EntityManaged _entity;
		private int _index;

		public TableDataRow(EntityManaged entity, int index)
		{
			_entity = entity;
			_index = index;
		}

		public EntityManaged Entity
		{
			get { return _entity; }
		}

		public int Index
		{
			get { return _index; }
		}
	}
}
