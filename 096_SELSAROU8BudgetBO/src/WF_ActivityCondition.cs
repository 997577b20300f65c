/*
 * Data holder for an ActPKID and ConditionID pair plus a Stamp, with a read-only PKID built from
 * the pair.
 */
namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// WF_ActivityCondition 的实体定义
    /// </summary> 
    public class WF_ActivityCondition
    {
        #region 公共属性

        /// <summary>
        /// No initializers, so all three fields start null.
        /// </summary>
        string mActPKID ;
        string mConditionID ;
        string mStamp ;
        #endregion

        #region 属性列表
        /// <summary>
        /// PKID
        /// </summary>
        /// <value>PKID</value>
        public string PKID 
        {
            // Recomputed on every read and never stored: ActPKID "A1" with ConditionID "C2" gives
            // "A1#C2". A null part concatenates as empty, so a new object yields "#".
            get{ return mActPKID + "#" + mConditionID ;}
        }
        /// <summary>
        /// 业务流步骤名称
        /// </summary>
        /// <value>业务流步骤名称</value>
        public string ActPKID 
        {
            get{ return mActPKID ;}
            set{ mActPKID = value;}
        }
        /// <summary>
        /// 变迁条件编码
        /// </summary>
        /// <value>变迁条件编码</value>
        public string ConditionID 
        {
            get{ return mConditionID ;}
            set{ mConditionID = value;}
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        /// <value>时间戳</value>
        public string Stamp 
        {
            get{ return mStamp ;}
            set{ mStamp = value;}
        }
     
        #endregion
    }
}
