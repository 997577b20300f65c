/*
 * Appends every row of the WorkShiftDS WorkShift table, Code and Description only, to the grid of
 * an FC01003 object through IBizArchive; topTableRowNo is not used. Writing continues after the
 * rows the archive already holds, with a Save every 300 rows and once more at the end.
 */
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.SF.UIP;
using System.Xml.Schema;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BO.UIP;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    /// <summary>
    /// 班                制.
    /// </summary>
    class WorkShift : XmlUIPParserObject
    {
        #region 变量
        private WorkShiftDS __data;
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public WorkShift()
            : base(EnumDocType.WorkShift)
        {
            this.__data = (WorkShiftDS)_DataSource;
        }
        #endregion

        #region 覆盖方法
        /// <summary>
        /// 获取属性的值
        /// </summary>
        /// <param name="propetryName"></param>
        /// <returns></returns>
        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }
        /// <summary>
        /// 获取表名
        /// </summary>
        protected override string _TopTableName
        {
            get { return null; }
        }
        /// <summary>
        /// 执行导入
        /// </summary>
        /// <returns></returns>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            __data = (WorkShiftDS)_DataSource;
            int count = __data.WorkShift.Rows.Count;
            FC01003 uip = new FC01003();
            SelsaRo.U8.WELNOREN.DP.IBizArchive bill = uip;
            int rowCount = 0;
            try
            {
                // The existing row count is where new rows begin; when LoadData raises
                // UFNoDataException, the grid is taken as empty.
                rowCount = bill.LoadData().Tables[0].Rows.Count;
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException)
            {
                rowCount = 0;
            }
            bill.Edit();
            int j = 0;
            foreach (WorkShiftDS.WorkShiftRow dRow in __data.WorkShift.Rows)
            {
                bill.SetGridProperty(rowCount, "Code", dRow.Code);
                bill.SetGridProperty(rowCount, "Description", dRow.Description);
                rowCount++;
                // After every 300th imported row the batch is saved, the next index is re-read and
                // edit mode is entered again. With exactly 300 rows, the loop saves once and the
                // final Save below runs once more.
                if ((j + 1) % 300 == 0)
                {
                    bill.Save();
                    rowCount = bill.LoadData().Tables[0].Rows.Count;
                    bill.Edit();
                }
                j++;
            }
            bill.Save();
            return true;
        }
        #endregion
    }
}
