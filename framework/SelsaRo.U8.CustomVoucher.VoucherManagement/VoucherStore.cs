/*
 * Keeps vouchers in their tables, each method on its own connection. Load and New share Fill,
 * which selects rows by Guid. New passes Guid.Empty to get the table schemas and then adds a
 * header row. Save writes the header, then the body, through command-builder commands in one
 * transaction. Delete reads the audit flag and deletes inside one transaction, while Audit updates
 * the header directly. List reads the list table, or the header table when there is no list table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.CustomVoucher.VoucherManagement
{
	/// <summary>
	/// Reads and writes vouchers in their tables: the header row by its Guid, the body rows by
	/// the header's Guid; baudit, cauditor and dauditdate carry the audit.
	/// </summary>
	public static class VoucherStore
	{
		private static string Table(string name)
		{
			// Brackets a table name and doubles any "]" in it; for example, a]b becomes [a]]b].
			return "[" + name.Replace("]", "]]") + "]";
		}

		/// <summary>A voucher's header (one row) and body tables, named after the tables.</summary>
		public static DataSet Load(VoucherDefinition def, Guid id)
		{
			DataSet ds = new DataSet();
			// The connection is left closed, since SqlDataAdapter.Fill opens and closes a closed
			// connection itself.
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				Fill(ds, conn, def.HeaderTable, id);
				if (def.BodyTable != "")
					Fill(ds, conn, def.BodyTable, id);
			}
			// An unknown Guid leaves the header empty and throws here, so callers can rely on
			// Rows[0].
			if (ds.Tables[def.HeaderTable].Rows.Count == 0)
				throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ObjectNoDefine"));
			return ds;
		}

		/// <summary>An empty voucher: a new header row with a new Guid, made by the user.</summary>
		public static DataSet New(VoucherDefinition def)
		{
			DataSet ds = new DataSet();
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				// Guid.Empty loads the table schemas, with keys from AddWithKey, so that a new row
				// gets the tables' columns.
				Fill(ds, conn, def.HeaderTable, Guid.Empty);
				if (def.BodyTable != "")
					Fill(ds, conn, def.BodyTable, Guid.Empty);
			}
			DataTable header = ds.Tables[def.HeaderTable];
			DataRow row = header.NewRow();
			// The header table needs a Guid column; userid is set only where that column exists.
			row["Guid"] = Guid.NewGuid();
			if (header.Columns.Contains("userid"))
				row["userid"] = IDataDictionary.UserID;
			// The row stays Added until Save, which is how VoucherForm.Delete tells an unsaved
			// voucher.
			header.Rows.Add(row);
			return ds;
		}

		private static void Fill(DataSet ds, SqlConnection conn, string table, Guid id)
		{
			SqlCommand cmd = new SqlCommand("select * from " + Table(table) + " where Guid = @guid", conn);
			cmd.Parameters.Add(new SqlParameter("@guid", id));
			SqlDataAdapter da = new SqlDataAdapter(cmd);
			da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			da.Fill(ds, table);
		}

		/// <summary>Writes the header and body changes in one transaction; body rows get the header's Guid.</summary>
		public static void Save(VoucherDefinition def, DataSet ds)
		{
			// Only Added body rows get the header's Guid. Guids is filled only where that column
			// exists and is still DBNull.
			DataRow header = ds.Tables[def.HeaderTable].Rows[0];
			if (def.BodyTable != "")
				foreach (DataRow r in ds.Tables[def.BodyTable].Rows)
					if (r.RowState == DataRowState.Added)
					{
						r["Guid"] = header["Guid"];
						if (r.Table.Columns.Contains("Guids") && r["Guids"] == DBNull.Value)
							r["Guids"] = Guid.NewGuid();
					}
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				conn.Open();
				SqlTransaction tran = conn.BeginTransaction();
				try
				{
					// The header is written before the body, and any failure rolls both back.
					Update(ds.Tables[def.HeaderTable], conn, tran);
					if (def.BodyTable != "")
						Update(ds.Tables[def.BodyTable], conn, tran);
					tran.Commit();
				}
				catch
				{
					tran.Rollback();
					throw;
				}
			}
			// Runs after the commit only, so HasChanges turns false and Audit is allowed; after a
			// failure the changes remain.
			ds.AcceptChanges();
		}

		private static void Update(DataTable t, SqlConnection conn, SqlTransaction tran)
		{
			// The select with no where clause gives the command builder the table's schema. It
			// needs a primary key or unique column to build the update and delete commands.
			SqlCommand select = new SqlCommand("select * from " + Table(t.TableName), conn, tran);
			SqlDataAdapter da = new SqlDataAdapter(select);
			SqlCommandBuilder cb = new SqlCommandBuilder(da);
			da.InsertCommand = cb.GetInsertCommand();
			da.UpdateCommand = cb.GetUpdateCommand();
			da.DeleteCommand = cb.GetDeleteCommand();
			// The built commands are bound to the transaction, since commands on a connection with
			// an open transaction need it.
			foreach (SqlCommand c in new SqlCommand[] { da.InsertCommand, da.UpdateCommand, da.DeleteCommand })
				c.Transaction = tran;
			da.Update(t);
		}

		/// <summary>Deletes a voucher; an audited one is refused.</summary>
		public static void Delete(VoucherDefinition def, Guid id)
		{
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				conn.Open();
				SqlTransaction tran = conn.BeginTransaction();
				try
				{
					// A missing row gives a null scalar, so the deletes below run and remove
					// nothing.
					SqlCommand cmd = new SqlCommand("select isnull(baudit,0) from " + Table(def.HeaderTable) + " where Guid = @guid", conn, tran);
					cmd.Parameters.Add(new SqlParameter("@guid", id));
					object audited = cmd.ExecuteScalar();
					if (audited != null && Convert.ToBoolean(audited))
						throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Audited"));
					// Body rows are deleted before the header row.
					foreach (string table in new string[] { def.BodyTable, def.HeaderTable })
					{
						if (table == "")
							continue;
						cmd = new SqlCommand("delete from " + Table(table) + " where Guid = @guid", conn, tran);
						cmd.Parameters.Add(new SqlParameter("@guid", id));
						cmd.ExecuteNonQuery();
					}
					tran.Commit();
				}
				catch
				{
					tran.Rollback();
					throw;
				}
			}
		}

		/// <summary>Audits a voucher (the user and the login date), or takes the audit back.</summary>
		public static void Audit(VoucherDefinition def, Guid id, bool audit)
		{
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				conn.Open();
				// Taking the audit back sets baudit to false and clears cauditor and dauditdate to
				// NULL.
				SqlCommand cmd = new SqlCommand("update " + Table(def.HeaderTable) + " set baudit = @audit, cauditor = @auditor, dauditdate = @date where Guid = @guid", conn);
				cmd.Parameters.Add(new SqlParameter("@audit", audit));
				cmd.Parameters.Add(new SqlParameter("@auditor", audit ? (object)IDataDictionary.UserID : DBNull.Value));
				cmd.Parameters.Add(new SqlParameter("@date", audit ? (object)IDataDictionary.LoginTime : DBNull.Value));
				cmd.Parameters.Add(new SqlParameter("@guid", id));
				// No header row has the Guid.
				if (cmd.ExecuteNonQuery() == 0)
					throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ObjectNoDefine"));
			}
		}

		/// <summary>The rows of the voucher list that meet a filter ("" for all).</summary>
		public static DataTable List(VoucherDefinition def, string filter)
		{
			string table = def.ListTable != "" ? def.ListTable : def.HeaderTable;
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				// A null, empty or blank filter returns all rows; otherwise the filter text
				// becomes the where clause.
				SqlCommand cmd = new SqlCommand("select * from " + Table(table) + (filter == null || filter.Trim() == "" ? "" : " where " + filter), conn);
				DataTable t = new DataTable(table);
				new SqlDataAdapter(cmd).Fill(t);
				return t;
			}
		}
	}
}
