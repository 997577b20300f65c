/*
 * Builds a single-table DataSet of function records, one column per public name constant, deriving
 * from DataSet directly rather than from DataBase. The constructor creates the table empty and
 * callers fill it by column name.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    [DesignerCategory("Code")]
    public class FuncData : DataSet
    {
        public const string FUNC_TABLE = "FuncInfo";
        public const string FUNC_ID = "FuncID";
        public const string FUNC_CODE = "FuncCode";
        public const string FUNC_NAME = "FuncName";
        public const string ADDRESS = "FuncUrl";
        public const string FATHERID = "FatherId";
        public const string TYPE = "FuncType";
        public const string CLASS = "FuncClass";
        public const string FUNCTARGET = "FuncTarget";
        public const string FUNCORDER = "FuncOrder";
        public const string ISSELECTED = "IsSelected";

        /// <summary>
        /// The numeric values are fixed explicitly. The FuncType column is a string, though, and
        /// nothing in this class converts between the enum and that column.
        /// </summary>
        public enum FuncType { All=0,Analyse=1,Unanlyse=2,System=3};

        public FuncData()
        {
            this.BuildFuncData();
        }
        private void BuildFuncData()
        {

            DataTable dt = new DataTable(FUNC_TABLE);
            DataColumn dc;
            DataColumnCollection dcoll = dt.Columns;
            dc = dcoll.Add(FUNC_ID,typeof(System.Int32));
            dc = dcoll.Add(FUNC_CODE, typeof(System.String));
            dc = dcoll.Add(FUNC_NAME,typeof(System.String));
            dc = dcoll.Add(ADDRESS,typeof(System.String));
            // FatherId is a string column while FuncID is Int32, so comparing one against the
            // other needs a conversion.
            dc = dcoll.Add(FATHERID,typeof(System.String));
            dc = dcoll.Add(TYPE,typeof(System.String));
            dc = dcoll.Add(CLASS,typeof(System.String));
            dc = dcoll.Add(ISSELECTED,typeof(System.String));
            dc = dcoll.Add(FUNCTARGET,typeof(System.String));
            dc = dcoll.Add(FUNCORDER,typeof(System.Int32));
            this.Tables.Add(dt);
        }

    }
}
