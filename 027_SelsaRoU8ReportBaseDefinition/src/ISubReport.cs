/*
 * Declares sub-report settings: a ReportIdentifier, a RowFilter object rather than IReport's
 * string, and an integer Index.
 */
using System;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// ISubReport 的摘要说明。
	/// </summary>
	public interface ISubReport
	{
		//子报表属性
		ReportIdentifier ReportIdentifier
		{
			get;
			set;
		}
		RowFilter RowFilter
		{
			get;
			set;
		}
		int Index
		{
			get;
			set;
		}
	}
}
