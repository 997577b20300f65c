/*
 * Data holder for an ObjID and Key pair with an integer Index and a Stamp, whose read-only PKID
 * joins ObjID and Key with "#".
 */
using System;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// WF_ObjectKey 的实体定义
    /// </summary>
    public class WF_ObjectKey
    {
        #region 公共属性

        string mObjID  ;
        string mKey ;
        /// <summary>
        /// Defaults to 0 and is not part of PKID, so two objects that differ only in Index share a
        /// PKID.
        /// </summary>
        int iIndex ;
        string mStamp ;
        public WF_ObjectKey()
		{
		}
        #endregion

        #region 属性列表
        /// <summary>
        /// 对象编号
        /// </summary>
        /// <value>对象编号</value>
        public string PKID 
        {
            // Built on each read: ObjID "O1" with Key "K1" gives "O1#K1", and null parts
            // concatenate as empty strings.
            get{ return mObjID + "#" + mKey;}
        }
        /// <summary>
        /// 对象编号
        /// </summary>
        /// <value>对象编号</value>
        public string ObjID 
        {
            get{ return mObjID ;}
            set{ mObjID = value;}
        }
        /// <summary>
        /// 业务流编码
        /// </summary>
        /// <value>业务流编码</value>
        public string Key 
        {
            get{ return mKey ;}
            set{ mKey = value;}
        }

        /// <summary>
        /// 对象顺序号
        /// </summary>
        /// <value>对象顺序号</value>
        public int Index 
        {
            get{ return iIndex ;}
            set{ iIndex = value;}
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
