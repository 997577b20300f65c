// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Handles budget genres in BG_Genre, and through IReference also serves code/name lookups on
	/// the same table.
	/// </summary>
	public class GenreAccess : AccessBase, IReference
	{
		public GenreAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public GenreAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public object GenreForDistribute(string sOrgCode, string draw)
		{
			// Returns the first value found for the organ and draw pair, not a whole Genre entity.
			return First(Find("cOrgCode", sOrgCode, "cDraw", draw));
		}

		public SELSARO.U8.Budget.BO.Genre GetGenre(string GenreCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Genre>(Find("cGenreCode", GenreCode));
		}

		public bool Contains(string genrecode)
		{
			return Count("cGenrecode", genrecode) > 0;
		}

		public bool GenreUpdate(System.Data.DataTable dtTemp)
		{
			Save(dtTemp);
			return true;
		}

		/// <summary>
		/// 下发的预算类型及其各级上级
		/// </summary>
		public SELSARO.U8.Budget.BO.GenreCollection GetDownGenres(SELSARO.U8.Budget.BO.GenreCollection genres)
		{
			// CodesWithParents adds to the collection's keys before the cGenreCode lookup.
			return ToCollection<SELSARO.U8.Budget.BO.GenreCollection>(Find("cGenreCode", CodesWithParents(genres.Keys)));
		}

		public SELSARO.U8.Budget.BO.GenreCollection GetGenres()
		{
			return ToCollection<SELSARO.U8.Budget.BO.GenreCollection>(Find());
		}

		/// <summary>
		/// Runs the same unfiltered lookup as GetGenres.
		/// </summary>
		public SELSARO.U8.Budget.BO.GenreCollection GetLastGenres()
		{
			return ToCollection<SELSARO.U8.Budget.BO.GenreCollection>(Find());
		}

		public void ConvertGroupGenresToCustom()
		{
			ConvertSourceToCustom();
		}

		public void Delete(string genrecode)
		{
			Remove("cGenrecode", genrecode);
		}

		public void GenreUpdate(System.Data.DataTable dt, System.Data.SqlClient.SqlCommand sqlComm)
		{
			// The caller's command is passed to Use before Save runs.
			Use(sqlComm);
			Save(dt);
		}

		public void Update(SELSARO.U8.Budget.BO.GenreCollection objs)
		{
			Save(objs);
		}

		/// <summary>
		/// 全部预算类型(旧数据层的表)
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.GenreData GenreList()
		{
			SELSARO.U8.Budget.Common.Data.GenreData data = new SELSARO.U8.Budget.Common.Data.GenreData();
			FillInto(data, "select * from BG_Genre order by cGenreCode");
			return data;
		}

		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
			// cKey is not used; the match always runs against BG_Genre code and name, with the
			// condition applied.
			return MatchedItems("BG_Genre", "cGenreCode", "cGenreName", condition, "");
		}

		public CodeName GetCodeName(string cKey, string text)
		{
			// cKey is ignored here too; the text is looked up against BG_Genre code and name.
			return CodeNameOf("BG_Genre", "cGenreCode", "cGenreName", text, "");
		}
	}
}
