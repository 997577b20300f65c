/*
 * Holds one detail row of control fact data. It has a row ID, an item code, three caliber key,
 * code and name triples, a direction, a period, and a list of target groups. The constructor fills
 * PeriodList with twelve new CtrlFactDatasTargetGroup objects, so indexes 0 through 11 can be used
 * as soon as the object exists. Every string field starts as an empty string except the row ID,
 * which starts null.
 */
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 控制数据定义明细信息，对应于明细表中的一条记录
	/// </summary>
	public class CtrlFactDatasCellDetail
    {
        #region 字段定义----------------
        private string mRowID;//明细ID 
        private string mItemCode = "";//科目代码  
        private string mCaliberKey1 = "";//改进的计量指标KEY1	
	
        private string mCaliberCode1 = "";//改进的计量指标值1	
        private string mCaliberCode1Name = "";//改进的计量指标值1Name
	
        private string mCaliberKey2 = "";//改进的计量指标KEY2
		
        private string mCaliberCode2 = "";//改进的计量指标值2		
        private string mCaliberCode2Name = "";//改进的计量指标值2Name
	
        private string mCaliberKey3 = "";//改进的计量指标KEY3
		
        private string mCaliberCode3 = "";//改进的计量指标值3		
        private string mCaliberCode3Name = "";//改进的计量指标值3Name
	
        /// <summary>
        /// Both Direction and Period are plain ints that stay 0 until assigned. Period is separate
        /// from the PeriodList entries.
        /// </summary>
        private int  mDirection ;//方向	int	 
        private int mPeriod;//控制期间
        #endregion
        #region 属性
        public System.Collections.ArrayList  PeriodList  //期间集合
        {
            get { return mPeriodList; }
            set { mPeriodList = value; }

        }
        /// <summary>
        /// The field initializer runs before the constructor body, so the list already exists when
        /// the constructor adds to it. The argument 12 only reserves capacity and adds no entries.
        /// </summary>
        private System.Collections.ArrayList mPeriodList=new System.Collections.ArrayList(12);//期间集合
        public CtrlFactDatasCellDetail()
        {
            // Every new object starts with exactly twelve distinct group instances. A list
            // assigned later through the setter replaces them, and its count is not checked.
            for (int i = 0; i < 12; i++)
            {
                CtrlFactDatasTargetGroup objtest = new CtrlFactDatasTargetGroup();
                PeriodList.Add(objtest);
            }
        }
        public string RowID    //明细编码
        {
            get { return mRowID; }
            set { mRowID = value; }
        }

        public string ItemCode   //科目代码  
        {
            get { return mItemCode; }
            set { mItemCode = value; }
        }

        public string CaliberKey1   //改进的计量指标KEY1
        {
            get { return mCaliberKey1; }
            set { mCaliberKey1 = value; }
        }
		
        public string CaliberCode1  
        {
            // Unlike the Key and Name properties, the three CaliberCode getters turn an assigned
            // null into an empty string, so callers can compare or concatenate them without a null
            // check.
            get { if (mCaliberCode1 == null)return string.Empty;return mCaliberCode1; }
            set { mCaliberCode1 = value; }
        }

        public string CaliberCode1Name  //改进的计量指标值1Name
        {
            get { return mCaliberCode1Name; }
            set { mCaliberCode1Name = value; }
        }

        public string CaliberKey2   //改进的计量指标KEY2
        {
            get { return mCaliberKey2; }
            set { mCaliberKey2 = value; }
        }

        public string CaliberCode2  //改进的计量指标值2
        {
            get{ if (mCaliberCode2 == null)return string.Empty;return mCaliberCode2; }
            set { mCaliberCode2 = value; }
        }

        public string CaliberCode2Name   //改进的计量指标值2Name
        {
            set {  mCaliberCode2Name = value; }
            get { return mCaliberCode2Name; }

        }

        public string CaliberKey3   //改进的计量指标KEY3
        {
            get { return mCaliberKey3; }
            set { mCaliberKey3 = value; }
        }

        public string CaliberCode3   //改进的计量指标值3
        {
            get { if (mCaliberCode3 == null)return string.Empty;return mCaliberCode3; }
            set { mCaliberCode3 = value; }
        }

        public string CaliberCode3Name  //改进的计量指标值3Name
        {
            get { return mCaliberCode3Name; }
            set { mCaliberCode3Name = value; }
        }

        public int Direction  //方向
        {
            get { return mDirection; }
            set { mDirection = value; }
        }

        public int Period//控制期间
        {
            get { return mPeriod; }
            set { mPeriod = value; }
        }
        #endregion
    }
}
