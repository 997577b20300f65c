using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 实体业务基类: a business object over the entities of HR tables, through the entity manager, each call in a
	/// database session of its own (one that changes data, in a transaction).
	/// </summary>
	public abstract class EntityBiz : BizBase
	{
		protected T Read<T>(Func<IEntityManager, IDbSession, T> work)
		{
			IDbSession session = GetDbSession();
			try
			{
				session.Open();
				return work(GetEntityManager(session), session);
			}
			finally
			{
				session.Close();
			}
		}

		protected void Write(Action<IEntityManager, IDbSession> work)
		{
			IDbSession session = GetDbSession();
			try
			{
				session.Open();
				session.BeginTransaction();
				work(GetEntityManager(session), session);
				session.Commit();
			}
			catch
			{
				session.Rollback();
				throw;
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>One page (from 1) of pageSize entities in the order given; a page size of 0 gives them all.</summary>
		protected ArrayList GetPage(Type type, string filter, string order, int pageSize, int pageIndex)
		{
			ArrayList all = Read((em, s) => em.GetEntities(type, filter, order));
			if (pageSize <= 0)
				return all;
			int first = Math.Max(pageIndex - 1, 0) * pageSize;
			return first >= all.Count ? new ArrayList() : all.GetRange(first, Math.Min(pageSize, all.Count - first));
		}

		protected int Count(string table, string filter)
		{
			string sql = "SELECT COUNT(*) FROM [" + table + "]" + (DataChecker.ToStr(filter).Trim() == "" ? "" : " WHERE " + filter);
			return Read((em, s) => DataChecker.ToInt(s.GetScalar(sql)));
		}

		protected EntityManaged Get(Type type, object key)
		{
			return Read((em, s) => em.GetEntity(type, key));
		}

		protected EntityManaged New(Type type)
		{
			return Read((em, s) => em.NewEntity(type));
		}

		protected void Save(EntityManaged entity)
		{
			Write((em, s) => em.Save(entity));
		}

		/// <summary>Deletes the entities whose keys the list names.</summary>
		protected void Delete(Type type, string keys)
		{
			Write((em, s) =>
			{
				foreach (string key in SplitKeys(keys))
				{
					EntityManaged entity = em.GetEntity(type, key);
					if (entity != null)
					{
						entity.State = EntityState.Deleted;
						em.Save(entity);
					}
				}
			});
		}

		/// <summary>The keys of a list as the pages send it: comma separated, each in single quotes or not ("'a','b'").</summary>
		public static string[] SplitKeys(string keys)
		{
			List<string> list = new List<string>();
			foreach (string key in DataChecker.ToStr(keys).Split(','))
			{
				string k = key.Trim();
				if (k.Length >= 2 && k[0] == '\'' && k[k.Length - 1] == '\'')
					k = k.Substring(1, k.Length - 2).Replace("''", "'");
				if (k != "")
					list.Add(k);
			}
			return list.ToArray();
		}

		/// <summary>A table the query gives, its values as parameters @p0, @p1, ...</summary>
		protected DataTable Query(string sql, params object[] values)
		{
			SqlCommand cmd = new SqlCommand(sql);
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
			return Read((em, s) => s.GetDataTable(cmd));
		}
	}
}
