/*
 * Defines a one-table data container for the firms a user may work under, each row carrying a firm
 * code and name plus two flag columns; only the parameterless constructor builds the table.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>
    /// 企业作业选择中取得用户的作业单位对象.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class OperateFirmSelectData : DataBase
    {
        public const string USERFIRM_TABLE = "UserFirmTable";

        public const string FIRMCODE = "FirmCode";
        public const string FIRMNAME = "FirmName";
        public const string ISDEFAULT = "IsDefault";
        public const string ISANALYSE = "IsAnalyse";

        public OperateFirmSelectData()
        {
            BuildDataTables();
        }
        public OperateFirmSelectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        private void BuildDataTables()
        {
            DataTable tblUserFirm = new DataTable(USERFIRM_TABLE);

            DataColumnCollection tblUserFirmColumns = tblUserFirm.Columns;
            DataColumn ID;

            ID = tblUserFirmColumns.Add(FIRMCODE, typeof(string)); 			
            tblUserFirmColumns.Add(FIRMNAME,typeof(string));
            // IsDefault and IsAnalyse are string columns, so their flag values are stored and
            // compared as text, not as booleans.
            tblUserFirmColumns.Add(ISDEFAULT,typeof(string));
            tblUserFirmColumns.Add(ISANALYSE,typeof(string));
            
            Tables.Add(tblUserFirm);
        }
    }
}
