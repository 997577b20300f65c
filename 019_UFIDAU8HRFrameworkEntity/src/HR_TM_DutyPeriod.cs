/*
 * Wraps one shift time-segment row in typed accessors. Every property is read-only and fetches an
 * EntityItem from the inherited Items collection under a key spelled exactly like the property.
 * The class declares no fields and no logic of its own, so all data sits in Items and whatever
 * fills it works through the base class. The items cover the segment's shift code and order, its
 * clock, begin and end times with their cross-day flags, lateness, early-leave and absence limits,
 * rest time, sign flags and overtime switches.
 */
using System;

using UFIDA.U8.HR.Framework.EM;
using System.Data.SqlClient;

namespace UFIDA.U8.HR.Framework.Entity
{
	/// <summary>
	/// Because the class declares no fields, anything serialized for it comes from state held by
	/// the base class.
	/// </summary>
	[Serializable]
    public class hr_tm_DutyPeriod : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
        /// <summary>
        /// 时间段编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem uRecordId
        {
            // The key is a string literal and is not derived from the property, so renaming the
            // property leaves the key unchanged. Each call looks the key up again rather than
            // caching the item.
            get { return this.Items["uRecordId"]; }
        }

        /// <summary>
        /// 考勤班次编码
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cDutyCode
        {
            get { return this.Items["cDutyCode"]; }
        }

        /// <summary>
        /// 顺序号
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iOrder
        {
            get { return this.Items["iOrder"]; }
        }
        /// <summary>
        /// 打卡时间
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dDutyTime
        {
            get { return this.Items["dDutyTime"]; }
        }
        /// <summary>
        /// 跨天:0:当天，1：次日
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bOverDate
        {
            get { return this.Items["bOverDate"]; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dOffTime
        {
            // dOffTime and dEndTime share the same summary text but read different keys, so they
            // are two separate items.
            get { return this.Items["dOffTime"]; }
        }
        /// <summary>
        /// 结束是否跨天
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bOverDate2
        {
            // bOverDate2 is a separate key from bOverDate, and each cross-day flag is read on its
            // own.
            get { return this.Items["bOverDate2"]; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dBeginTime
        {
            get { return this.Items["dBeginTime"]; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dEndTime
        {
            get { return this.Items["dEndTime"]; }
        }

        /// <summary>
        /// 最大迟到(分)
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nMaxDelay
        {
            get { return this.Items["nMaxDelay"]; }
        }

        /// <summary>
        /// 最早退出
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nMaxLeave
        {
            get { return this.Items["nMaxLeave"]; }
        }

        /// <summary>
        /// 旷工基数一(分钟)
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nAbsent0
        {
            // The absence keys are numbered from zero while their summaries count from one, so
            // nAbsent0 is base one and nAbsent3 is base four.
            get { return this.Items["nAbsent0"]; }
        }

        /// <summary>
        /// 旷工基数二(分钟)
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nAbsent1
        {
            get { return this.Items["nAbsent1"]; }
        }

        /// <summary>
        /// 旷工基数三(分钟)
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nAbsent2
        {
            get { return this.Items["nAbsent2"]; }
        }

        /// <summary>
        /// 旷工基数四(分钟)
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nAbsent3
        {
            get { return this.Items["nAbsent3"]; }
        }

        /// <summary>
        /// 休息时间
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nRestTime
        {
            get { return this.Items["nRestTime"]; }
        }

        /// <summary>
        /// 开始需打卡
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bSignStart
        {
            get { return this.Items["bSignStart"]; }
        }

        /// <summary>
        /// 结束需打卡
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bSignOff
        {
            get { return this.Items["bSignOff"]; }
        }


        /// <summary>
        /// 是否减休息时间安排
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iReduseRest
        {
            // The key keeps this exact spelling, and a lookup under a differently spelled name
            // would address a different entry.
            get { return this.Items["iReduseRest"]; }
        }

        /// <summary>
        /// 是否时间段加班
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bOverTimePeriod
        {
            get { return this.Items["bOverTimePeriod"]; }
        }
        /// <summary>
        /// 是否早到加班
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bOverTimeForEarlySign
        {
            get { return this.Items["bOverTimeForEarlySign"]; }
        }

        /// <summary>
        /// 是否晚退加班
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bOverTimeForLateSign
        {
            get { return this.Items["bOverTimeForLateSign"]; }
        }

        /// <summary>
        /// 超时时间段算说面考勤结果
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bBadResultForOverPeriod
        {
            get { return this.Items["bBadResultForOverPeriod"]; }
        }


		/// <summary>
		/// The empty body leaves any setup to the base class's parameterless constructor, which C#
		/// calls implicitly.
		/// </summary>
		public hr_tm_DutyPeriod()
		{
		}
	}
}
