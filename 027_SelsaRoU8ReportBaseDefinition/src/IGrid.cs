/*
 * Declares grid display settings: caption visibility, row-header width, Columns with a getter and
 * an event, a Click string, and summary visibility, position and back color.
 */
using System;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// 网格显示控件接口。
	/// </summary>
	public interface IGrid
	{
		bool CaptionVisible
		{
			set;
			get;
		}
		int RowHeaderWidth
		{
			set;
			get;
		}
		Columns Columns
		{
			get;
			set;
		}
		string Click
		{
			set;
			get;
		}
		event EventHandler BeforeShowColumns;
		
		Columns getColumns();

		bool ShowSummary
		{
			set;
			get;
		}
		GridSummaryPosition SummaryPosition
		{
			set;
			get;
		}

		System.Drawing.Color SummaryBackColor
		{
			get;
			set;
		}

  }
}
