/*
 * Builds an empty DataSet named "StructureData" with one table, CrrlFactData, whose columns
 * describe a fact row: a Guid row id, an item code, three caliber key/code pairs, a target code
 * and a period. The column-name constants are public, so callers can address columns without
 * literal strings.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO.Alert
{
    public class FactDataStructure : DataSet
    {
        public const string cRowId = "cRowId";		//事实数据表的主键GUID
        public const string cItemCode = "cItemCode";		//项目目录
        public const string cCaliberKey = "cCaliberKey";		//数据口径CaliberKey
        public const string cCaliberCode = "cCaliberCode";		//数据口径Code
        public const string cTargetCode = "cTargetCode";		//指标代码
        public const string cPeriod = "cPeriod";	//区间

        public FactDataStructure()
        {
            this.DataSetName = "StructureData";
            BuildTables();

        }

        #region Create Structure

        private void BuildTables()
        {
            // The table is created as "Structure" and renamed before it is added, so only
            // CrrlFactData appears in Tables.
            DataTable tblStructure = new DataTable("Structure");
            tblStructure.TableName = "CrrlFactData";
            this.Tables.Add(tblStructure);
            //结构定义
            tblStructure.Columns.Add(cRowId, typeof(System.Guid));
            tblStructure.Columns.Add(cItemCode, typeof(string));
            // Appends interleaved pairs in the order cCaliberKey1, cCaliberCode1, cCaliberKey2,
            // cCaliberCode2, cCaliberKey3, cCaliberCode3; these numbered names exist only as
            // concatenations, not as constants.
            for(int i=1;i<=3;i++)
            {
                tblStructure.Columns.Add(cCaliberKey+i.ToString(),typeof(string));
                tblStructure.Columns.Add(cCaliberCode+i.ToString(),typeof(string));
            }
            tblStructure.Columns.Add(cTargetCode,typeof(string));
            tblStructure.Columns.Add(cPeriod,typeof(string));
        }
        #endregion
    }
}
