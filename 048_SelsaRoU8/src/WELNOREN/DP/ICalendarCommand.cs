/*
 * Lists the calendar commands that CalendarUIPController calls on its DP object, along with month
 * selection, date bounds and setup members.
 */
using System;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.WELNOREN.DP
{
	/// <summary>
	/// 工作日历操作的接口
	/// </summary>
	public interface ICalendarCommand
	{
		IDataLoad DataLoader{get;}

		bool CalendarDelete();
		void CalendarSave();
		void CalendarUndo();

		void SetMonth(int year,int month);

		DateTime GetMaxDate();

		DateTime GetMinDate();

        void Init(string mode);
        bool SetCalendar();
	}
}
