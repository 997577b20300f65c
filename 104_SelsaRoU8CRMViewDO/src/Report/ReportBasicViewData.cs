/*
 * Holds a report's name and title; each setter stores the value in its field and also under the
 * same-named key in the base indexer.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;
// <summary>
/// 报表基本信息视图数据类
/// </summary>
namespace  SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 报表基本信息视图数据类
	/// </summary>
	[Serializable()]
    public class ReportBasicViewData : EntityObject
	{
		#region 私有变量
		/// <summary>
		/// 报表名称
		/// </summary>
		private string mName;
		/// <summary>
		/// 报表标题
		/// </summary>
		private string mTitle;
		#endregion
		#region 属性
        /// <summary>
        /// Leaves both fields null; ReportInfoViewData.ReportBasic creates an instance through this
        /// constructor the first time it is read.
        /// </summary>
        public ReportBasicViewData()
        { 
        }

            /// <summary>
            /// 报表名称
            /// </summary>
            public string Name
            { 
       			get{ return this.mName; }
       			set
       			{ 
       				this.mName = value;
                    this["Name"] = value;
       			}
            }
            /// <summary>
            /// 报表标题
            /// </summary>
            public string Title
            { 
       			get{ return this.mTitle; }
       			set
       			{ 
       				// Title is independent of Name, and neither is checked for empty text.
       				this.mTitle = value;
                    this["Title"] = value;
       			}
            }
        #endregion
        
    }
}
