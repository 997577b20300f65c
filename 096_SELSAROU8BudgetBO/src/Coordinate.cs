/*
 * Immutable column and row pair: the constructor takes the column first, then the row, and neither
 * value can change afterwards.
 */
namespace SELSARO.U8.Budget.BO
{
    public class Coordinate
    {
        private int iCol;
        private int iRow;

        public Coordinate(int iCol, int iRow)
        {
            this.iCol = iCol;
            this.iRow = iRow;
        }
        
        public int Col
        {
            get
            {
                return this.iCol;
            }
        }

        public int Row
        {
            get
            {
                return this.iRow;
            }
        }
    }
}
