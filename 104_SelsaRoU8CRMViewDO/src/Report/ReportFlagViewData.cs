/*
 * One key/value control entry for a report query. ReportInfoViewData.GetFlag finds an entry by
 * comparing its Key with ordinal, case-sensitive equality.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

// <summary>
/// 报表查询控制项目信息视图数据类
/// </summary>
namespace SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 报表查询控制项目信息视图数据类
	/// </summary>
	[Serializable()]
    public class ReportFlagViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 控制项目名称
		/// </summary>
		private string mKey;
		/// <summary>
		/// 控制项目值
		/// </summary>
		private string mValue;
		#endregion
		#region 属性

        /// <summary>
        /// 报表查询控制项目信息视图数据类
        /// </summary>
        public ReportFlagViewData()
        { 
        }
            /// <summary>
            /// 控制项目名称
            /// </summary>
            public string Key
            { 
       			get{ return this.mKey; }
       			set
       			{ 
       				// If two entries in a list share a Key, GetFlag returns the first in list
       				// order, and the later one is never found.
       				this.mKey = value;
                    this["Key"] = value;
       			}
            }
            /// <summary>
            /// 控制项目值
            /// </summary>
            public string Value
            { 
       			get{ return this.mValue; }
       			set
       			{ 
       				// Value is an arbitrary string stored as given.
       				this.mValue = value;
                    this["Value"] = value;
       			}
            }
        #endregion
        
    }
}
