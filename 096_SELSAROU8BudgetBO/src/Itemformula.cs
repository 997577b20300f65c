using System;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	///取数公式类
	/// </summary>
    public class Itemformula
    {
        /// <summary>
        /// 公式编码
        /// </summary>
        private string cCode;

        /// <summary>
        /// 公式名称
        /// </summary>
        private string mName;

        /// <summary>
        /// 公式类型
        /// </summary>
        private int mType;

        /// <summary>
        /// 错误信息
        /// </summary>
        private string mErrInfo;

        /// <summary>
        /// 公式内容
        /// </summary>
        private string mFormula;

        /// <summary>
        /// 时间戳
        /// </summary>
        private string mStampe;

        /// <summary>
        /// 取数公式与表的关系集合
        /// </summary>
        private ItemformulatargetCollection colTargetAndItem;

        /// <summary>
        /// API类构造函数
        /// </summary>
        public Itemformula()
        {
        }

        #region 属性定义
        /// <summary>
        /// 公式编码
        /// </summary>
        public string Code
        {
            // Plain pass-through with no validation: a null or empty code is stored as given and
            // is not checked against other formulas.
            get { return cCode; }
            set { cCode = value; }
        }

        /// <summary>
        /// 公式名称
        /// </summary>
        public string Name
        {
            // The name is display text only; nothing in this class ties it to the code or requires
            // it to be unique.
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// 公式类型
        /// </summary>
        public int Type
        {
            // The type is kept as a raw int with no range check, so any value set here is accepted
            // unchanged.
            get { return mType; }
            set { mType = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrInfo
        {
            get { return mErrInfo; }
            set { mErrInfo = value; }
        }

        /// <summary>
        /// 公式内容
        /// </summary>
        public string Formula
        {
            // The formula text is stored verbatim; it is not parsed or checked when assigned.
            get { return mFormula; }
            set { mFormula = value; }
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public string Stampe
        {
            // The stamp is held as a string and only carried along; this class never compares or
            // updates it.
            get { return mStampe; }
            set { mStampe = value; }
        }

        /// <summary>
        /// 取数公式与表的关系集合
        /// </summary>
        public ItemformulatargetCollection TargetAndItem
        {
            // Starts as null; callers must assign a collection before reading targets from it.
            get { return colTargetAndItem; }
            set { colTargetAndItem = value; }
        }

        #endregion
    }
}
