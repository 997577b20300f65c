/*
 * Groups everything a report needs: basic information, a list of query-condition items and a list
 * of control flags. All three are created empty on first read, so callers can fill them without
 * null checks. GetItem and GetFlag scan their list for an entry whose Key equals the given string.
 * When nothing matches, they throw rather than return null.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;
using System.Collections;

// <summary>
/// 报表定义总表视图数据类
/// </summary>
namespace SelsaRo.U8.CRM.ViewDO.Report
{
	/// <summary>
	/// 报表定义总表视图数据类
	/// </summary>
	[Serializable()]
    public class ReportInfoViewData : EntityObject
	{
		#region 报表基本信息结点
		private ReportBasicViewData mReportBasic;
		#endregion

		#region 报表数据取数约束条件结点
		private ArrayList mReportItems;
		#endregion

		#region 报表数据取数扩展控制条件结点
		private ArrayList mReportFlags;
		#endregion

        public ReportInfoViewData()
        { 
        }

		#region 报表基本信息结点属性
		/// <summary>
		/// 报表基本信息
		/// </summary>
		public ReportBasicViewData ReportBasic
		{
			get
			{
				if(mReportBasic == null)
				{
                    // The lazily created object is not written to the base indexer; only an
                    // explicit assignment through the setter stores it there.
                    mReportBasic = new ReportBasicViewData();
				}
				return mReportBasic;
			}
			set
			{				
				this.mReportBasic = value;
				this["ReportBasic"] = value;
			}
		}
		#endregion

		#region 报表数据取数约束条件结点属性
		/// <summary>
		/// 报表数据取数约束条件结点
		/// </summary>
		public ArrayList ReportItems
		{
			get
			{
				if(mReportItems == null)
				{
					mReportItems = new ArrayList();
				}
				return mReportItems;
			}
			set
			{				
				this.mReportItems = value;
				this["ReportItems"] = value;
			}
		}

		/// <summary>
		/// 查询Key为key的统计项目
		/// </summary>
		/// <param name="key"></param>
		public ReportItemViewData GetItem(string key)
		{
			ReportItemViewData item = null;
			// A whitespace-only key is rejected, but a key with surrounding spaces is compared
			// untrimmed, so " A" does not match an item keyed "A".
			if(key == null || key.Trim().Length == 0)
			{
				throw new Exception("KEY值为空");
			}
			if(ReportItems == null || ReportItems.Count == 0)
			{
				throw new Exception("DATAVIEW中未定义任何查询项目");
			}
			// Each element is cast to ReportItemViewData, so any other object in ReportItems
			// throws InvalidCastException. string.Equals is ordinal and case-sensitive, and the
			// first match wins.
			foreach(ReportItemViewData var in ReportItems)
			{
				if(key.Equals(var.Key))
				{
					item = var;
					break;
				}
			}
			if(item == null)
			{
				throw new Exception("KEY值'" + key + "'在DATAVIEW中未定义");
			}
			return item;
		}
		#endregion

		#region 报表数据取数扩展控制条件结点属性
		/// <summary>
		/// 报表数据取数扩展控制条件结点
		/// </summary>
		public ArrayList ReportFlags
		{
			get
			{
				if(mReportFlags == null)
				{
					mReportFlags = new ArrayList();
				}
				return mReportFlags;
			}
			set
			{				
				this.mReportFlags = value;
				this["ReportFlags"] = value;
			}
		}
		/// <summary>
		/// 查询Name为key的扩展控制条件
		/// </summary>
		/// <param name="key"></param>
		public ReportFlagViewData GetFlag(string key)
		{
			ReportFlagViewData item = null;
			if(key == null || key.Trim().Length == 0)
			{
				throw new Exception("key值为空");
			}
			if(ReportFlags == null || ReportFlags.Count == 0)
			{
				throw new Exception("DATAVIEW中未定义任何控制项目");
			}
			foreach(ReportFlagViewData var in ReportFlags)
			{
				if(key.Equals(var.Key))
				{
					item = var;
					break;
				}
			}
			if(item == null)
			{
				throw new Exception("name值'" + key + "'在DATAVIEW中未定义");
			}
			return item;
		}
		#endregion
	}
}
