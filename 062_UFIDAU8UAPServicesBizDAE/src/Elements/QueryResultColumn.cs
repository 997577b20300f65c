/*
 * A TableColumn subtype for query result columns. Both constructors forward to TableColumn's and
 * add no state of their own.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.QueryResultColumn")]
	[Guid("A8E0FB4E-DE0E-4de4-A834-9DF54EB4F074")]
	[Serializable]
	public class QueryResultColumn : TableColumn
	{  
		public QueryResultColumn()
		{
		}
		public QueryResultColumn(string name,DataTypeEnum dataType,string description):base(name,dataType,description)
		{
		}
	}
}
