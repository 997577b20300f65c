/*
 * Holds one parameterless command that returns the bom_bom row with the highest BomId. It exposes
 * that row's dates, users, version fields, Define1 to Define16 and VTid under their own column
 * names.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.WELNOREN
{
    using System;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    /// <summary>
    /// 此类包含EntityDAC共用的一些SqlCommand。请不要手动修改此类。
    /// </summary>
    public class SQLCU8M : SqlCmdCollection
    {
		#region 构造函数

		public SQLCU8M()
		{}

		#endregion

		protected SqlCommand _newGetLastStandardBom()
		{
			SqlCommand sqlCommandGetLastStandardBom;
			// The subquery picks max(BomId), so with rows 3, 7 and 12 only row 12 is returned. On
			// an empty table max yields NULL, which matches no row, so nothing comes back.
			sqlCommandGetLastStandardBom = new SqlCommand("SELECT BomId AS BomId, BomType AS BomType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate AS VersionEndDate, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid FROM bom_bom StandardBom WHERE (BomId = ( SELECT max(BomId) FROM bom_bom))");
			return sqlCommandGetLastStandardBom;
		}
    }
}
