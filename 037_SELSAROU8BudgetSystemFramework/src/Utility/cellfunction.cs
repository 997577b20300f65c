/*
 * Static helpers for CELL50LibU CellClass objects. They build a cell from a byte buffer, widen
 * columns to fit their content, and apply one SetCellInput setting across a cell range. They keep
 * no state and act only on the CellClass instance passed in.
 */
namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    public class CellFunction
    {
        /// <summary>
        /// 从二进制数组获取报表对象
        /// </summary>
        /// <param name="arrCellByte">表实体</param>
        /// <returns></returns>
        public static CELL50LibU.CellClass GetCellFromStream(byte[] arrCellByte)
        {
            CELL50LibU.CellClass cell = new CELL50LibU.CellClass();
            // Login is called before any buffer is read. A null buffer skips ReadFromBuffer and
            // returns a cell with no loaded content.
            cell.Login("ExampleSoft", "<PRODUCT_ID>", "<SERIAL_NUMBER>");
            if (arrCellByte != null)
            {
                cell.ReadFromBuffer(arrCellByte);
            }
            return cell;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="objCell"></param>
        public static void Dispose(CELL50LibU.CellClass objCell)
        {
            if (objCell != null)
            {
            }
        }

        /// <summary>
        /// 设置所有列的最佳宽度
        /// </summary>
        /// <param name="objCell"></param>
        public static void SetBestColWidth(CELL50LibU.CellClass objCell)
        {
            //读取列数
            int ncol = objCell.GetCols(0);
            //设置列宽
            for (int col = 1; col < ncol; col++)
            {
                // Columns from 1 up to one less than GetCols(0) get their best width plus 10. For
                // example, a best width of 50 becomes 60.
                int nWidth = objCell.GetColBestWidth(col);
                objCell.SetColWidth(1, nWidth + 10, col, 0);
            }
        }

        /// <summary>
        /// 设置单元表只读
        /// </summary>
        /// <param name="objCell"></param>
        public static void SetReadOnly(CELL50LibU.CellClass objCell)
        {
            int nCol = objCell.GetCols(0);
            int nRow = objCell.GetRows(0);
            for (int col = 1; col < nCol; col++)
            {
                for (int row = 1; row < nRow; row++)
                {
                    // Called once for each column from 1 to nCol-1 and each row from 1 to nRow-1.
                    // With 4 columns and 3 rows that is 3 × 2 = 6 calls.
                    objCell.SetCellInput(col, row, 0, 5);
                }
            }
        }
    }
}
