/*
 * Cuts a Cell sheet down to its fixed rows plus one page of data rows and returns the result as
 * Base64. DoPager accepts the sheet itself or its Base64 form, and it records the row count for
 * CellRows before deleting any rows.
 */
using System;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    public class CellPager
    {
        /// <summary>
        /// Row count of the last sheet given to DoPager, read before deletion; it stays 1 until
        /// DoPager has run.
        /// </summary>
        private int mCellRows = 1;

        public CellPager()
        { 
        }

        /// <summary>
        /// 执行分页处理，删除指定范围以外的数据行，返回表样的Base64串
        /// </summary>
        /// <param name="oCell">表样对象或其Base64串</param>
        /// <param name="fixRow"> 固定行数</param>
        /// <param name="beginRow">起始行</param>
        /// <param name="endRow">结束行</param>
        public string  DoPager(object oCell, int fixRow, int beginRow, int endRow)
        {
            CellClass oCell2 = new CellClass();
            // With 100 rows, fixRow 2, endRow 10 and beginRow 4, the method first deletes 87 rows
            // from row 13, then deletes 3 rows from row 3. The trailing rows go first so the later
            // deletion cannot shift their indexes.
            if (oCell is string)
            {
                oCell2 = CellFunction.GetCellFromStream(Convert.FromBase64String((string)oCell));
            }
            else
            {
                oCell2 = (CellClass)oCell;
            }
            //mCellRows 指定行后行数、
            mCellRows = oCell2.GetRows(0);

            // endRow指定行后行数
            if (endRow < mCellRows - fixRow - 1)
                // fixRow指定行
                oCell2.DeleteRow(fixRow + endRow + 1, mCellRows - fixRow - 1 - endRow, 0);

            // startrow为起始行，指定的用户刷新的行

            // 清除先的数据
            // 如果beginRow=1，则说明要全部刷新
            // 如果，startRow=2, 则fixRow=1
            //  用户要求刷新第一行数据，需要清除第二行数据
            if (beginRow > 1)
                oCell2.DeleteRow(fixRow + 1, beginRow - 1, 0);
            // 保存到缓冲区

            object objBuf = null;
            oCell2.SaveToBuffer(ref objBuf);

            // SaveToBuffer fills objBuf with bytes, which are returned in the same Base64 form the
            // method accepts.
            return Convert.ToBase64String((byte[])objBuf);
        }

        public int CellRows
        {
            get { return mCellRows; }
        }
    }
}
