/*
 * Reads and writes the platform's metadata elements, with each public method opening its own
 * connection from the extension info's connection string through the Query and Execute helpers.
 * SQL parameters are passed as flat name/value pairs. Business objects, entities and physics
 * tables share one pattern: Save replaces the row for a MetaID with the element's serialized XML
 * and its listing columns, and reads rebuild each element from the MetaID/ProjectNo/SubNo columns
 * before deserializing MetaInfo. Entity relations are kept as plain columns rather than XML, and
 * enums are only read. The class holds no state beyond constants, so calls need no particular
 * order.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.ConfigureServices
{
	/// <summary>
	/// The configuration service: keeps the platform's metadata in the metadata database named by the
	/// extension info (tables BD_BusinessObjects, BD_Entities, BD_Tables, BD_EntityRelations, BD_Enums; see BizDAE.sql),
	/// each element as its XML in MetaInfo.
	/// </summary>
	public class ConfigureService : IConfigureService
	{
		/// <summary>
		/// Table names cannot be SQL parameters, so the shared helpers below concatenate these
		/// constants into the statement text.
		/// </summary>
		private const string BOTable = "BD_BusinessObjects";
		private const string EntityTable = "BD_Entities";
		private const string PhysicsTable = "BD_Tables";

		#region data access
		/// <summary>
		/// SqlDataAdapter.Fill opens the closed connection itself and closes it again, so no Open
		/// is needed here. The returned DataTable is disconnected and stays usable after the
		/// connection is disposed.
		/// </summary>
		private static DataTable Query(InvokeExtensionInfo info, string sql, params object[] nameValues)
		{
			using (SqlConnection conn = new SqlConnection(info.DBConnStr))
			using (SqlCommand cmd = new SqlCommand(sql, conn))
			{
				AddParameters(cmd, nameValues);
				DataTable table = new DataTable();
				new SqlDataAdapter(cmd).Fill(table);
				return table;
			}
		}

		/// <summary>
		/// Unlike Query, ExecuteNonQuery needs an open connection. Each call uses its own
		/// connection and no transaction, so in the Update/Delete loops below a failure part way
		/// leaves the earlier items already written.
		/// </summary>
		private static void Execute(InvokeExtensionInfo info, string sql, params object[] nameValues)
		{
			using (SqlConnection conn = new SqlConnection(info.DBConnStr))
			using (SqlCommand cmd = new SqlCommand(sql, conn))
			{
				AddParameters(cmd, nameValues);
				conn.Open();
				cmd.ExecuteNonQuery();
			}
		}

		private static void AddParameters(SqlCommand cmd, object[] nameValues)
		{
			for (int i = 0; i < nameValues.Length; i += 2)
				cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
		}

		/// <summary>
		/// The ToX methods read this column order by index: 0 MetaInfo, 1 MetaID, 2 ProjectNo, 3
		/// SubNo.
		/// </summary>
		private const string MetaColumns = "SELECT MetaInfo,MetaID,ProjectNo,SubNo FROM ";

		/// <summary>The rows (MetaInfo, MetaID, ProjectNo, SubNo) of the elements asked for, in that order.</summary>
		private static ArrayList MetaInfos(InvokeExtensionInfo info, string table, string[] metaIds)
		{
			// One query runs per id. An id with no row is skipped, so the result can be shorter
			// than metaIds, and only the first row found for an id is kept.
			ArrayList rows = new ArrayList();
			foreach (string metaId in metaIds)
			{
				DataTable dt = Query(info, MetaColumns + table + " WHERE MetaID=@MetaID", "@MetaID", metaId);
				if (dt.Rows.Count > 0)
					rows.Add(dt.Rows[0]);
			}
			return rows;
		}

		private static ArrayList AllMetaInfos(InvokeExtensionInfo info, string table)
		{
			// DataTable.Select() with no filter returns the rows in table order, which keeps the
			// ORDER BY Name order.
			return new ArrayList(Query(info, MetaColumns + table + " ORDER BY Name").Select());
		}

		private static string Text(DataRow row, int column)
		{
			// The as-cast turns DBNull or any non-string value into "", so the element
			// constructors never receive null from these columns.
			return row[column] as string ?? "";
		}

		private static void Save(InvokeExtensionInfo info, string table, string metaId, string name, string projectNo, string subNo, string metaInfo, string description)
		{
			// DELETE then INSERT in one batch replaces any row with this MetaID, while a new
			// MetaID just inserts. Null ProjectNo, SubNo and Description are stored as "", but a
			// null Name or MetaInfo goes in as DBNull.
			Execute(info, "DELETE FROM " + table + " WHERE MetaID=@MetaID INSERT INTO " + table
				+ "(MetaID,Name,ProjectNo,SubNo,MetaInfo,Description) VALUES(@MetaID,@Name,@ProjectNo,@SubNo,@MetaInfo,@Description)",
				"@MetaID", metaId, "@Name", name, "@ProjectNo", projectNo ?? "", "@SubNo", subNo ?? "", "@MetaInfo", metaInfo, "@Description", description ?? "");
		}

		private static bool Exists(InvokeExtensionInfo info, string sql, params object[] nameValues)
		{
			// The whole result is fetched and only its row count matters, which is why the callers
			// select the constant 1.
			return Query(info, sql, nameValues).Rows.Count > 0;
		}
		#endregion

		#region business objects
		public bool ContainsBusinessObject(string name, string notIncludeMetaID, InvokeExtensionInfo extensionInfo)
		{
			// This checks name uniqueness while ignoring the element being edited. Example: a row
			// (m1, "A") plus a row (m2, "B"), asked for "B" excluding m1, returns true. A null
			// notIncludeMetaID becomes NULL, and since MetaID<>NULL matches no row the result is
			// false.
			return Exists(extensionInfo, "SELECT 1 FROM BD_BusinessObjects WHERE Name=@Name AND MetaID<>@MetaID", "@Name", name, "@MetaID", notIncludeMetaID);
		}

		public bool ContainsBusinessObject(string metaId, InvokeExtensionInfo extensionInfo)
		{
			return Exists(extensionInfo, "SELECT 1 FROM BD_BusinessObjects WHERE MetaID=@MetaID", "@MetaID", metaId);
		}

		public BusinessObject[] GetAllBusinessObject(InvokeExtensionInfo extensionInfo)
		{
			return ToBusinessObjects(AllMetaInfos(extensionInfo, BOTable));
		}

		public BusinessObject GetBusinessObject(string metaId, InvokeExtensionInfo extensionInfo)
		{
			// Not found yields an empty array from GetBusinessObjects, which becomes null here.
			BusinessObject[] bos = GetBusinessObjects(new string[] { metaId }, extensionInfo);
			return bos.Length == 0 ? null : bos[0];
		}

		public BusinessObject GetBusinessObjectByName(string name, InvokeExtensionInfo extensionInfo)
		{
			DataTable dt = Query(extensionInfo, MetaColumns + BOTable + " WHERE Name=@Name", "@Name", name);
			// If several rows share the name, the first returned is used; with no ORDER BY, that
			// row is whichever one the server returns first.
			return dt.Rows.Count == 0 ? null : ToBusinessObjects(new ArrayList(dt.Select()))[0];
		}

		public BusinessObject[] GetBusinessObjects(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			return ToBusinessObjects(MetaInfos(extensionInfo, BOTable, metaIds));
		}

		private static BusinessObject[] ToBusinessObjects(ArrayList rows)
		{
			BusinessObject[] bos = new BusinessObject[rows.Count];
			for (int i = 0; i < bos.Length; i++)
			{
				DataRow row = (DataRow)rows[i];
				// The constructor takes MetaID, ProjectNo and SubNo from the columns and "" as its
				// fourth argument, and Deserialize then loads the MetaInfo XML.
				bos[i] = new BusinessObject(Text(row, 1), Text(row, 2), Text(row, 3), "");
				bos[i].Deserialize(Text(row, 0));
			}
			return bos;
		}

		public void UpdateBusinessObject(BusinessObject bo, InvokeExtensionInfo extensionInfo)
		{
			// Name and the other listing columns are stored beside the XML so lookups such as
			// GetBusinessObjectByName and the base-info listings can work without deserializing.
			Save(extensionInfo, BOTable, bo.MetaID, bo.Name, bo.ProjectNo, bo.SubNo, bo.Serialize(), bo.Description);
		}

		public void UpdateBusinessObjects(BusinessObject[] bos, InvokeExtensionInfo extensionInfo)
		{
			foreach (BusinessObject bo in bos)
				UpdateBusinessObject(bo, extensionInfo);
		}

		public DataTable GetAllBOBaseInfo(InvokeExtensionInfo extensionInfo)
		{
			// This leaves out MetaInfo, so listing does not load or parse any XML.
			return Query(extensionInfo, "SELECT MetaID,Name,ProjectNo,SubNo,Description FROM BD_BusinessObjects ORDER BY Name");
		}

		public void DeleteBusinessObject(string metaId, InvokeExtensionInfo extensionInfo)
		{
			// Only the business object row is removed; entity, table and relation rows are left as
			// they are.
			Execute(extensionInfo, "DELETE FROM BD_BusinessObjects WHERE MetaID=@MetaID", "@MetaID", metaId);
		}

		public void DeleteBusinessObjects(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			foreach (string metaId in metaIds)
				DeleteBusinessObject(metaId, extensionInfo);
		}
		#endregion

		#region entity relations
		/// <summary>
		/// ToRelations passes these columns to the EntityRelation constructor by position, so this
		/// order must match it.
		/// </summary>
		private const string RelationColumns = "SELECT RelationID,ProjectNo,EntityID,PropertyName,RefEntityID,RefPropertyName FROM BD_EntityRelations";

		private static EntityRelation[] ToRelations(DataTable dt)
		{
			EntityRelation[] ers = new EntityRelation[dt.Rows.Count];
			for (int i = 0; i < ers.Length; i++)
			{
				DataRow r = dt.Rows[i];
				// Direct string casts throw InvalidCastException on a NULL column, unlike Text,
				// which maps it to "".
				ers[i] = new EntityRelation((string)r[0], (string)r[1], (string)r[2], (string)r[3], (string)r[4], (string)r[5]);
			}
			return ers;
		}

		public bool ContainsEntityRelation(string metaId, InvokeExtensionInfo extensionInfo)
		{
			return Exists(extensionInfo, "SELECT 1 FROM BD_EntityRelations WHERE RelationID=@ID", "@ID", metaId);
		}

		public bool ContainsEntityRelation(string entityId, string propertyName, string refEntityId, string refPropertyName, string burringMetaID, InvokeExtensionInfo extensionInfo)
		{
			// This is the same exclusion pattern as ContainsBusinessObject: the relation with ID
			// burringMetaID is ignored when looking for a duplicate of the four columns.
			return Exists(extensionInfo, "SELECT 1 FROM BD_EntityRelations WHERE EntityID=@E AND PropertyName=@P AND RefEntityID=@RE AND RefPropertyName=@RP AND RelationID<>@ID",
				"@E", entityId, "@P", propertyName, "@RE", refEntityId, "@RP", refPropertyName, "@ID", burringMetaID);
		}

		public EntityRelation[] GetAllEntityRelations(InvokeExtensionInfo extensionInfo)
		{
			return ToRelations(Query(extensionInfo, RelationColumns));
		}

		public EntityRelation[] GetEntityRelations(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			ArrayList all = new ArrayList();
			foreach (string metaId in metaIds)
			{
				// One query runs per id; ids with no relation are skipped.
				EntityRelation er = GetEntityRelation(metaId, extensionInfo);
				if (er != null)
					all.Add(er);
			}
			return (EntityRelation[])all.ToArray(typeof(EntityRelation));
		}

		public EntityRelation[] GetEntityRelationByEntityID(string entityID, InvokeExtensionInfo extensionInfo)
		{
			// This matches relations where the entity is on either side, the owning side or the
			// referenced side.
			return ToRelations(Query(extensionInfo, RelationColumns + " WHERE EntityID=@E OR RefEntityID=@E", "@E", entityID));
		}

		public EntityRelation GetEntityRelation(string metaId, InvokeExtensionInfo extensionInfo)
		{
			EntityRelation[] ers = ToRelations(Query(extensionInfo, RelationColumns + " WHERE RelationID=@ID", "@ID", metaId));
			return ers.Length == 0 ? null : ers[0];
		}

		public void UpdateEntityRelations(EntityRelation[] ers, InvokeExtensionInfo extensionInfo)
		{
			foreach (EntityRelation er in ers)
			{
				// Deleting first makes the insert a replace for an existing RelationID. Only
				// ProjectNo defaults to ""; other null fields are stored as DBNull.
				DeleteEntityRelation(er.RelationID, extensionInfo);
				Execute(extensionInfo, "INSERT INTO BD_EntityRelations(RelationID,ProjectNo,EntityID,PropertyName,RefEntityID,RefPropertyName) VALUES(@ID,@PN,@E,@P,@RE,@RP)",
					"@ID", er.RelationID, "@PN", er.ProjectNo ?? "", "@E", er.EntityID, "@P", er.PropertyName, "@RE", er.RefEntityID, "@RP", er.RefPropertyName);
			}
		}

		public void DeleteEntityRelation(string metaId, InvokeExtensionInfo extensionInfo)
		{
			Execute(extensionInfo, "DELETE FROM BD_EntityRelations WHERE RelationID=@ID", "@ID", metaId);
		}

		public void DeleteEntityRelations(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			foreach (string metaId in metaIds)
				DeleteEntityRelation(metaId, extensionInfo);
		}

		public void DeleteEntityRelationByEntityID(string entityID, InvokeExtensionInfo extensionInfo)
		{
			// This removes relations on both sides of the entity, the same set
			// GetEntityRelationByEntityID returns.
			Execute(extensionInfo, "DELETE FROM BD_EntityRelations WHERE EntityID=@E OR RefEntityID=@E", "@E", entityID);
		}
		#endregion

		#region entities
		public bool ContainsEntity(string metaId, InvokeExtensionInfo extensionInfo)
		{
			return Exists(extensionInfo, "SELECT 1 FROM BD_Entities WHERE MetaID=@MetaID", "@MetaID", metaId);
		}

		public ArrayList GetAllEntities(InvokeExtensionInfo extensionInfo)
		{
			return ToEntities(AllMetaInfos(extensionInfo, EntityTable));
		}

		public ArrayList GetEntities(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			return ToEntities(MetaInfos(extensionInfo, EntityTable, metaIds));
		}

		private static ArrayList ToEntities(ArrayList rows)
		{
			ArrayList entities = new ArrayList();
			foreach (DataRow row in rows)
			{
				// Entity takes only MetaID, ProjectNo and SubNo; the rest comes from the MetaInfo
				// XML.
				Entity entity = new Entity(Text(row, 1), Text(row, 2), Text(row, 3));
				entity.Deserialize(Text(row, 0));
				entities.Add(entity);
			}
			return entities;
		}

		public Entity GetEntity(string metaId, InvokeExtensionInfo extensionInfo)
		{
			ArrayList entities = GetEntities(new string[] { metaId }, extensionInfo);
			return entities.Count == 0 ? null : (Entity)entities[0];
		}

		public void UpdateEntity(Entity entity, InvokeExtensionInfo extensionInfo)
		{
			Save(extensionInfo, EntityTable, entity.MetaID, entity.Name, entity.ProjectNo, entity.SubNo, entity.Serialize(), entity.Description);
		}

		public void UpdateEntities(ArrayList alEntities, InvokeExtensionInfo extensionInfo)
		{
			foreach (Entity entity in alEntities)
				UpdateEntity(entity, extensionInfo);
		}

		public DataTable GetAllEntityBaseInfo(InvokeExtensionInfo extensionInfo)
		{
			return Query(extensionInfo, "SELECT MetaID,Name,ProjectNo,SubNo,Description FROM BD_Entities ORDER BY Name");
		}

		public void DeleteEntity(string metaId, InvokeExtensionInfo extensionInfo)
		{
			Execute(extensionInfo, "DELETE FROM BD_Entities WHERE MetaID=@MetaID", "@MetaID", metaId);
		}

		public void DeleteEntities(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			foreach (string metaId in metaIds)
				DeleteEntity(metaId, extensionInfo);
		}
		#endregion

		#region physics tables
		public bool ContainsTable(string metaId, InvokeExtensionInfo extensionInfo)
		{
			return Exists(extensionInfo, "SELECT 1 FROM BD_Tables WHERE MetaID=@MetaID", "@MetaID", metaId);
		}

		public PhysicsTable[] GetAllTable(InvokeExtensionInfo extensionInfo)
		{
			return ToTables(AllMetaInfos(extensionInfo, PhysicsTable));
		}

		public PhysicsTable[] GetTables(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			return ToTables(MetaInfos(extensionInfo, PhysicsTable, metaIds));
		}

		private static PhysicsTable[] ToTables(ArrayList rows)
		{
			PhysicsTable[] tables = new PhysicsTable[rows.Count];
			for (int i = 0; i < tables.Length; i++)
			{
				DataRow row = (DataRow)rows[i];
				tables[i] = new PhysicsTable();
				tables[i].Deserialize(Text(row, 0));
				// MetaID is assigned after Deserialize, so the table ends with the column's MetaID
				// whatever the XML held.
				tables[i].MetaID = Text(row, 1);
			}
			return tables;
		}

		public PhysicsTable GetTable(string metaId, InvokeExtensionInfo extensionInfo)
		{
			PhysicsTable[] tables = GetTables(new string[] { metaId }, extensionInfo);
			return tables.Length == 0 ? null : tables[0];
		}

		public void UpdateTables(PhysicsTable[] tables, InvokeExtensionInfo extensionInfo)
		{
			foreach (PhysicsTable table in tables)
				UpdateTable(table, extensionInfo);
		}

		public void UpdateTable(PhysicsTable table, InvokeExtensionInfo extensionInfo)
		{
			Save(extensionInfo, PhysicsTable, table.MetaID, table.Name, table.ProjectNo, table.SubNo, table.Serialize(), table.Description);
		}

		public void DeleteTable(string metaId, InvokeExtensionInfo extensionInfo)
		{
			Execute(extensionInfo, "DELETE FROM BD_Tables WHERE MetaID=@MetaID", "@MetaID", metaId);
		}

		public void DeleteTables(string[] metaIds, InvokeExtensionInfo extensionInfo)
		{
			foreach (string metaId in metaIds)
				DeleteTable(metaId, extensionInfo);
		}

		public DataTable GetAllTableBaseInfo(InvokeExtensionInfo extensionInfo)
		{
			return Query(extensionInfo, "SELECT MetaID,Name,ProjectNo,SubNo,Description FROM BD_Tables ORDER BY Name");
		}
		#endregion

		#region enums
		public EnumMeta GetEnumMeta(string metaId, InvokeExtensionInfo extensionInfo)
		{
			// Enums are keyed by EnumID, and only MetaInfo is read, so every other value comes
			// from the XML.
			EnumMeta[] enums = ToEnums(Query(extensionInfo, "SELECT MetaInfo FROM BD_Enums WHERE EnumID=@ID", "@ID", metaId));
			return enums.Length == 0 ? null : enums[0];
		}

		public EnumMeta[] GetAllEnumMeta(InvokeExtensionInfo extensionInfo)
		{
			return ToEnums(Query(extensionInfo, "SELECT MetaInfo FROM BD_Enums"));
		}

		private static EnumMeta[] ToEnums(DataTable dt)
		{
			EnumMeta[] enums = new EnumMeta[dt.Rows.Count];
			for (int i = 0; i < enums.Length; i++)
			{
				enums[i] = new EnumMeta();
				// A NULL MetaInfo throws InvalidCastException on this cast.
				enums[i].Deserialize((string)dt.Rows[i][0]);
			}
			return enums;
		}
		#endregion
	}
}
