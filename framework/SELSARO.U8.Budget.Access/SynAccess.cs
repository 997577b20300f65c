// Part of the budget data-access layer (see AccessBase.cs): the summary (Syn) styles — BG_SynStyle
// (cSynCode, cSynName, bSeason, bMonth, bAudit, imgFile: the Cell template, iUnitCol/iUnitRow: the cell
// that shows the organ, tStamp) and their cell formulas BG_SynExpr (cSynCode, cID, iRow, iCol, cExpr).
using System;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Formulas in BG_SynExpr belong to a style through cSynCode. Delete and Update therefore
	/// change both tables inside one InTransaction block.
	/// </summary>
	public class SynAccess : AccessBase
	{
		/// <summary>
		/// tStamp is converted to bigint and read back as cStamp, so ToStyle can keep it as a
		/// string. The constant is internal so that SynStyleAccess can select the same columns.
		/// </summary>
		internal const string StyleColumns = "cSynCode, cSynName, bSeason, bMonth, bAudit, imgFile, iUnitCol, iUnitRow, convert(bigint, tStamp) as cStamp";

		public SynAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 风格及其公式；没有这个风格时为 null(权限检查据此区分风格与预算表)
		/// </summary>
		public SynStyle GetSynStyle(string code)
		{
			DataTable table = Query("select " + StyleColumns + " from BG_SynStyle where cSynCode=@p0", code);
			if (table.Rows.Count == 0)
				return null;
			SynStyle style = ToStyle(table.Rows[0]);
			// Formulas arrive in row order and then column order. Each one takes the style's code
			// and stamp, and its CalcResult starts empty.
			foreach (DataRow row in Query("select cID, iRow, iCol, cExpr from BG_SynExpr where cSynCode=@p0 order by iRow, iCol", code).Rows)
			{
				SynExpr expr = new SynExpr();
				expr.SynCode = code;
				expr.ID = Str(row["cID"]);
				expr.Row = Convert.ToInt32(row["iRow"]);
				expr.Col = Convert.ToInt32(row["iCol"]);
				expr.Expr = Str(row["cExpr"]);
				expr.CalcResult = "";
				expr.Stamp = style.Stamp;
				style.ExprCollection.Add(expr);
			}
			return style;
		}

		internal static SynStyle ToStyle(DataRow row)
		{
			SynStyle style = new SynStyle();
			style.SynCode = Str(row["cSynCode"]);
			style.SynName = Str(row["cSynName"]);
			// A null flag reads as false, here and for bMonth and bAudit.
			style.Season = row["bSeason"] != DBNull.Value && Convert.ToBoolean(row["bSeason"]);
			style.Month = row["bMonth"] != DBNull.Value && Convert.ToBoolean(row["bMonth"]);
			style.Audit = row["bAudit"] != DBNull.Value && Convert.ToBoolean(row["bAudit"]);
			// A null template becomes an empty byte array, so File is not null after loading.
			// SaveMaster writes SQL NULL only when File is null.
			style.File = row["imgFile"] == DBNull.Value ? new byte[0] : (byte[])row["imgFile"];
			// Null unit-cell positions read as 0.
			style.UnitCol = row["iUnitCol"] == DBNull.Value ? 0 : Convert.ToInt32(row["iUnitCol"]);
			style.UnitRow = row["iUnitRow"] == DBNull.Value ? 0 : Convert.ToInt32(row["iUnitRow"]);
			style.Stamp = Str(row["cStamp"]);
			return style;
		}

		public bool Delete(string synCode)
		{
			// Formulas are deleted before the style row, both in one transaction. The method
			// returns true unconditionally, so a failure can only surface as an exception.
			InTransaction(delegate
			{
				Execute("delete from BG_SynExpr where cSynCode=@p0", synCode);
				Execute("delete from BG_SynStyle where cSynCode=@p0", synCode);
			});
			return true;
		}

		/// <summary>
		/// 保存风格及其单元格公式(公式整体替换)
		/// </summary>
		public bool Update(SynStyleCollection objs)
		{
			InTransaction(delegate
			{
				foreach (SynStyle style in objs)
				{
					// The style is saved first. Then all of its stored formulas are deleted and
					// those in ExprCollection are inserted, so a formula dropped from the
					// collection disappears and an empty collection leaves the style with none. A
					// null ID or Expr is saved as ''.
					SaveMaster(style);
					Execute("delete from BG_SynExpr where cSynCode=@p0", style.SynCode);
					foreach (SynExpr expr in style.ExprCollection)
						Execute("insert into BG_SynExpr (cSynCode, cID, iRow, iCol, cExpr) values (@p0, @p1, @p2, @p3, @p4)",
							style.SynCode, expr.ID ?? "", expr.Row, expr.Col, expr.Expr ?? "");
				}
			});
			return true;
		}

		/// <summary>
		/// 只保存风格本身(名称、周期、审批、模板)，公式不动
		/// </summary>
		public bool UpdateMast(SynStyleCollection objs)
		{
			// Unlike Update, this leaves BG_SynExpr untouched.
			InTransaction(delegate
			{
				foreach (SynStyle style in objs)
					SaveMaster(style);
			});
			return true;
		}

		private void SaveMaster(SynStyle style)
		{
			// A null File is bound as DBNull so that the column is written as SQL NULL.
			object file = style.File == null ? (object)DBNull.Value : style.File;
			// The row is updated first and inserted only when the update touches no row, so a new
			// code is added and an existing one is overwritten. tStamp is never written here.
			if (Execute("update BG_SynStyle set cSynName=@p1, bSeason=@p2, bMonth=@p3, bAudit=@p4, imgFile=@p5, iUnitCol=@p6, iUnitRow=@p7 where cSynCode=@p0",
				style.SynCode, style.SynName, style.Season, style.Month, style.Audit, file, style.UnitCol, style.UnitRow) == 0)
				Execute("insert into BG_SynStyle (cSynCode, cSynName, bSeason, bMonth, bAudit, imgFile, iUnitCol, iUnitRow) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
					style.SynCode, style.SynName, style.Season, style.Month, style.Audit, file, style.UnitCol, style.UnitRow);
		}

		public SynStyleCollection SelectAll()
		{
			return Styles("select " + StyleColumns + " from BG_SynStyle order by cSynCode");
		}

		/// <summary>
		/// Any SQL passed in must return StyleColumns, because ToStyle reads each of them by name.
		/// </summary>
		internal SynStyleCollection Styles(string sql, params object[] values)
		{
			SynStyleCollection styles = new SynStyleCollection();
			foreach (DataRow row in Query(sql, values).Rows)
				styles.Add(ToStyle(row));
			return styles;
		}
	}
}
