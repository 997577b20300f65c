/*
 * Holds one ratio-cell expression: a SynCode, a cell position given by Col and Row, the expression
 * text and a Stamp. It also carries a CalcResult value used only during calculation. Its Key is
 * rebuilt from SynCode, Col and Row on every read.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// 同比比率单元格计算表达式
    /// </summary>
    public class SynExpr
    {
        public SynExpr()
        {
        }
        #region 关键字段

        public string Key
        {
            // For example, SynCode "01", Col 3 and Row 5 give "01#3#5". SynCode must be set first,
            // because calling ToString on a null string throws NullReferenceException.
            get
            {
                //同比比率类型编码
                return this.mSynCode.ToString() + "#" + this.mCol.ToString() + "#" + this.mRow.ToString();
            }
            set
            {
                this.mKey = value;
            }
        }
        public string ID
        {
            get
            {
                return mID;
            }
            set
            {
                mID = value;
            }
        }

        public string SynCode
        {
            get
            {
                return mSynCode;
            }
            set
            {
                this.mSynCode = value;
            }
        }

        /// <summary>
        /// 列坐标
        /// </summary>
        public int Col
        {
            get
            {
                return mCol;
            }
            set
            {
                mCol = value;
            }
        }

        /// <summary>
        /// Row coordinate of the cell; together with SynCode and Col it forms Key.
        /// </summary>
        public int Row
        {
            get
            {
                return mRow;
            }
            set
            {
                mRow = value;
            }
        }


        /// <summary>
        /// 表达式
        /// </summary>
        public string Expr
        {
            get
            {
                return mExpr;
            }
            set
            {
                mExpr = value;
            }
        }
        #endregion

        #region 无需记录存储的值，多为计算用配合变量
        /// <summary>
        /// 前端计算用的值
        /// </summary>
        public string CalcResult
        {
            get
            {
                return mCalcResult;
            }
            set
            {
                mCalcResult = value;
            }
        }
        #endregion

        public string Stamp
        {
            get
            {
                return mStamp;
            }
            set
            {
                mStamp = value;
            }
        }

        private string mKey;
        private string mID;
        private string mSynCode;
        private int mCol;
        private int mRow;
        private string mExpr;
        private string mStamp;

        /// <summary>
        /// Starts as an empty string, so CalcResult reads "" rather than null until it is assigned.
        /// </summary>
        private string mCalcResult = "";

    }
}
