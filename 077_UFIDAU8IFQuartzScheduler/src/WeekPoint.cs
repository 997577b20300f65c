/*
 * Parses one week-point XML element into public fields: the integer id and occur-at, an optional
 * ref to another point's id, and, only when there is no ref, a DailyFrequency built from its
 * daily-frequency child.
 */
using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// WeekPoint 的摘要说明。
	/// </summary>
	public class WeekPoint
	{
		#region 公开字段定义

		/// <summary>
		/// 节点ID
		/// </summary>
		public int Id;

		/// <summary>
		/// 执行时点
		/// </summary>
		public int OccurAt;

		/// <summary>
		/// 引用的ID
		/// </summary>
		public int RefId = -1;

		/// <summary>
		/// 每日执行细节
		/// </summary>
		public DailyFrequency DailyFrequency;
		#endregion

		#region 构造函数定义

		/// <summary>
		/// 构造函数
		/// </summary>
		public WeekPoint(XmlElement weekPointEle)
		{
			this.Id= System.Int32.Parse(weekPointEle.Attributes["id"].Value);
			// A missing id or occur-at attribute throws NullReferenceException; non-integer text
			// throws FormatException.
			this.OccurAt = System.Int32.Parse(weekPointEle.Attributes["occur-at"].Value);
			XmlAttribute refAttribute = weekPointEle.Attributes["ref"];
			if(refAttribute!=null)
			{
				// Any negative ref value counts as no reference, so the frequency is then read
				// below; a non-negative ref leaves DailyFrequency null.
				this.RefId = System.Int32.Parse(refAttribute.Value);
			}

			//==============================================
			//没有引用才有这些节点
			//==============================================
			if(this.RefId<0)
			{
				//daily-frequency
				XmlNode frequencyNode = weekPointEle.SelectSingleNode("daily-frequency"); 
				if(frequencyNode!=null)
				{
					this.DailyFrequency = new DailyFrequency(frequencyNode);
				}
			}
			#endregion
		}
	}
}
