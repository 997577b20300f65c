/*
 * Defines a DataTable pre-filled with four fixed budget item types keyed by an integer ID, along
 * with parallel arrays of column names and display captions.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
    #region 　预算项目类型

    /// <summary>
    /// 项目类型
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategory("Code")]
    public class ProjectTypeData : DataTable
    {

        /// <summary>
        /// c_strDataID[i] and c_strDataName[i] pair a column name with its caption, so the two
        /// arrays must keep the same length and order.
        /// </summary>
        public string[] c_strDataID = new string[]{"ProjectTypeID",
            "ProjectTypeName","Remark"};
        /// <summary>
        /// 表格中显示的标题.
        /// </summary>
        public string[] c_strDataName = new string[]{"预算项目类型编号",
            "预算项目类型名称","预算项目类型备注"};

        public ProjectTypeData()
        {
            this.Columns.Add("ProjectTypeID", typeof(int));
            this.Columns.Add("ProjectTypeName", typeof(string));
            this.Columns.Add("Remark", typeof(string));

            DataRow objRow;

            DataColumn[] dcPrimary = new DataColumn[1];
            dcPrimary[0] = this.Columns[0];
            // The primary key makes IDs unique, so adding a row with an existing ProjectTypeID
            // throws ConstraintException.
            this.PrimaryKey = dcPrimary;

            objRow = this.NewRow();
            objRow[0] = 1; objRow[1] = "业务预算"; objRow[2] = "";
            this.Rows.Add(objRow);
            objRow = this.NewRow();
            objRow[0] = 2; objRow[1] = "资产负债权益"; objRow[2] = "";
            this.Rows.Add(objRow);
            objRow = this.NewRow();
            objRow[0] = 3; objRow[1] = "损益与利润"; objRow[2] = "";
            this.Rows.Add(objRow);
            objRow = this.NewRow();
            objRow[0] = 4; objRow[1] = "现金流量"; objRow[2] = "";
            this.Rows.Add(objRow);
        }

        /// <summary>
        /// 返回所属DataSet的Xml
        /// </summary>
        /// <returns></returns>
        public string getXml()
        {
            // DataSet is null until this table has been added to a DataSet, so calling getXml
            // before then throws NullReferenceException.
            return this.DataSet.GetXml();
        }
    }
    #endregion
}
