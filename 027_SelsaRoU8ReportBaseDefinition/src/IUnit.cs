/*
 * Declares a unit column held as a DataSource, with a getter and an event.
 */
using System;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IUnit 的摘要说明。
	/// </summary>
	public interface IUnit
	{
		DataSource UnitColumn
		{
			get;
			set;
		}
		event EventHandler BeforeShowUnit;
		DataSource getUnitColumn();
		
	}

}
