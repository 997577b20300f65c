/*
 * Contract for the metadata configuration service, grouped by kind: business objects, entity
 * relations, entities, physical tables and enum metadata. Every method takes an
 * InvokeExtensionInfo as its last argument. The first four kinds each have an existence check,
 * single and bulk reads by meta id, updates and deletes, while enums have only reads. Entities
 * come back as an untyped ArrayList and the other kinds as typed arrays.
 */
using System.Collections;
using System.Data;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.ConfigureServices
{
	#region Interface IConfigureService

	/// <summary>
	/// 元数据配置服务接口
	/// </summary>
	public interface IConfigureService
	{
		//业务对象
		bool ContainsBusinessObject(string name, string notIncludeMetaID, InvokeExtensionInfo extensionInfo);
		/// <summary>
		/// Overload keyed on a single meta id, unlike the one above, which takes a name together
		/// with notIncludeMetaID.
		/// </summary>
		bool ContainsBusinessObject(string metaId, InvokeExtensionInfo extensionInfo);
		BusinessObject[] GetAllBusinessObject(InvokeExtensionInfo extensionInfo);
		BusinessObject GetBusinessObject(string metaId, InvokeExtensionInfo extensionInfo);
		BusinessObject GetBusinessObjectByName(string name, InvokeExtensionInfo extensionInfo);
		BusinessObject[] GetBusinessObjects(string[] metaIds, InvokeExtensionInfo extensionInfo);
		void UpdateBusinessObject(BusinessObject bo, InvokeExtensionInfo extensionInfo);
		void UpdateBusinessObjects(BusinessObject[] bos, InvokeExtensionInfo extensionInfo);
		/// <summary>
		/// Returns base info as a DataTable rather than as BusinessObject instances, as do the
		/// matching entity and table methods.
		/// </summary>
		DataTable GetAllBOBaseInfo(InvokeExtensionInfo extensionInfo);
		void DeleteBusinessObject(string metaId, InvokeExtensionInfo extensionInfo);
		void DeleteBusinessObjects(string[] metaIds, InvokeExtensionInfo extensionInfo);

		//实体关系
		bool ContainsEntityRelation(string metaId, InvokeExtensionInfo extensionInfo);
		/// <summary>
		/// Overload that identifies a relation by the entity and property on each end instead of by
		/// meta id, with burringMetaID as an extra argument.
		/// </summary>
		bool ContainsEntityRelation(string entityId, string propertyName, string refEntityId, string refPropertyName, string burringMetaID, InvokeExtensionInfo extensionInfo);
		EntityRelation[] GetAllEntityRelations(InvokeExtensionInfo extensionInfo);
		EntityRelation[] GetEntityRelations(string[] metaIds, InvokeExtensionInfo extensionInfo);
		/// <summary>
		/// Keyed by entity id rather than relation meta id, and returns an array instead of a
		/// single relation.
		/// </summary>
		EntityRelation[] GetEntityRelationByEntityID(string entityID, InvokeExtensionInfo extensionInfo);
		EntityRelation GetEntityRelation(string metaId, InvokeExtensionInfo extensionInfo);
		void UpdateEntityRelations(EntityRelation[] ers, InvokeExtensionInfo extensionInfo);
		void DeleteEntityRelation(string metaId, InvokeExtensionInfo extensionInfo);
		void DeleteEntityRelations(string[] metaIds, InvokeExtensionInfo extensionInfo);
		void DeleteEntityRelationByEntityID(string entityID, InvokeExtensionInfo extensionInfo);

		//实体
		bool ContainsEntity(string metaId, InvokeExtensionInfo extensionInfo);
		/// <summary>
		/// An ArrayList, so callers cast each item themselves; UpdateEntities takes the same
		/// untyped shape.
		/// </summary>
		ArrayList GetAllEntities(InvokeExtensionInfo extensionInfo);
		ArrayList GetEntities(string[] metaIds, InvokeExtensionInfo extensionInfo);
		Entity GetEntity(string metaId, InvokeExtensionInfo extensionInfo);
		void UpdateEntity(Entity entity, InvokeExtensionInfo extensionInfo);
		void UpdateEntities(ArrayList alEntities, InvokeExtensionInfo extensionInfo);
		DataTable GetAllEntityBaseInfo(InvokeExtensionInfo extensionInfo);
		void DeleteEntity(string metaId, InvokeExtensionInfo extensionInfo);
		void DeleteEntities(string[] metaIds, InvokeExtensionInfo extensionInfo);

		//物理表
		bool ContainsTable(string metaId, InvokeExtensionInfo extensionInfo);
		PhysicsTable[] GetAllTable(InvokeExtensionInfo extensionInfo);
		PhysicsTable[] GetTables(string[] metaIds, InvokeExtensionInfo extensionInfo);
		PhysicsTable GetTable(string metaId, InvokeExtensionInfo extensionInfo);
		void UpdateTables(PhysicsTable[] tables, InvokeExtensionInfo extensionInfo);
		void UpdateTable(PhysicsTable table, InvokeExtensionInfo extensionInfo);
		void DeleteTable(string metaId, InvokeExtensionInfo extensionInfo);
		void DeleteTables(string[] metaIds, InvokeExtensionInfo extensionInfo);
		DataTable GetAllTableBaseInfo(InvokeExtensionInfo extensionInfo);

		//枚举
		EnumMeta GetEnumMeta(string metaId, InvokeExtensionInfo extensionInfo);
		EnumMeta[] GetAllEnumMeta(InvokeExtensionInfo extensionInfo);
	}

	#endregion Interface IConfigureService
}
