/*
 * Declares access to a DataSource as a property and through getDataSource, plus an event.
 */
using System;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IDataSource 的摘要说明。
	/// </summary>
	public interface IDataSource
	{
		DataSource DataSource
		{
			get;
			set;
		}
		DataSource getDataSource();
		event EventHandler BeforeShowDataSource;
		
	}
}
