/*
 * Builds, without running them, the SQL commands that read bill-of-materials headers with their
 * parent part, its inventory record and any change application linked to the header.
 * _newRetrieveAll returns an unfiltered query. _newRetrieve returns a filtered query whose
 * parameters are declared but left for the caller to fill before execution. Both return a bare
 * SqlCommand with no connection, so the caller must attach one. _newRetrieve also reports, through
 * an optional hashtable, which column holds the creating user under the alias it uses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
using System.Collections;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO{
	public class SQLCBatchBom: SqlCmdCollection {
		public SQLCBatchBom() {}
		/// <summary>
		/// Returns every header the joins can reach. Its result lacks the BasEngineerFigNo column
		/// that _newRetrieve selects, so code reading both result sets must not rely on that
		/// column.
		/// </summary>
		protected SqlCommand _newRetrieveAll(){
			System.Text.StringBuilder strSQLBuilder = new System.Text.StringBuilder();
			// The fragments are joined as they are, so each must keep its own leading or trailing
			// space or comma; dropping one merges two tokens into invalid SQL.
			strSQLBuilder.Append("SELECT aa.BomId ,aa.BomType , aa.Version , aa.VersionDesc , aa.VersionEffDate , aa.VersionEndDate,");
			strSQLBuilder.Append("aa.IdentCode , aa.IdentDesc , b.ParentScrap , aa.Status , aa.OrgStatus , c.PartId , c.InvCode , d.cInvAddCode AS InvAddCode ");
			strSQLBuilder.Append(",d.cInvName AS InvName,d.cInvStd AS InvStd, c.Free1,c.Free2,c.Free3,c.Free4,c.Free5, c.Free6,c.Free7,c.Free8,c.Free9,c.Free10, ");
			strSQLBuilder.Append("d.cInvDefine1 AS InvDefine_1,d.cInvDefine2 AS InvDefine_2,d.cInvDefine3 AS InvDefine_3,d.cInvDefine4 AS InvDefine_4, ");
			strSQLBuilder.Append("d.cInvDefine5 AS InvDefine_5,d.cInvDefine6 AS InvDefine_6,d.cInvDefine7 AS InvDefine_7,d.cInvDefine8 AS InvDefine_8, ");
			strSQLBuilder.Append("d.cInvDefine9 AS InvDefine_9,d.cInvDefine10 AS InvDefine_10,d.cInvDefine11 AS InvDefine_11,d.cInvDefine12 AS InvDefine_12, ");
			strSQLBuilder.Append("d.cInvDefine13 AS InvDefine_13,d.cInvDefine14 AS InvDefine_14,d.cInvDefine15 AS InvDefine_15,d.cInvDefine16 AS InvDefine_16, ");
			strSQLBuilder.Append("d.cGroupCode AS GroupCode, d.iGroupType AS GroupType, d.cComUnitCode AS ComUnitCode, aa.CloseDate as CloseDate,");
			strSQLBuilder.Append("aa.RelsUser as RelsUser,aa.RelsTime as RelsTime, aa.RelsDate as RelsDate,aa.CloseUser as CloseUser, aa.Closetime as CloseTime, ");
			strSQLBuilder.Append("aa.ApplyDId , e.ApplyId , e.SortSeq AS ApplySeq , f.DocCode AS ApplyCode , ");
			strSQLBuilder.Append("aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, ");
			strSQLBuilder.Append("aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, ");
			strSQLBuilder.Append("aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 ");
			strSQLBuilder.Append(", aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, ");
			strSQLBuilder.Append("aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts ");
			// Only parent rows with SharingPartId = 0 are joined. The inner joins drop any header
			// whose parent part or inventory row is missing.
			strSQLBuilder.Append(" FROM bom_bom aa inner join bom_parent b on (aa.BomId = b.BomId and b.SharingPartId = 0) ");
			strSQLBuilder.Append("inner join  bas_part c on (b.ParentId = c.PartId) inner join inventory d on (c.InvCode = d.cInvCode) ");
			// The left joins keep headers that have no change application; ApplyId, ApplySeq and
			// ApplyCode then come back as NULL.
			strSQLBuilder.Append("left join ecn_ecnapplydetail e on ( e.ApplyDId = aa.ApplyDId )  left join ecn_ecnapply f on ( e.ApplyId = f.ApplyId ) ");
			// No parameters are added because this query has no WHERE clause.
			return new SqlCommand(strSQLBuilder.ToString());
		}
		/// <summary>
		/// Unlike _newRetrieveAll, this query inner-joins each header to its components (g, h, i).
		/// A header with no component rows is dropped, and a header with several components would
		/// repeat; DISTINCT collapses those repeats.
		/// </summary>
		protected SqlCommand _newRetrieve(Hashtable controlParams) {
			#region SQLString
			// For InvCode, InvAddCode, Version and IdentCode, the start bound always applies, and
			// an empty end bound (or 0 for Version) leaves the range open above; for example,
			// @sInvCode='A01' with @eInvCode='' keeps codes from A01 upward. A Free range is
			// skipped entirely when either of its bounds is empty. The Version and date bounds
			// apply only to type 1 rows, and the IdentCode range only to type 2 rows, so rows of
			// any other type never match. Component filters are exact matches and are skipped when
			// empty.
			string SQLString = "SELECT DISTINCT a.BomId ,a.BomType , a.Version , a.VersionDesc , a.VersionEffDate , a.VersionEndDate,a.IdentCode , a.IdentDesc , " +
								"b.ParentScrap , a.Status , a.OrgStatus , c.PartId , c.InvCode , d.cInvAddCode AS InvAddCode ,d.cInvName AS InvName, " + 
								"c.cBasEngineerFigNo as BasEngineerFigNo , d.cInvStd AS InvStd, c.Free1,c.Free2,c.Free3,c.Free4,c.Free5, " + 
								"c.Free6,c.Free7,c.Free8,c.Free9,c.Free10, d.cInvDefine1 AS InvDefine_1,d.cInvDefine2 AS InvDefine_2,d.cInvDefine3 AS InvDefine_3," + 
								"d.cInvDefine4 AS InvDefine_4, d.cInvDefine5 AS InvDefine_5,d.cInvDefine6 AS InvDefine_6,d.cInvDefine7 AS InvDefine_7,d.cInvDefine8 AS InvDefine_8, " + 
								"d.cInvDefine9 AS InvDefine_9,d.cInvDefine10 AS InvDefine_10,d.cInvDefine11 AS InvDefine_11,d.cInvDefine12 AS InvDefine_12, " + 
								"d.cInvDefine13 AS InvDefine_13,d.cInvDefine14 AS InvDefine_14,d.cInvDefine15 AS InvDefine_15,d.cInvDefine16 AS InvDefine_16, " + 
								"d.cGroupCode AS GroupCode, d.iGroupType AS GroupType, d.cComUnitCode AS ComUnitCode, a.ApplyDId , e.ApplyId , e.SortSeq AS ApplySeq , " + 
								"f.DocCode AS ApplyCode,a.CloseUser as CloseUser, a.Closetime as CloseTime,a.CloseDate as CloseDate," + 
								"a.RelsUser as RelsUser,a.RelsTime as RelsTime, a.RelsDate as RelsDate" + 
								CommonSQLSegments.UserDefine_Head_AppendSelect("a","_") + CommonSQLSegments.DataCommonFields_AppendSelect("a") + 
								" FROM bom_bom a inner join bom_parent b on (a.BomId = b.BomId and b.SharingPartId = 0) inner join bas_part c on (b.ParentId = c.PartId) " + 
								"inner join inventory d on (c.InvCode = d.cInvCode) left join ecn_ecnapplydetail e on ( e.ApplyDId = a.ApplyDId ) " +
								" left join ecn_ecnapply f on ( e.ApplyId = f.ApplyId ) inner join bom_opcomponent g on(g.BomId = a.BomId )inner join bas_part h on (g.ComponentId = h.PartId) inner join inventory i on (h.InvCode = i.cInvCode) " +
								" where coalesce(c.InvCode,'') >= @sInvCode and (coalesce(c.InvCode,'') <= @eInvCode or @eInvCode = '') " +
								" and  coalesce(d.cInvAddCode,'') >= @sInvAddCode and (coalesce(d.cInvAddCode,'') <= @eInvAddCode or @eInvAddCode = '') " +

								" and (c.Free1 between @sFree1 and @eFree1 or  @sFree1='' or @eFree1 ='') " + 
								" and (c.Free2 between @sFree2 and @eFree2 or  @sFree2='' or @eFree2 ='') " + 
								" and (c.Free3 between @sFree3 and @eFree3 or  @sFree3='' or @eFree3 ='') " + 
								" and (c.Free4 between @sFree4 and @eFree4 or  @sFree4='' or @eFree4 ='') " + 
								" and (c.Free5 between @sFree5 and @eFree5 or  @sFree5='' or @eFree5 ='') " + 
								" and (c.Free6 between @sFree6 and @eFree6 or  @sFree6='' or @eFree6 ='') " + 
								" and (c.Free7 between @sFree7 and @eFree7 or  @sFree7='' or @eFree7 ='') " + 
								" and (c.Free8 between @sFree8 and @eFree8 or  @sFree8='' or @eFree8 ='') " + 
								" and (c.Free9 between @sFree9 and @eFree9 or  @sFree9='' or @eFree9 ='') " + 
								" and (c.Free10 between @sFree10 and @eFree10 or  @sFree10='' or @eFree10 ='') " + 
								" and (a.BomType = @BomType or @BomType = 0) " +

								" and ((coalesce(a.Version,0) >= @sVersion and (coalesce(a.Version,0) <= @eVersion or @eVersion = 0) " + 
								" and  coalesce(a.VersionEffDate,'2000-1-1') >= @sDate and (coalesce(a.VersionEffDate,'2099-12-31') <= @eDate or @eDate = '2000-1-1') and a.BomType = 1) " + 
								" or (coalesce(a.IdentCode,'') >= @sCode and (coalesce(a.IdentCode,'') <= @eCode or @eCode = '' ) " + 
								" and a.BomType = 2 )) " +

								" and coalesce(a.Status,'') in (@Status1,@Status2,@Status3) " +

								" and (h.InvCode = @CmpInvCode OR @CmpInvCode = '' ) " +
								" and (i.cInvAddCode = @CmpInvAddCode OR @CmpInvAddCode = '' ) " +
								" and (h.Free1 = @CmpFree1 OR @CmpFree1 = '' ) " +
								" and (h.Free2 = @CmpFree2 OR @CmpFree2 = '' ) " +
								" and (h.Free3 = @CmpFree3 OR @CmpFree3 = '' ) " +
								" and (h.Free4 = @CmpFree4 OR @CmpFree4 = '' ) " +
								" and (h.Free5 = @CmpFree5 OR @CmpFree5 = '' ) " +
								" and (h.Free6 = @CmpFree6 OR @CmpFree6 = '' ) " +
								" and (h.Free7 = @CmpFree7 OR @CmpFree7 = '' ) " +
								" and (h.Free8 = @CmpFree8 OR @CmpFree8 = '' ) " +
								" and (h.Free9 = @CmpFree9 OR @CmpFree9 = '' ) " +
								" and (h.Free10 = @CmpFree10 OR @CmpFree10 = '' ) ";
			SqlCommand _cmd = new SqlCommand(SQLString);
			#endregion			
			// Every placeholder in the SQL is declared here without a value, and the caller must
			// set each Value before execution. Empty strings, not DBNull, switch the text filters
			// off, because the SQL tests "= ''". DBNull would make those tests unknown and drop
			// rows instead of disabling the filter.
			_cmd.Parameters.Add(new SqlParameter("@sInvCode", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sInvAddCode", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree1", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree2", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree3", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree4", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree5", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree6", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree7", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree8", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree9", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@sFree10", SqlDbType.NVarChar));
			// a.Version is compared with NULL counted as 0. For example, @sVersion=10 with
			// @eVersion=0 keeps type 1 versions 10 and above.
			_cmd.Parameters.Add(new SqlParameter("@sVersion", SqlDbType.Int));
			// A null VersionEffDate counts as 2000-1-1 when checked against @sDate and as
			// 2099-12-31 when checked against @eDate. An @eDate of 2000-1-1 removes the upper date
			// bound.
			_cmd.Parameters.Add(new SqlParameter("@sDate", SqlDbType.DateTime));
			_cmd.Parameters.Add(new SqlParameter("@sCode", SqlDbType.NVarChar));
			// End bounds are declared after all start bounds. SqlClient binds parameters by name,
			// so this order need not match the SQL text.
			_cmd.Parameters.Add(new SqlParameter("@eInvCode", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eInvAddCode", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree1", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree2", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree3", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree4", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree5", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree6", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree7", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree8", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree9", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eFree10", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@eVersion", SqlDbType.Int));
			_cmd.Parameters.Add(new SqlParameter("@eDate", SqlDbType.DateTime));
			_cmd.Parameters.Add(new SqlParameter("@eCode", SqlDbType.NVarChar));
			// @BomType = 0 turns off the type filter, but the Version/IdentCode clause still
			// limits the results to types 1 and 2.
			_cmd.Parameters.Add(new SqlParameter("@BomType", SqlDbType.TinyInt));
			// The three status values form an IN list, so a header passes if its Status equals any
			// one of them. Repeating a value narrows the list to fewer distinct statuses.
			_cmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.TinyInt));
			_cmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.TinyInt));
			_cmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.TinyInt));
			// These filters test h and i, the component part and its inventory row. Each joined
			// row is tested on its own, so a header with several components passes when any single
			// component meets every set filter.
			_cmd.Parameters.Add(new SqlParameter("@CmpInvCode", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpInvAddCode", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree1", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree2", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree3", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree4", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree5", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree6", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree7", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree8", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree9", SqlDbType.NVarChar));
			_cmd.Parameters.Add(new SqlParameter("@CmpFree10", SqlDbType.NVarChar));
			// When a hashtable is given, KeyUser is set to a.CreateUser, qualified by the alias a
			// that this query uses. A null hashtable skips this step, and the command is returned
			// either way.
			if (controlParams != null)
				controlParams["KeyUser"] = "a.CreateUser";
			return _cmd;
		}
	}
}
