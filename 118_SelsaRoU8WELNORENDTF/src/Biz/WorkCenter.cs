/*
 * Appends every row of the WorkCenterDS WorkCenter table to the grid of an FC01002 object through
 * its IBizArchive view; the row number passed in is not used. It reads how many rows the archive
 * already holds, enters edit mode, and writes five columns per imported row at the next free grid
 * index. Rows are saved in batches of 300, with a reload and a fresh Edit after each batch, and a
 * final Save stores the remainder.
 */
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.SF.UIP;
using System.Xml.Schema;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BO.UIP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    /// <summary>
    /// 工作中心.
    /// </summary>
    class WorkCenter : XmlUIPParserObject
    {
        #region 变量
        private WorkCenterDS __data;
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public WorkCenter()
            : base(EnumDocType.WorkCenter)
        {
            this.__data = (WorkCenterDS)_DataSource;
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
            __data = (WorkCenterDS)_DataSource;
            int count = __data.WorkCenter.Rows.Count;
            FC01002 uip = new FC01002();
            SelsaRo.U8.WELNOREN.DP.IBizArchive bill = uip;
            int rowCount = 0;
            try
            {
                // The first table's row count gives the first free grid index; a UFNoDataException
                // means an empty archive, so writing starts at index 0.
                rowCount = bill.LoadData().Tables[0].Rows.Count;
            }
            catch (SelsaRo.U8.Framework.Exceptions.UFNoDataException)
            {
                rowCount = 0;
            }
            bill.Edit();
            int j = 0;
            foreach (WorkCenterDS.WorkCenterRow dRow in __data.WorkCenter.Rows)
            {
                bill.SetGridProperty(rowCount, "WcCode", dRow.WcCode);
                bill.SetGridProperty(rowCount, "Description", dRow.Description);
                bill.SetGridProperty(rowCount, "CalendarCode", dRow.CalendarCode);
                bill.SetGridProperty(rowCount, "DeptCode", dRow.DeptCode);
                bill.SetGridProperty(rowCount, "PLineFlag", dRow.PLineFlag);
                rowCount++;
                // j counts imported rows from 0, so a batch is saved after the 300th, 600th and
                // later rows. With 10 existing rows and 650 imported, rows go to indices 10 to
                // 309, then Save runs and rowCount is re-read from the saved data before the rest
                // are written.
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
