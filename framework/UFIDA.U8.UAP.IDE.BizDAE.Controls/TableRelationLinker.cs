using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 物理表关系连接线: the link between two table columns that stands for a relation of the entity's tables.
	/// </summary>
	public class TableRelationLinker : FrameLinker
	{
		private PhysicsTableRelation _relation;

		public PhysicsTableRelation Relation
		{
			get { return _relation; }
			set { _relation = value; }
		}
	}
}
