/*
 * A query result table whose only difference from QueryResultTable is the column factory, so every
 * column it builds while deserializing is an ERQueryResultColumn.
 */
using System;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	[Serializable()]
	[System.Runtime.InteropServices.ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ERQueryResultTable")]
	[System.Runtime.InteropServices.Guid("0C603953-F0E8-42ee-B5B0-00CAF8C44A01")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ERQueryResultTable:QueryResultTable
	{
		internal ERQueryResultTable(QuerySetting query):base(query)
		{
		}
        internal ERQueryResultTable(string name, string description, QuerySetting query)
            : base(name, description, query)
        { 
        }
		/// <summary>
		/// Table.Deserialize calls this once for each Column element and once for each matching
		/// secondary-development item.
		/// </summary>
		protected override TableColumn GetNewColumn()
		{
			return new ERQueryResultColumn();
		}
	}
}
