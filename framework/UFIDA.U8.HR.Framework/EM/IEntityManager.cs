using System;
using System.Collections;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 实体管理: loads, creates and saves the entities of the HR tables.
	/// </summary>
	public interface IEntityManager
	{
		/// <summary>The entity of this type whose key is key, or null.</summary>
		EntityManaged GetEntity(Type type, object key);

		/// <summary>The first entity of this type that the SQL filter finds, or null.</summary>
		EntityManaged GetEntity2(Type type, string filter);

		/// <summary>The entities of this type that the SQL filter finds, in the SQL order given.</summary>
		ArrayList GetEntities(Type type, string filter, string order);

		/// <summary>A new entity with an empty item for each item of its table.</summary>
		EntityManaged NewEntity(Type type);

		/// <summary>Inserts, updates or deletes the entity's row as its state says, then its child sets.</summary>
		void Save(EntityManaged entity);

		EntityView GetEntityView(string table);
	}
}
