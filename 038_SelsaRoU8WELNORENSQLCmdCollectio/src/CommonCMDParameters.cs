/*
 * Static helpers that append SqlParameter objects to a given SqlCommand, in groups the command
 * builders reuse. Query parameters keep the name exactly as passed and have no source column, so
 * the caller sets their values. Persist parameters are named "@" plus a database field name, take
 * that field as SourceColumn and use DataRowVersion.Current or Original, so a data adapter can
 * fill them from DataRow columns. The grouped helpers (Define, Free, ModifyLog, Close, Rels and
 * others) are built on the persist helpers and on the seriate variants, which number names from a
 * start value.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Has no instance state and no access modifier, so it is internal and only code in this
    /// assembly can call it.
    /// </summary>
    class CommonCMDParameters
    {
        /// <summary>
        /// The table hint that the reads put after a table alias, as the other texts write it inline.
        /// </summary>
        public const string WithNoLock1 = "with(nolock)";

        #region 给SQLCommand添加Bom替代项信息的参数


        /// <summary>
        /// 给SqlCommand Add 标识替代件信息.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_Bom_SubstituteInfo(SqlCommand aSqlCmd)
        {
            //标识替代件
            Add_PersistParam(aSqlCmd, "IdentCode", SqlDbType.NVarChar, 20);
            Add_PersistParam(aSqlCmd, "IdentDesc", SqlDbType.NVarChar, 60);
        }

        #endregion

        #region 给SQLCommand添加 Bom 版本信息的参数

        /// <summary>
        /// 给SqlCommand Add Bom 版本信息.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_Bom_VersionInfo(SqlCommand aSqlCmd)
        {
            Add_PersistParam(aSqlCmd, "Version", SqlDbType.Int, 4);
            Add_PersistParam(aSqlCmd, "VersionDesc", SqlDbType.NVarChar, 60);
            // VersionEffDate and VersionEndDate share type and size, so the array overload adds
            // @VersionEffDate and then @VersionEndDate in one call.
            Add_PersistParam(aSqlCmd, new string[] { "VersionEffDate"
                , "VersionEndDate"}, SqlDbType.DateTime, 8);
        }


        #endregion

        #region 给SQLCommand添加ModifyLog的参数

        /// <summary>
        /// 给SqlCommand Add ModifyLog.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_ModifyLog(SqlCommand aSqlCmd)
        {
            // CreateTime and ModifyTime use the same DateTime type and size 8 as the date fields,
            // so time columns are bound as full DateTime values.
            Add_PersistParam(aSqlCmd, new string[] { "CreateDate"
                , "CreateTime"
                , "ModifyDate"
                , "ModifyTime"}, SqlDbType.DateTime, 8);

            Add_PersistParam(aSqlCmd, new string[] { "CreateUser"
                , "ModifyUser"}, SqlDbType.NVarChar, 20);

            Add_PersistParam(aSqlCmd, "UpdCount", SqlDbType.Int, 4);
        }

        #endregion


        #region 给SQLCommand添加备注的参数

        /// <summary>
        /// 给SqlCommand Add Remark.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_Remark(SqlCommand aSqlCmd)
        {
            // Builds the same parameter that Add_PersistParam(aSqlCmd, "Remark", NVarChar, 255)
            // would: @Remark, a nullable input with source column Remark and the current row
            // version.
            aSqlCmd.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, 0, 0, "Remark", DataRowVersion.Current, (object)null));
        }

        #endregion

        #region 给SQLCommand添加工程图档编号的参数

        /// <summary>
        /// 给SqlCommand Add DoemTechForm.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_VTID(SqlCommand aSqlCmd)
        {
            Add_PersistParam(aSqlCmd, "VTid", SqlDbType.Int, 4);
        }

        #endregion

        #region 给SQLCommand添加ufts的参数

        /// <summary>
        /// 给SqlCommand Add ufts.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_Ufts_Original(SqlCommand aSqlCmd)
        {
            // DataRowVersion.Original makes a data adapter bind the Ufts value the row held when
            // it was loaded or last accepted, not an edited value; Add_Ufts_Current adds the same
            // @Ufts name with the current version instead.
            aSqlCmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, (object)null));
        }

        /// <summary>
        /// 给SqlCommand Add ufts.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        /// <param name="uftses">uftses</param>
        public static void Add_Ufts_Original(SqlCommand aSqlCmd, string[] uftses)
        {
            foreach (var ufts in uftses)
            {
                // Each name is used both after "@" as the parameter name and bare as the source
                // column; for { "Ufts", "Ufts2" } this adds @Ufts and @Ufts2 bound to the original
                // values of those columns.
                aSqlCmd.Parameters.Add(new SqlParameter("@" + ufts, SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, ufts, DataRowVersion.Original, (object)null));
            }
        }

        /// <summary>
        /// 给SqlCommand Add ufts.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_Ufts_Current(SqlCommand aSqlCmd)
        {
            // Same @Ufts name and Timestamp type as the original-version helper, but bound to the
            // row's current value.
            Add_PersistParam(aSqlCmd, "Ufts", SqlDbType.Timestamp, 8);
        }

        /// <summary>
        /// 给SqlCommand Add ufts.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        /// <param name="uftes">uftes</param>
        public static void Add_Ufts_Current(SqlCommand aSqlCmd, string[] uftes)
        {
            foreach (var ufts in uftes)
            {
                Add_PersistParam(aSqlCmd, ufts, SqlDbType.Timestamp, 8);
            }
        }

        #endregion


        #region 给SQLComand添加Define头参数列表

        /// <summary>
        /// 给SqlCommand Add Define_Head.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_Define_Head(SqlCommand aSqlCmd)
        {

            // Together these calls cover Define1 to Define16 once each: start 1 with count 3 adds
            // @Define1 to @Define3 as NVarChar(20), Define4 to Define9 follow one by one with
            // their own types, and start 10 with count 5 adds @Define10 to @Define14 as
            // NVarChar(120).
            Add_SeriatePersistParam(aSqlCmd, "Define", 1, 3, SqlDbType.NVarChar, 20);
            Add_PersistParam(aSqlCmd, "Define4", SqlDbType.DateTime, 8);
            Add_PersistParam(aSqlCmd, "Define5", SqlDbType.Int, 4);
            Add_PersistParam(aSqlCmd, "Define6", SqlDbType.DateTime, 8);
            Add_PersistParam(aSqlCmd, "Define7", SqlDbType.Float, 12);

            Add_PersistParam(aSqlCmd, "Define8", SqlDbType.NVarChar, 4);
            Add_PersistParam(aSqlCmd, "Define9", SqlDbType.NVarChar, 8);
            Add_SeriatePersistParam(aSqlCmd, "Define", 10, 5, SqlDbType.NVarChar, 120);

            Add_PersistParam(aSqlCmd, "Define15", SqlDbType.Int, 4);
            Add_PersistParam(aSqlCmd, "Define16", SqlDbType.Float, 12);
        }

        #endregion

        #region 给SQLComand添加Define表体参数列表

        /// <summary>
        /// 给SqlCommand Add Define_Detail.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_Define_Detail(SqlCommand aSqlCmd)
        {
            // Body fields run from Define22 to Define37 with no gaps: start 22 with count 4 gives
            // Define22 to Define25 as NVarChar(60), then 26 and 27 as Float, start 28 with count 6
            // gives Define28 to Define33 as NVarChar(120), then 34 and 35 as Int and 36 and 37 as
            // DateTime.
            Add_SeriatePersistParam(aSqlCmd, "Define", 22, 4, SqlDbType.NVarChar, 60);
            Add_PersistParam(aSqlCmd, new string[]{"Define26"
                , "Define27"}, SqlDbType.Float, 12);

            Add_SeriatePersistParam(aSqlCmd, "Define", 28, 6, SqlDbType.NVarChar, 120);

            Add_PersistParam(aSqlCmd, new string[] { "Define34"
                , "Define35"}, SqlDbType.Int, 4);

            Add_PersistParam(aSqlCmd, new string[] { "Define36"
                , "Define37"}, SqlDbType.DateTime, 8);
        }
        #endregion

        #region 给SQLComand添加自定义项free

        /// <summary>
        /// 给SqlCommand Add InvFree.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_InvFree(SqlCommand aSqlCmd)
        {
            // Start 1 with count 10 adds @Free1 to @Free10, each NVarChar(20) and bound to the
            // columns Free1 to Free10.
            Add_SeriatePersistParam(aSqlCmd, "Free", 1, 10, SqlDbType.NVarChar, 20);
        }

        #endregion

        #region 给SQLComand添加关闭相关类参数列表

        /// <summary>
        /// 给SqlCommand Add CloseInfo.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_CloseInfo(SqlCommand aSqlCmd)
        {
            // The date and time fields go in as DateTime through one array call, and the user
            // field is added separately as NVarChar(20).
            Add_PersistParam(aSqlCmd, new string[] { "CloseDate"
                , "CloseTime"}
            , SqlDbType.DateTime, 8);
            Add_PersistParam(aSqlCmd, "CloseUser", SqlDbType.NVarChar, 20);

        }
        #endregion

        #region 给SQLComand添加下达相关类参数列表

        /// <summary>
        /// 给SqlCommand Add RelsInfo.
        /// </summary>
        /// <param name="aSqlCmd">要添加到的SqlCommand</param>
        public static void Add_RelsInfo(SqlCommand aSqlCmd)
        {
            // Same layout as Add_CloseInfo, applied to the Rels fields.
            Add_PersistParam(aSqlCmd, new string[] { "RelsDate"
                , "RelsTime"}
            , SqlDbType.DateTime, 8);
            Add_PersistParam(aSqlCmd, "RelsUser", SqlDbType.NVarChar, 20);

        }
        #endregion

        #region 给SQLComand添加查询类的参数
        /// <summary>
        /// 给SQLComandd添加查询类的参数
        /// </summary>
        public static SqlParameter Add_QueryParam(SqlCommand aSqlCmd, string aParamName, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            // The name is used as given, so the caller includes the "@" prefix. The parameter is a
            // plain input with no source column, so the caller sets its Value and a DataRow never
            // fills it; it is returned so the caller can keep it for that.
            return aSqlCmd.Parameters.Add(new SqlParameter(aParamName, aSqlDbType, aParamLength));
        }

        /// <summary>
        /// 给SQLComandd添加查询类的参数
        /// </summary>
        public static SqlParameter[] Add_QueryParam(SqlCommand aSqlCmd, string[] aParamNames, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            List<SqlParameter> reList = new List<SqlParameter>();

            foreach (var aParamName in aParamNames)
            {
                // Parameters are added and returned in the order of aParamNames; an empty array
                // adds nothing and returns an empty array.
                reList.Add(aSqlCmd.Parameters.Add(new SqlParameter(aParamName, aSqlDbType, aParamLength)));
            }
            return reList.ToArray();
        }

        /// <summary>
        /// Add Contiguous Query Param
        /// </summary>
        public static SqlParameter[] Add_SeriateQueryParam(SqlCommand aSqlCmd, string aParamName, Int32 aStartNo, Int32 aCount, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            List<SqlParameter> reList = new List<SqlParameter>();

            // Each name is aParamName followed by the decimal number, for i from aStartNo up to
            // but not including aStartNo + aCount; "@MoClass", 1, 3 gives @MoClass1, @MoClass2 and
            // @MoClass3. A count of zero or less adds nothing.
            for (Int32 i = aStartNo; i < aStartNo + aCount; i++)
            {
                reList.Add(aSqlCmd.Parameters.Add(new SqlParameter(aParamName + i, aSqlDbType, aParamLength)));
            }
            return reList.ToArray();
        }
        #endregion

        #region 给SQLComand添加可持久对象的Params参数

        /// <summary>
        /// 给SQLComandd添加可持久对象的Params参数
        /// </summary>
        public static SqlParameter Add_PersistParam(SqlCommand aSqlCmd, string aDBFieldName, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            // The arguments make a nullable input parameter named "@" plus the field name, with
            // precision and scale 0, the field name as source column and DataRowVersion.Current,
            // so a data adapter copies the edited value of that column; the final null is the
            // initial Value.
            return aSqlCmd.Parameters.Add(new SqlParameter("@" + aDBFieldName, aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldName, DataRowVersion.Current, (object)null));
        }

        /// <summary>
        /// 给SQLComandd添加可持久对象的Params参数
        /// </summary>
        public static SqlParameter Add_PersistParam(SqlCommand aSqlCmd, string aParamName, string aDBFieldName, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            // Lets the parameter name differ from the source column; aParamName is used unchanged,
            // so it carries its own "@".
            return aSqlCmd.Parameters.Add(new SqlParameter(aParamName, aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldName, DataRowVersion.Current, (object)null));
        }


        /// <summary>
        /// 为源数据添加CommonMsg参数
        /// </summary>
        /// <param name="aSqlCmd"></param>
        /// <param name="aDBFieldName"></param>
        /// <param name="aSqlDbType"></param>
        /// <param name="aParamLength"></param>
        /// <returns></returns>
        public static SqlParameter Add_PersistParam_Original(SqlCommand aSqlCmd, string aDBFieldName, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            // Same as Add_PersistParam except that DataRowVersion.Original makes an adapter bind
            // the value the column held before edits.
            return aSqlCmd.Parameters.Add(new SqlParameter("@" + aDBFieldName, aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldName, DataRowVersion.Original, (object)null));
        }


        /// <summary>
        /// 为源数据添加CommonMsg参数
        /// </summary>
        /// <param name="aSqlCmd"></param>
        /// <param name="aDBFieldName"></param>
        /// <param name="aSqlDbType"></param>
        /// <param name="aParamLength"></param>
        /// <returns></returns>
        public static SqlParameter Add_PersistParam_Original(SqlCommand aSqlCmd, string aParamName, string aDBFieldName, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            // The original-version form with a separate parameter name, which is used as given.
            return aSqlCmd.Parameters.Add(new SqlParameter(aParamName, aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldName, DataRowVersion.Original, (object)null));
        }
        /// <summary>
        /// 给SQLComandd添加可持久对象的Params参数
        /// </summary>
        public static SqlParameter[] Add_PersistParam(SqlCommand aSqlCmd, string[] aDBFieldNames, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            List<SqlParameter> reList = new List<SqlParameter>();

            for (int i = 0; i < aDBFieldNames.Length; i++)
            {
                // Each field name gives both "@" plus the name and the source column; parameters
                // come back in array order.
                reList.Add(aSqlCmd.Parameters.Add(new SqlParameter("@" + aDBFieldNames[i], aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldNames[i], DataRowVersion.Current, (object)null)));
            }
            return reList.ToArray();
        }

        /// <summary>
        /// 给SQLComandd添加可持久对象的Params参数
        /// </summary>
        public static SqlParameter[] Add_PersistParam(SqlCommand aSqlCmd, string[] aParamNames, string[] aDBFieldNames, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            List<SqlParameter> reList = new List<SqlParameter>();

            // Names and fields pair by index and the loop runs over aParamNames, so aDBFieldNames
            // needs at least as many entries; otherwise an IndexOutOfRangeException is thrown
            // after the earlier pairs have already been added to the command.
            for (int i = 0; i < aParamNames.Length; i++)
            {
                reList.Add(aSqlCmd.Parameters.Add(new SqlParameter(aParamNames[i], aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldNames[i], DataRowVersion.Current, (object)null)));
            }
            return reList.ToArray();
        }

        /// <summary>
        /// Add Contiguous persisted SPs
        /// </summary>
        /// <param name="aSqlCmd"></param>
        /// <param name="aDBFieldName"></param>
        /// <param name="aStartNo"></param>
        /// <param name="aCount"></param>
        /// <param name="aSqlDbType"></param>
        /// <param name="aParamLength"></param>
        /// <returns></returns>
        public static SqlParameter[] Add_SeriatePersistParam(SqlCommand aSqlCmd, string aDBFieldName, Int32 aStartNo, Int32 aCount, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            List<SqlParameter> reList = new List<SqlParameter>();

            for (Int32 i = aStartNo; i < aStartNo + aCount; i++)
            {
                // The number follows the field name with no separator: with "Define" and i = 22
                // the name is @Define22 and the source column is Define22.
                reList.Add(aSqlCmd.Parameters.Add(new SqlParameter("@" + aDBFieldName + i, aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldName + i, DataRowVersion.Current, (object)null)));
            }
            return reList.ToArray();
        }

        /// <summary>
        /// Add Contiguous persisted SPs
        /// </summary>
        /// <param name="aSqlCmd"></param>
        /// <param name="aDBFieldName"></param>
        /// <param name="aStartNo"></param>
        /// <param name="aCount"></param>
        /// <param name="aSqlDbType"></param>
        /// <param name="aParamLength"></param>
        /// <returns></returns>
        public static SqlParameter[] Add_SeriatePersistParam(SqlCommand aSqlCmd, string aParamName, string aDBFieldName, Int32 aStartNo, Int32 aCount, SqlDbType aSqlDbType, Int32 aParamLength)
        {
            List<SqlParameter> reList = new List<SqlParameter>();

            for (Int32 i = aStartNo; i < aStartNo + aCount; i++)
            {
                // The number is appended to both the given name and the field name, so ("@p",
                // "Define", 1, 2) adds @p1 bound to Define1 and @p2 bound to Define2.
                reList.Add(aSqlCmd.Parameters.Add(new SqlParameter(aParamName + i, aSqlDbType, aParamLength, ParameterDirection.Input, true, 0, 0, aDBFieldName + i, DataRowVersion.Current, (object)null)));
            }
            return reList.ToArray();
        }
        #endregion

        #region 数据权限过滤用到的参数
        /// <summary>
        /// 数据权限过滤
        /// </summary>
        public static void Add_DataAuthPara(SqlCommand aSqlCmd, params string[] aParamName)
        {
            // Each name is used as given and typed NVarChar(4000), with values left for the
            // caller. Because of params, a call with no names adds nothing.
            foreach (var sParam in aParamName)
            {
                aSqlCmd.Parameters.Add(new SqlParameter(sParam, SqlDbType.NVarChar, 4000));
            }
        }
        #endregion
    }
}
