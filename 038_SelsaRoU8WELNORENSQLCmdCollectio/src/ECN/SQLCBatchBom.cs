/*
 * Builds unexecuted SqlCommand objects for querying engineering change lines against bills of
 * material. _newRetrieve returns a two-part UNION query. The first part covers change detail lines
 * that point at an existing BOM. The second covers lines that point at a BOM stored with the
 * change request itself. Both are filtered by document, part, version and component criteria. Each
 * parameter is created with only a name and type, and _newIsBomExistsByAuth wraps a
 * stored-procedure call keyed by a BOM id plus a data-authority parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
    /// <summary>
    /// Holds only command factories: neither method opens a connection or runs anything, so
    /// executing and disposing the returned SqlCommand belongs to the caller.
    /// </summary>
    public class SQLCBatchBom : SqlCmdCollection
    {
        /// <summary> 
        /// 生成检索方法的SqlCommand对象
        /// </summary> 
        protected new SqlCommand _newRetrieve( Hashtable controlParams)
        {
            // The first SELECT, tagged type='*', takes detail lines with referenceid = 0 and
            // newflag = 0, reaches the BOM through bom_parent and bom_bom, and keeps its
            // VersionEndDate. The second, tagged type='', takes lines with referenceid > 0, joins
            // ecn_bom on ebomid, reports eBomId as BomId and a fixed end date of 2099-12-31.
            // Because the type column differs, UNION never merges a row from one half with a row
            // from the other. In both halves the outer-joined BOM becomes mandatory, since the
            // inner join to its component table needs aa's id.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT type='*', ed.applydid, ed.ufts,aa.BomId ,aa.BomType , ed.Version , ed.VersionDesc , ed.VersionEffDate , aa.VersionEndDate,ed.IdentCode , ed.IdentDesc ,b.ParentScrap , c.PartId , c.InvCode , d.cInvAddCode AS InvAddCode ,d.cInvName AS InvName, c.cBasEngineerFigNo as BasEngineerFigNo ,d.cInvStd AS InvStd, c.Free1,c.Free2,c.Free3,c.Free4,c.Free5, c.Free6,c.Free7,c.Free8,c.Free9,c.Free10,\td.cInvDefine1 AS InvDefine_1,d.cInvDefine2 AS InvDefine_2,d.cInvDefine3 AS InvDefine_3,d.cInvDefine4 AS InvDefine_4,d.cInvDefine5 AS InvDefine_5,d.cInvDefine6 AS InvDefine_6,d.cInvDefine7 AS InvDefine_7,d.cInvDefine8 AS InvDefine_8,d.cInvDefine9 AS InvDefine_9,d.cInvDefine10 AS InvDefine_10,d.cInvDefine11 AS InvDefine_11,d.cInvDefine12 AS InvDefine_12,\td.cInvDefine13 AS InvDefine_13,d.cInvDefine14 AS InvDefine_14,d.cInvDefine15 AS InvDefine_15,d.cInvDefine16 AS InvDefine_16, d.cGroupCode AS GroupCode, d.iGroupType AS GroupType, d.cComUnitCode AS ComUnitCode , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 , aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts " +
" from ecn_ecnapply h inner join  ecn_ecnapplydetail ed on h.applyid = ed.applyid inner join ecn_ecngrade eg on h.GradeId = eg.GradeId left outer join ecn_ecnreason er on h.ReasonId = er.Reasonid  left outer join  person p on h.EmplCode = p.cPersonCode " +
" inner join bas_part c on ed.partid = c.PartId left outer join bom_parent b on ed.partid = b.ParentId inner join inventory d on c.InvCode = d.cInvCode" +
" left outer join  bom_bom aa on  b.bomid = aa.bomid " +
" inner join bom_opcomponent g on g.BomId = aa.bomid inner join bas_part bh on (g.ComponentId = bh.PartId) inner join inventory i on (bh.InvCode = i.cInvCode) " +
" where h.status = 1 and ed.ecntype = 1 and ed.newflag = 0 and " +
" ed.referenceid = 0 and h.DocCode >= @v_sdoccode and (h.DocCode <= @v_edoccode or @v_edoccode = '') and " +
" ed.SortSeq >= @v_sseq and (ed.SortSeq <= @v_eseq or @v_eseq = 0) and h.DocDate between @v_sdocdate and @v_edocdate and " +
" h.planauditdate between @v_sauditdate and @v_eauditdate and " +
"  (h.planreleasedate between @v_sreleasedate and @v_ereleasedate or h.planreleasedate is null) and eg.Code >= @v_sgradecode and (eg.Code <= @v_egradecode or @v_egradecode = '') and coalesce(c.InvCode,'') >= @v_sInvCode and (coalesce(c.InvCode,'') <= @v_eInvCode or @v_eInvCode = '') and " +
" (c.Free1 >= @v_sfree1 and (c.Free1 <= @v_efree1 or @v_efree1 = '')) and (c.Free2 >= @v_sfree2 and (c.Free2 <= @v_efree2 or @v_efree2 = '')) and (c.Free3 >= @v_sfree3 and (c.Free3 <= @v_efree3 or @v_efree3 = '')) and " +
" (c.Free4 >= @v_sfree4 and (c.Free4 <= @v_efree4 or @v_efree4 = '')) and (c.Free5 >= @v_sfree5 and (c.Free5 <= @v_efree5 or @v_efree5 = '')) and (c.Free6 >= @v_sfree6 and (c.Free6 <= @v_efree6 or @v_efree6 = '')) and " +
" (c.Free7 >= @v_sfree7 and (c.Free7 <= @v_efree7 or @v_efree7 = '')) and (c.Free8 >= @v_sfree8 and (c.Free8 <= @v_efree8 or @v_efree8 = '')) and (c.Free9 >= @v_sfree9 and (c.Free9 <= @v_efree9 or @v_efree9 = '')) and " +
" (c.Free10 >= @v_sfree10 and (c.Free10 <= @v_efree10 or @v_efree10 = '')) " +
" and (aa.BomType = @v_BomType or @v_BomType = 0) and coalesce(ed.version,0) = coalesce(aa.version,0) and coalesce(ed.IdentCode,'') = coalesce(aa.IdentCode,'') and ((coalesce(ed.Version,0) >= @v_sVersion and (coalesce(ed.Version,0) <= @v_eVersion or @v_eVersion = 0) and coalesce(ed.VersionEffDate,'2000-1-1') >= @v_sversioneffdate and (coalesce(ed.VersionEffDate,'2099-12-31') <= @v_eversioneffdate or @v_eversioneffdate = '2000-1-1')) and (coalesce(ed.IdentCode,'') >= @v_sidentcode and (coalesce(ed.IdentCode,'') <= @v_eidentcode or @v_eidentcode = '' ))) " +
" and coalesce(er.Code,'') >= @v_sreasoncode and (coalesce(er.Code,'') <= @v_ereasoncode or @v_ereasoncode = '') " +
"and (bh.InvCode = @CmpInvCode OR @CmpInvCode = '' ) and (i.cInvAddCode = @CmpInvAddCode OR @CmpInvAddCode = '' ) " +
" and (bh.Free1 = @CmpFree1 OR @CmpFree1 = '' ) and (bh.Free2 = @CmpFree2 OR @CmpFree2 = '' ) and (bh.Free3 = @CmpFree3 OR @CmpFree3 = '' ) and (bh.Free4 = @CmpFree4 OR @CmpFree4 = '' ) and (bh.Free5 = @CmpFree5 OR @CmpFree5 = '' ) and (bh.Free6 = @CmpFree6 OR @CmpFree6 = '' ) and (bh.Free7 = @CmpFree7 OR @CmpFree7 = '' ) and (bh.Free8 = @CmpFree8 OR @CmpFree8 = '' ) and (bh.Free9 = @CmpFree9 OR @CmpFree9 = '' ) and (bh.Free10 = @CmpFree10 OR @CmpFree10 = '' ) " +
" union " +
"SELECT DISTINCT type='',ed.applydid, ed.ufts,aa.eBomId as BomId,aa.BomType , aa.Version , aa.VersionDesc , aa.VersionEffDate , '2099-12-31',aa.IdentCode , aa.IdentDesc ,aa.ParentScrap , c.PartId , c.InvCode , d.cInvAddCode AS InvAddCode ,d.cInvName AS InvName, c.cBasEngineerFigNo as BasEngineerFigNo ,d.cInvStd AS InvStd,c.Free1,c.Free2,c.Free3,c.Free4,c.Free5, c.Free6,c.Free7,c.Free8,c.Free9,c.Free10,d.cInvDefine1 AS InvDefine_1,d.cInvDefine2 AS InvDefine_2,d.cInvDefine3 AS InvDefine_3,d.cInvDefine4 AS InvDefine_4,d.cInvDefine5 AS InvDefine_5,d.cInvDefine6 AS InvDefine_6,d.cInvDefine7 AS InvDefine_7,d.cInvDefine8 AS InvDefine_8,d.cInvDefine9 AS InvDefine_9,d.cInvDefine10 AS InvDefine_10,d.cInvDefine11 AS InvDefine_11,d.cInvDefine12 AS InvDefine_12,d.cInvDefine13 AS InvDefine_13,d.cInvDefine14 AS InvDefine_14,d.cInvDefine15 AS InvDefine_15,d.cInvDefine16 AS InvDefine_16,d.cGroupCode AS GroupCode, d.iGroupType AS GroupType, d.cComUnitCode AS ComUnitCode , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 , aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts" +
" from ecn_ecnapply h inner join  ecn_ecnapplydetail ed on h.applyid = ed.applyid inner join ecn_ecngrade eg on h.GradeId = eg.GradeId left outer join ecn_ecnreason er on h.ReasonId = er.Reasonid " +
" left outer join  person p on h.EmplCode = p.cPersonCode inner join bas_part c on ed.partid = c.PartId " +
" inner join inventory d on c.InvCode = d.cInvCode left outer join  ecn_bom aa on ed.referenceid = aa.ebomid" +
" inner join ecn_opcomponent g  on g.eBomId = aa.ebomid inner join bas_part bh on (g.ComponentId = bh.PartId) inner join inventory i on (bh.InvCode = i.cInvCode)" +
"  where h.status = 1 and ed.ecntype = 1 and ed.referenceid > 0 and h.DocCode >= @v_sdoccode and (h.DocCode <= @v_edoccode or @v_edoccode = '') and " +
"ed.SortSeq >= @v_sseq and (ed.SortSeq <= @v_eseq or @v_eseq = 0) and h.DocDate between @v_sdocdate and @v_edocdate and " +
" h.planauditdate between @v_sauditdate and @v_eauditdate and (h.planreleasedate between @v_sreleasedate and @v_ereleasedate or " +
" h.planreleasedate is null) and eg.Code >= @v_sgradecode and (eg.Code <= @v_egradecode or @v_egradecode = '') and coalesce(c.InvCode,'') >= @v_sInvCode and (coalesce(c.InvCode,'') <= @v_eInvCode or @v_eInvCode = '') and" +
" (c.Free1 >= @v_sfree1 and (c.Free1 <= @v_efree1 or @v_efree1 = '')) and (c.Free2 >= @v_sfree2 and (c.Free2 <= @v_efree2 or @v_efree2 = '')) and (c.Free3 >= @v_sfree3 and (c.Free3 <= @v_efree3 or @v_efree3 = '')) and" +
" (c.Free4 >= @v_sfree4 and (c.Free4 <= @v_efree4 or @v_efree4 = '')) and (c.Free5 >= @v_sfree5 and (c.Free5 <= @v_efree5 or @v_efree5 = '')) and (c.Free6 >= @v_sfree6 and (c.Free6 <= @v_efree6 or @v_efree6 = '')) and" +
" (c.Free7 >= @v_sfree7 and (c.Free7 <= @v_efree7 or @v_efree7 = '')) and (c.Free8 >= @v_sfree8 and (c.Free8 <= @v_efree8 or @v_efree8 = '')) and (c.Free9 >= @v_sfree9 and (c.Free9 <= @v_efree9 or @v_efree9 = '')) and" +
" (c.Free10 >= @v_sfree10 and (c.Free10 <= @v_efree10 or @v_efree10 = '')) and (aa.BomType = @v_BomType or @v_BomType = 0) and coalesce(ed.version,0) = coalesce(aa.version,0)" +
" and coalesce(ed.VersionEffDate,'1900-1-1') = coalesce(aa.VersionEffDate,'1900-1-1') and coalesce(ed.IdentCode,'') = coalesce(aa.IdentCode,'') and " +
" ((coalesce(ed.Version,0) >= @v_sVersion and (coalesce(ed.Version,0) <= @v_eVersion or @v_eVersion = 0) and coalesce(ed.VersionEffDate,'2000-1-1') >= @v_sversioneffdate and (coalesce(ed.VersionEffDate,'2099-12-31') <= @v_eversioneffdate or @v_eversioneffdate = '2000-1-1')) and" +
" (coalesce(ed.IdentCode,'') >= @v_sidentcode and (coalesce(ed.IdentCode,'') <= @v_eidentcode or @v_eidentcode = '' )))  and coalesce(er.Code,'') >= @v_sreasoncode and (coalesce(er.Code,'') <= @v_ereasoncode or @v_ereasoncode = '') " +
" and (bh.InvCode = @CmpInvCode OR @CmpInvCode = '' ) and (i.cInvAddCode = @CmpInvAddCode OR @CmpInvAddCode = '' ) " +
" and (bh.Free1 = @CmpFree1 OR @CmpFree1 = '' ) and (bh.Free2 = @CmpFree2 OR @CmpFree2 = '' ) and (bh.Free3 = @CmpFree3 OR @CmpFree3 = '' ) and (bh.Free4 = @CmpFree4 OR @CmpFree4 = '' ) and (bh.Free5 = @CmpFree5 OR @CmpFree5 = '' ) and (bh.Free6 = @CmpFree6 OR @CmpFree6 = '' ) and (bh.Free7 = @CmpFree7 OR @CmpFree7 = '' ) and (bh.Free8 = @CmpFree8 OR @CmpFree8 = '' ) and (bh.Free9 = @CmpFree9 OR @CmpFree9 = '' ) and (bh.Free10 = @CmpFree10 OR @CmpFree10 = '' )"
);
            // Range filters come in start/end pairs, and an empty string or 0 in the end value
            // leaves the range open upward. For example, @v_sdoccode = 'A' with @v_edoccode = ''
            // keeps every DocCode from A onward. Start values have no such bypass, though passing
            // '' for a text start matches every non-null value because '' sorts first.
            cmd.Parameters.Add(new SqlParameter("@v_sdoccode", SqlDbType.NVarChar));
            // @v_sseq and @v_eseq bound ed.SortSeq; with start 1 and end 0, every line with
            // SortSeq of at least 1 passes.
            cmd.Parameters.Add(new SqlParameter("@v_sseq", SqlDbType.Int));
            // DocDate and planauditdate use BETWEEN with both ends inclusive and no open-ended
            // value, so real start and end dates must be supplied. A row whose date is NULL fails
            // these tests.
            cmd.Parameters.Add(new SqlParameter("@v_sdocdate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_sauditdate", SqlDbType.DateTime));
            // The release date range alone also admits requests whose planreleasedate is NULL.
            cmd.Parameters.Add(new SqlParameter("@v_sreleasedate", SqlDbType.DateTime));
            // Grade and reason codes follow the empty-end rule. The reason code is coalesced to ''
            // because its join is outer, so a request without a reason passes only when the reason
            // start value is ''.
            cmd.Parameters.Add(new SqlParameter("@v_sgradecode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sreasoncode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sdepCode", SqlDbType.NVarChar));
            // Compared with coalesce(c.InvCode,''), so a part without an inventory code counts as
            // '' and passes only when this start value is ''.
            cmd.Parameters.Add(new SqlParameter("@v_sinvcode", SqlDbType.NVarChar));
            // Free ranges compare c.FreeN directly, without coalesce, so a part whose FreeN is
            // NULL fails the >= test and drops out whatever bounds are passed.
            cmd.Parameters.Add(new SqlParameter("@v_sfree1", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree2", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree3", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree4", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree5", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree6", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree7", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree8", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree9", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_sfree10", SqlDbType.NVarChar));
            // Version bounds apply to coalesce(ed.Version,0), so with start 0 and end 0 every
            // version passes, including lines with no version. Each half also requires the
            // detail's version and IdentCode to equal the BOM's after the same coalescing.
            cmd.Parameters.Add(new SqlParameter("@v_sversion", SqlDbType.Int));
            // A NULL VersionEffDate counts as 2000-1-1 against this start but as 2099-12-31
            // against the end. Such a line passes only when the start is at most 2000-1-1 and the
            // end is either the open value or at least 2099-12-31.
            cmd.Parameters.Add(new SqlParameter("@v_sversioneffdate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_sidentcode", SqlDbType.NVarChar));
            // The end members of each pair mirror the start list above in the same order. The
            // meaning of each end value comes from the query text, not from this order.
            cmd.Parameters.Add(new SqlParameter("@v_edoccode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_eseq", SqlDbType.Int));
            // Needs a real date like @v_sdocdate. A DocDate later than this bound is excluded even
            // if every other filter matches.
            cmd.Parameters.Add(new SqlParameter("@v_edocdate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_eauditdate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_ereleasedate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_egradecode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_ereasoncode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_edepCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_einvcode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree1", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree2", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree3", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree4", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree5", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree6", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree7", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree8", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree9", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@v_efree10", SqlDbType.NVarChar));
            // An end version of 0 removes the upper limit. With start 2 and end 0, versions 2, 3
            // and beyond all pass.
            cmd.Parameters.Add(new SqlParameter("@v_eversion", SqlDbType.Int));
            // This end date uses 2000-1-1 instead of '' as its open value, so passing exactly
            // 2000-1-1 removes the upper limit on the effective date.
            cmd.Parameters.Add(new SqlParameter("@v_eversioneffdate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_eidentcode", SqlDbType.NVarChar));
            // A value of 0 switches off the aa.BomType filter; any other value keeps only BOMs of
            // that type. TinyInt limits it to 0 through 255.
            cmd.Parameters.Add(new SqlParameter("@v_bomtype", SqlDbType.TinyInt));
            cmd.Parameters.Add(new SqlParameter("@v_status", SqlDbType.TinyInt));
            // Component filters work on bh, the part behind each component row, and i, its
            // inventory record. Each is an exact match that '' switches off. A BOM is kept when at
            // least one of its components matches every filter that is set, and DISTINCT collapses
            // the repeats caused by several matching components, since no component column is
            // selected.
            cmd.Parameters.Add(new SqlParameter("@CmpInvCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpInvAddCode", SqlDbType.NVarChar));
            // The ten CmpFree values match bh.Free1 through bh.Free10 one to one by number.
            cmd.Parameters.Add(new SqlParameter("@CmpFree1", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree2", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree3", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree4", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree5", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree6", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree7", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree8", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree9", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@CmpFree10", SqlDbType.NVarChar));
            // All parameters still have no value here. SqlClient refuses to run a query whose text
            // uses a parameter left with a null Value, so the caller fills them in before
            // execution.
            return cmd;
        }
        /// <summary>
        /// Returns a text command that runs Usp_EC_IsBomExistsByAuth with a BOM id and a
        /// data-authority parameter attached. As with the retrieve command, values and execution
        /// are left to the caller.
        /// </summary>
        protected SqlCommand _newIsBomExistsByAuth()
        {
			SqlCommand cmd = new SqlCommand("exec Usp_EC_IsBomExistsByAuth");
			// The size 10 is stored on the parameter, but SqlClient ignores Size for a fixed-width
			// Int.
			cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int,10));
			// The data-authority parameter, named @Str_User here, is added through the shared
			// CommonCMDParameters helper rather than declared inline.
			CommonCMDParameters.Add_DataAuthPara(cmd, new string[] { "@Str_User" });
			return cmd;
        }
    }
}
