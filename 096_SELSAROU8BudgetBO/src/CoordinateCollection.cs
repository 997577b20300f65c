/*
 * Holds a fixed-size array of Coordinate objects addressed by one-based period number, and hands
 * enumeration straight to the array; the size is set once in the constructor and never grows.
 */
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 坐标的集合
	/// </summary>
	public class CoordinateCollection
	{
		private Coordinate[] list;

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="count">要初始化数组的大小</param>
        public CoordinateCollection(int count)
        {
            list = new Coordinate[count];
        }

        #endregion

        #region 操作方法

        /// <summary>
        /// 获取枚举器
        /// </summary>
        /// <returns>枚举器</returns>
		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
        }
        #endregion

        #region 属性

        /// <summary>
        /// 列表控件的属性，同割一期间索引，获取或设置坐标。
        /// </summary>
        public Coordinate this[int iPeriod]
        {
            get
            {
                // Periods are one-based: with a count of 12, period 1 reads slot 0 and period 12
                // reads slot 11, while period 0 or 13 throws IndexOutOfRangeException; slots never
                // set return null.
                return list[iPeriod - 1];
            }
            set
            {
                list[iPeriod - 1] = value;
            }
        }
        #endregion
		
	}
}
